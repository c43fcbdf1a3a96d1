/*
 * Names animation states; the trailing Count member equals nine, the number of states.
 */
using UnityEngine;
using XLua;

public enum AnimationType 
{
    Walk,
    Idle,
    IdleA,
    Active,
    Hit,
    HitA,
    Att,
    Win,
    Lose,
    Count,
}

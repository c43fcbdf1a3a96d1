/*
 * Holds an AnimationCurve asset and samples it at a given time progress.
 */
using UnityEngine;

public class TweenAnimationCuveData : ScriptableObject
{
    public AnimationCurve mAnimationCurve;

    public float GetValueByProgress( float timeProgress )
    {
        return mAnimationCurve.Evaluate(timeProgress);
    }
}

/*
 * Declares a Lua-bindable delegate type; the component has no behaviour.
 */
using UnityEngine;
using XLua;

public class PassEventTriggerListener : MonoBehaviour
{
    [CSharpCallLua]
    public delegate void VoidDelegate(GameObject go);
}

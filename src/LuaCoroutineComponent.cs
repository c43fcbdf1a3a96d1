/*
 * Lets Lua start a Unity coroutine that waits on a yield instruction or an enumerator and then
 * calls a Lua function once. The coroutine runs on a component added to the given GameObject. With
 * no GameObject it runs on a shared object kept across scene loads. It stops with its host when
 * Unity destroys or deactivates that object.
 */
using System.Collections;
using UnityEngine;
using XLua;

[LuaCallCSharp(GenFlag.No)]
public class LuaCoroutineComponent : MonoBehaviour
{
    static LuaCoroutineComponent coroutineObj;

    static LuaCoroutineComponent CoroutineObj
    {
        get
        {
            if (coroutineObj == null)
            {
                coroutineObj = new GameObject("coroutineObj").AddComponent<LuaCoroutineComponent>();
                GameObject.DontDestroyOnLoad(coroutineObj.gameObject);
            }
            return coroutineObj;
        }
    }

    public static void YieldAndCallback(object to_yield, LuaFunction callback, GameObject go)
    {
        if (go != null)
        {
            var m = go.GetComponent<LuaCoroutineComponent>();
            if (m == null)
            {
                m = go.AddComponent<LuaCoroutineComponent>();
            }
            m.StartCoroutine(m.CoBody(to_yield, callback));
        }
        else
        {
            CoroutineObj.StartCoroutine(CoroutineObj.CoBody(to_yield, callback));
        }
    }

    public IEnumerator CoBody(object to_yield, LuaFunction callback)
    {
        if (to_yield is IEnumerator)
        {
            // Running the enumerator as its own nested coroutine makes this one wait until it
            // finishes before the callback.
            yield return StartCoroutine((IEnumerator)to_yield);
        }
        else
        {
            yield return to_yield;
        }
        callback.Call();
        callback.Dispose();
    }
}

using System.Collections;
using UnityEngine;
using XLua;

/// <summary>
/// Runs delayed Lua callbacks as coroutines on one shared object, created on first use.
/// </summary>
[LuaCallCSharp(GenFlag.No)]
public class CoroutinetTool : MonoBehaviour
{
    public static CoroutinetTool instance;
    public static CoroutinetTool Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new GameObject("CoroutinetTool").AddComponent<CoroutinetTool>();
                DontDestroyOnLoad(instance.gameObject);
            }
            return instance;
        }
    }

    public void LuaStartCoroutine(LuaFunction cb, LuaTable tb, float sec)
    {
        StartCoroutine(CallBack(cb, tb, sec));
    }

    /// <summary>
    /// Waits sec seconds, then calls cb with tb.
    /// </summary>
    public IEnumerator CallBack(LuaFunction cb, LuaTable tb, float sec)
    {
        yield return new WaitForSeconds(sec);
        cb.Call(tb);
    }
}

using UnityEngine;
using XLua;

/// <summary>
/// Runs a Lua module as a component: Awake loads it through RunLuaFile, and the module's Start,
/// OnEnable, OnDisable and OnDestroy are called with this component.
/// </summary>
[LuaCallCSharp(GenFlag.No)]
public abstract class LuaComponent : MonoBehaviour
{
    public string LuaFilePath;
    public bool IsLoadWithGameType;
    public LuaTable LuaModule;
    public GameObject mGo;

    protected bool IsRun;
    protected LuaFunction LuaAwakeCall;
    protected LuaFunction LuaStartCall;
    protected LuaFunction LuaOnDestroyCall;
    protected LuaFunction LuaOnEnable;
    protected LuaFunction LuaOnDisable;
    protected LuaFunction LuaUpdateCall;

    protected virtual void Awake()
    {
        RunLuaFile(LuaFilePath);
    }

    /// <summary>
    /// Loads the module and reads its functions into the Lua… fields.
    /// </summary>
    protected abstract void RunLuaFile(string luaFile);

    protected virtual void Start()
    {
        if (LuaStartCall != null)
        {
            LuaStartCall.Call(this);
        }
    }

    protected virtual void OnEnable()
    {
        if (LuaOnEnable != null)
        {
            LuaOnEnable.Call(this);
        }
    }

    protected virtual void OnDisable()
    {
        if (LuaOnDisable != null)
        {
            LuaOnDisable.Call(this);
        }
    }

    protected virtual void OnDestroy()
    {
        if (LuaOnDestroyCall != null)
        {
            LuaOnDestroyCall.Call(this);
        }
        // The Lua references are released with the component.
        foreach (LuaFunction function in new[] { LuaAwakeCall, LuaStartCall, LuaOnDestroyCall, LuaOnEnable, LuaOnDisable })
        {
            if (function != null)
            {
                function.Dispose();
            }
        }
        if (LuaModule != null)
        {
            LuaModule.Dispose();
        }
    }
}

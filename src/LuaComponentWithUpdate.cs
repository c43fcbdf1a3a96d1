/*
 * A Lua component that also forwards Unity's per-frame Update to the Lua module. RunLuaFile runs
 * the script once and keeps the table it returns. It then caches the module's lifecycle functions
 * and stores gameObject and transform on the table. Last, it calls Awake with this component.
 * Update calls the cached OnUpdate every frame, and OnDestroy disposes that function before the
 * base cleanup runs.
 */
using System;
using UnityEngine;
using XLua;

[LuaCallCSharp(XLua.GenFlag.No)]
public class LuaComponentWithUpdate : LuaComponent
{
    protected override void RunLuaFile(string luaFile)
    {
        // IsRun makes this a one-shot: later calls, and calls with a null or empty file name,
        // return without touching the module.
        if (string.IsNullOrEmpty(luaFile) || IsRun)
            return;
        IsRun = true;
        object[] objs = BaseMonoInstance<LuaManager>.Instance.DoFile(luaFile, IsLoadWithGameType);
        // The script must return a table as its first value; any other result only logs an error
        // and leaves every cached call unset.
        if (objs != null && objs.Length >= 1 && objs[0] is LuaTable)
        {
            LuaModule = objs[0] as LuaTable;
            mGo = gameObject;
            LuaModule.Get<String, LuaFunction>("Awake", out LuaAwakeCall);
            LuaModule.Get<String, LuaFunction>("Start", out LuaStartCall);
            LuaModule.Get<String, LuaFunction>("OnDestroy", out LuaOnDestroyCall);
            LuaModule.Get<String, LuaFunction>("OnEnable", out LuaOnEnable);
            LuaModule.Get<String, LuaFunction>("OnDisable", out LuaOnDisable);
            LuaModule.Get<String, LuaFunction>("OnUpdate", out LuaUpdateCall);
            // These fields are set before Awake is invoked, so the Lua Awake can already use
            // self.gameObject and self.transform.
            LuaModule.Set<string, GameObject>("gameObject", gameObject);
            LuaModule.Set<string, Transform>("transform", transform);
            if (LuaAwakeCall != null)
            {
                // Awake receives this C# component as its argument, not the Lua table.
                LuaAwakeCall.Call(this);
            }
        }
        else
        {
            Debug.LogError("Lua脚本没有返回Table对象：" + LuaFilePath);
        }
    }

    void Update()
    {
        if (LuaUpdateCall != null)
        {
            // OnUpdate is called with no arguments, so it gets no self and must reach its state
            // another way.
            LuaUpdateCall.Call();
        }
    }

    protected override void OnDestroy()
    {
        if (LuaUpdateCall != null)
        {
            // The OnUpdate function reference is released here, before the base OnDestroy runs.
            LuaUpdateCall.Dispose();
        }
        base.OnDestroy();
    }
}

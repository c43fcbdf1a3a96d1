/*
 * Pairs a C# Action with a Lua function so both callbacks can travel as one value.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using XLua;

namespace ValviRia.Game
{
    [LuaCallCSharp(GenFlag.No)]
    public struct LuaCallBackData
    {
        public Action ResCall;
        public LuaFunction LuaCall;

        public LuaCallBackData(Action res, LuaFunction luaCall)
        {
            ResCall = res;
            LuaCall = luaCall;
        }
    }
}

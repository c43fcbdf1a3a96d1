/*
 * Exposes TweenAlpha to Lua through xLua: an instance method with two alpha properties, plus a
 * constructor and static Begin and Stop functions. __Register fills the instance tables and the
 * class table for one Lua state. Each callback afterwards looks up that state's ObjectTranslator,
 * converts stack slots to C# values and forwards the call. Static functions take the target
 * GameObject in slot 1, while instance callbacks take the TweenAlpha itself in slot 1. Exceptions
 * are turned into Lua errors carrying the exception text.
 */
namespace XLua.CSObjectWrap
{
    using XLua;
    using System;
    using UnityEngine;
    using UnityEngine.UI;
    using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;
    using LuaDLL = XLua.LuaDLL.Lua;

    public class TweenAlphaWrap
    {
        public TweenAlphaWrap()
        {
        }

        public static void __Register(IntPtr L)
        {
            ObjectTranslator l = ObjectTranslatorPool.Instance.Find(L);
            Type klass = typeof(TweenAlpha);
            // The counts 1, 2 and 2 match the one method, two getters and two setters registered
            // next.
            Utils.BeginObjectRegister(klass, L, l, 0, 1, 2, 2, -1);
            // Each index picks a table opened by BeginObjectRegister: -3 holds methods, -2 getters
            // and -1 setters. The same name can therefore appear as both a getter and a setter.
            Utils.RegisterFunc(L, -3, "Do", new LuaCSFunction(_m_Do));
            Utils.RegisterFunc(L, -2, "FromAlphaValue", new LuaCSFunction(_g_get_FromAlphaValue));
            Utils.RegisterFunc(L, -2, "ToAlphaValue", new LuaCSFunction(_g_get_ToAlphaValue));
            Utils.RegisterFunc(L, -1, "FromAlphaValue", new LuaCSFunction(_s_set_FromAlphaValue));
            Utils.RegisterFunc(L, -1, "ToAlphaValue", new LuaCSFunction(_s_set_ToAlphaValue));
            Utils.EndObjectRegister(klass, L, l, null, null, null, null, null);
            Utils.BeginClassRegister(klass, L, new LuaCSFunction(__CreateInstance), 3, 0, 0);
            // Index -4 is the class table, so Begin and Stop are called statically, as
            // TweenAlpha.Begin(...).
            Utils.RegisterFunc(L, -4, "Begin", new LuaCSFunction(_m_Begin_xlua_st_));
            Utils.RegisterFunc(L, -4, "Stop", new LuaCSFunction(_m_Stop_xlua_st_));
            Utils.EndClassRegister(klass, L, l);
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator l = ObjectTranslatorPool.Instance.Find(L);
                // Only exactly one stack value is accepted; any other count ends in a Lua error.
                if (LuaDLL.lua_gettop(L) == 1)
                {
                    TweenAlpha obj = new TweenAlpha();
                    l.Push(L, obj);
                    return 1;
                }
                return LuaDLL.luaL_error(L, "invalid arguments to TweenAlpha constructor!");
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_Begin_xlua_st_(IntPtr L)
        {
            try
            {
                ObjectTranslator l = ObjectTranslatorPool.Instance.Find(L);
                // Overloads are told apart by argument count, then by slot kinds. 3 means duration
                // and target alpha, 4 adds a finish callback, 5 means duration, from, to and
                // TweenType, 6 adds a callback to that, and 7 means from, to, an animation name, a
                // TweenLoopType and a callback.
                int argCount = LuaDLL.lua_gettop(L);
                if ((argCount == 3) && l.Assignable<GameObject>(L, 1) && (LuaDLL.lua_type(L, 2) == LuaTypes.LUA_TNUMBER) && (LuaDLL.lua_type(L, 3) == LuaTypes.LUA_TNUMBER))
                {
                    GameObject self = (GameObject)l.GetObject(L, 1, typeof(GameObject));
                    float duration = (float)LuaDLL.lua_tonumber(L, 2);
                    float alpha = (float)LuaDLL.lua_tonumber(L, 3);
                    TweenAlpha.Begin(self, duration, alpha);
                    return 0;
                }
                if ((argCount == 4) && l.Assignable<GameObject>(L, 1) && (LuaDLL.lua_type(L, 2) == LuaTypes.LUA_TNUMBER) && (LuaDLL.lua_type(L, 3) == LuaTypes.LUA_TNUMBER) && l.Assignable<TweenCallbackDelegate>(L, 4))
                {
                    GameObject self = (GameObject)l.GetObject(L, 1, typeof(GameObject));
                    float duration = (float)LuaDLL.lua_tonumber(L, 2);
                    float alpha = (float)LuaDLL.lua_tonumber(L, 3);
                    TweenCallbackDelegate onFinished = l.GetDelegate<TweenCallbackDelegate>(L, 4);
                    TweenAlpha.Begin(self, duration, alpha, onFinished);
                    return 0;
                }
                // Example: Begin(go, 0.5, 0, 1, t) with a TweenType t takes this branch and passes
                // duration 0.5, from 0, to 1 and t.
                if ((argCount == 5) && l.Assignable<GameObject>(L, 1) && (LuaDLL.lua_type(L, 2) == LuaTypes.LUA_TNUMBER) && (LuaDLL.lua_type(L, 3) == LuaTypes.LUA_TNUMBER) && (LuaDLL.lua_type(L, 4) == LuaTypes.LUA_TNUMBER) && l.Assignable<TweenType>(L, 5))
                {
                    GameObject self = (GameObject)l.GetObject(L, 1, typeof(GameObject));
                    float duration = (float)LuaDLL.lua_tonumber(L, 2);
                    float from = (float)LuaDLL.lua_tonumber(L, 3);
                    float to = (float)LuaDLL.lua_tonumber(L, 4);
                    // GetObject converts slot 5 to TweenType, and the cast unboxes it.
                    TweenType type = (TweenType)l.GetObject(L, 5, typeof(TweenType));
                    TweenAlpha.Begin(self, duration, from, to, type);
                    return 0;
                }
                if ((argCount == 6) && l.Assignable<GameObject>(L, 1) && (LuaDLL.lua_type(L, 2) == LuaTypes.LUA_TNUMBER) && (LuaDLL.lua_type(L, 3) == LuaTypes.LUA_TNUMBER) && (LuaDLL.lua_type(L, 4) == LuaTypes.LUA_TNUMBER) && l.Assignable<TweenType>(L, 5) && l.Assignable<TweenCallbackDelegate>(L, 6))
                {
                    GameObject self = (GameObject)l.GetObject(L, 1, typeof(GameObject));
                    float duration = (float)LuaDLL.lua_tonumber(L, 2);
                    float from = (float)LuaDLL.lua_tonumber(L, 3);
                    float to = (float)LuaDLL.lua_tonumber(L, 4);
                    TweenType type = (TweenType)l.GetObject(L, 5, typeof(TweenType));
                    TweenCallbackDelegate onFinished = l.GetDelegate<TweenCallbackDelegate>(L, 6);
                    TweenAlpha.Begin(self, duration, from, to, type, onFinished);
                    return 0;
                }
                // Slot 5 may be nil or a string, so the name can be left out by passing nil while
                // still sending all 7 arguments.
                if ((argCount == 7) && l.Assignable<GameObject>(L, 1) && (LuaDLL.lua_type(L, 2) == LuaTypes.LUA_TNUMBER) && (LuaDLL.lua_type(L, 3) == LuaTypes.LUA_TNUMBER) && (LuaDLL.lua_type(L, 4) == LuaTypes.LUA_TNUMBER) && (LuaDLL.lua_isnil(L, 5) || (LuaDLL.lua_type(L, 5) == LuaTypes.LUA_TSTRING)) && l.Assignable<TweenLoopType>(L, 6) && l.Assignable<TweenCallbackDelegate>(L, 7))
                {
                    GameObject self = (GameObject)l.GetObject(L, 1, typeof(GameObject));
                    float duration = (float)LuaDLL.lua_tonumber(L, 2);
                    float from = (float)LuaDLL.lua_tonumber(L, 3);
                    float to = (float)LuaDLL.lua_tonumber(L, 4);
                    string animationName = LuaDLL.lua_tostring(L, 5);
                    TweenLoopType loopType = (TweenLoopType)l.GetObject(L, 6, typeof(TweenLoopType));
                    TweenCallbackDelegate onFinished = l.GetDelegate<TweenCallbackDelegate>(L, 7);
                    TweenAlpha.Begin(self, duration, from, to, animationName, loopType, onFinished);
                    return 0;
                }
                // Counts outside 3 to 7, or a slot of the wrong kind, end here.
                return LuaDLL.luaL_error(L, "invalid arguments to TweenAlpha.Begin!");
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_Do(IntPtr L)
        {
            try
            {
                ObjectTranslator l = ObjectTranslatorPool.Instance.Find(L);
                // Do is called on an instance, so slot 1 holds the TweenAlpha that FastGetCSObj
                // fetches and the cast types.
                TweenAlpha self = (TweenAlpha)l.FastGetCSObj(L, 1);
                // Unlike Begin, nothing checks count or kinds here. Per the Lua C API,
                // lua_tonumber yields 0 for a missing or non-numeric slot, so obj:Do(1) reads from
                // and to as 0.
                float duration = (float)LuaDLL.lua_tonumber(L, 2);
                float from = (float)LuaDLL.lua_tonumber(L, 3);
                float to = (float)LuaDLL.lua_tonumber(L, 4);
                string aniName = LuaDLL.lua_tostring(L, 5);
                TweenLoopType loopType = (TweenLoopType)l.GetObject(L, 6, typeof(TweenLoopType));
                TweenCallbackDelegate onFinished = l.GetDelegate<TweenCallbackDelegate>(L, 7);
                // The six values are forwarded in the same order as the seven-argument Begin
                // overload, minus the GameObject.
                self.Do(duration, from, to, aniName, loopType, onFinished);
                return 0;
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_Stop_xlua_st_(IntPtr L)
        {
            try
            {
                ObjectTranslator l = ObjectTranslatorPool.Instance.Find(L);
                // There is no argument check; slot 1 is cast directly, and a failing cast is
                // caught and reported as a Lua error.
                GameObject self = (GameObject)l.GetObject(L, 1, typeof(GameObject));
                TweenAlpha.Stop(self);
                return 0;
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _g_get_FromAlphaValue(IntPtr L)
        {
            try
            {
                ObjectTranslator l = ObjectTranslatorPool.Instance.Find(L);
                TweenAlpha toInst = (TweenAlpha)l.FastGetCSObj(L, 1);
                // The float property widens to the double that lua_pushnumber takes.
                LuaDLL.lua_pushnumber(L, toInst.FromAlphaValue);
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
            // Returning 1 after the try tells Lua that the pushed number is the single result; the
            // catch path returns before reaching it.
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _g_get_ToAlphaValue(IntPtr L)
        {
            try
            {
                ObjectTranslator l = ObjectTranslatorPool.Instance.Find(L);
                TweenAlpha toInst = (TweenAlpha)l.FastGetCSObj(L, 1);
                LuaDLL.lua_pushnumber(L, toInst.ToAlphaValue);
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _s_set_FromAlphaValue(IntPtr L)
        {
            try
            {
                ObjectTranslator l = ObjectTranslatorPool.Instance.Find(L);
                TweenAlpha toInst = (TweenAlpha)l.FastGetCSObj(L, 1);
                // Slot 1 is the instance and slot 2 the assigned value, as in obj.FromAlphaValue =
                // v; the double is narrowed to float, and a non-numeric value is stored as 0.
                toInst.FromAlphaValue = (float)LuaDLL.lua_tonumber(L, 2);
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
            // A setter leaves no results on the stack.
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _s_set_ToAlphaValue(IntPtr L)
        {
            try
            {
                ObjectTranslator l = ObjectTranslatorPool.Instance.Find(L);
                TweenAlpha toInst = (TweenAlpha)l.FastGetCSObj(L, 1);
                // Same rule as FromAlphaValue: slot 2 is narrowed to float, and a non-numeric
                // value becomes 0.
                toInst.ToAlphaValue = (float)LuaDLL.lua_tonumber(L, 2);
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
            return 0;
        }
    }
}

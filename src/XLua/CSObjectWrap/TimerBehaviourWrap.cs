/*
 * Exposes TimerBehaviour to Lua scripts through xLua. __Register builds the type's Lua tables for
 * one Lua state, and each callback below is later invoked from Lua with its arguments on the Lua
 * stack. Lua gets no instance members here, only a constructor and three static functions that
 * take a GameObject in slot 1. Every callback looks up the ObjectTranslator bound to the calling
 * state, converts stack slots to C# values, forwards the call to TimerBehaviour and reports any C#
 * exception back as a Lua error.
 */
namespace XLua.CSObjectWrap
{
    using XLua;
    using System;
    using UnityEngine;
    using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;
    using LuaDLL = XLua.LuaDLL.Lua;


    public class TimerBehaviourWrap
    {
        public TimerBehaviourWrap()
        {
        }

        public static void __Register(IntPtr L)
        {
            ObjectTranslator l = ObjectTranslatorPool.Instance.Find(L);
            Type klass = typeof(TimerBehaviour);
            // The instance tables are opened and closed with no entries, so TimerBehaviour objects
            // seen from Lua carry no methods or properties of their own.
            Utils.BeginObjectRegister(klass, L, l, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(klass, L, l, null, null, null, null, null);
            Utils.BeginClassRegister(klass, L, new LuaCSFunction(__CreateInstance), 4, 0, 0);
            // Index -4 is the class table opened by BeginClassRegister, so these names become
            // static functions called as TimerBehaviour.SetTimer(...) and so on.
            Utils.RegisterFunc(L, -4, "SetTimer", new LuaCSFunction(_m_SetTimer_xlua_st_));
            Utils.RegisterFunc(L, -4, "StopTimer", new LuaCSFunction(_m_StopTimer_xlua_st_));
            Utils.RegisterFunc(L, -4, "PlayAllWaitTimer", new LuaCSFunction(_m_PlayAllWaitTimer_xlua_st_));
            Utils.EndClassRegister(klass, L, l);
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator l = ObjectTranslatorPool.Instance.Find(L);
                // Only exactly one stack value is accepted; any other count falls through to a Lua
                // error.
                if (LuaDLL.lua_gettop(L) == 1)
                {
                    TimerBehaviour obj = new TimerBehaviour();
                    l.Push(L, obj);
                    return 1;
                }
                return LuaDLL.luaL_error(L, "invalid arguments to TimerBehaviour constructor!");
            }
            catch (Exception exception)
            {
                // Concatenation embeds the exception's ToString, so its type, message and stack
                // trace reach Lua; luaL_error raises the Lua error, and returning its result
                // follows the Lua C API idiom.
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_SetTimer_xlua_st_(IntPtr L)
        {
            try
            {
                ObjectTranslator l = ObjectTranslatorPool.Instance.Find(L);
                // The overload is picked by exact argument count, so the three branches cannot
                // overlap. A count of 4 passes a repeat count of 1, a count of 5 reads the count
                // from slot 5, and a count of 3 passes a null value and a count of 1.
                int argCount = LuaDLL.lua_gettop(L);
                if ((argCount == 4) && (l.Assignable<GameObject>(L, 1) && (LuaDLL.lua_type(L, 2) == LuaTypes.LUA_TNUMBER)) && (l.Assignable<TimerBehaviour.TimerDelegate>(L, 3) && l.Assignable<object>(L, 4)))
                {
                    GameObject self = (GameObject)l.GetObject(L, 1, typeof(GameObject));
                    // Lua numbers arrive as double and are narrowed to float here.
                    float timerSec = (float)LuaDLL.lua_tonumber(L, 2);
                    TimerBehaviour.TimerDelegate timerDelegate = l.GetDelegate<TimerBehaviour.TimerDelegate>(L, 3);
                    object timerVal = l.GetObject(L, 4, typeof(object));
                    TimerBehaviour timerB = TimerBehaviour.SetTimer(self, timerSec, timerDelegate, timerVal, 1);
                    l.Push(L, timerB);
                    return 1;
                }
                if ((argCount == 5) && l.Assignable<GameObject>(L, 1) && (LuaDLL.lua_type(L, 2) == LuaTypes.LUA_TNUMBER) && l.Assignable<TimerBehaviour.TimerDelegate>(L, 3) && l.Assignable<object>(L, 4) && (LuaDLL.lua_type(L, 5) == LuaTypes.LUA_TNUMBER))
                {
                    GameObject self = (GameObject)l.GetObject(L, 1, typeof(GameObject));
                    float timerSec = (float)LuaDLL.lua_tonumber(L, 2);
                    TimerBehaviour.TimerDelegate timerDelegate = l.GetDelegate<TimerBehaviour.TimerDelegate>(L, 3);
                    object timerVal = l.GetObject(L, 4, typeof(object));
                    int count = LuaDLL.xlua_tointeger(L, 5);
                    // Example: SetTimer(go, 2.5, fn, v, 3) gives timerSec 2.5, timerVal v and
                    // count 3, and the returned TimerBehaviour is pushed as the single Lua result.
                    TimerBehaviour timerB = TimerBehaviour.SetTimer(self, timerSec, timerDelegate, timerVal, count);
                    l.Push(L, timerB);
                    return 1;
                }
                if ((argCount == 3) && l.Assignable<GameObject>(L, 1) && ((LuaDLL.lua_type(L, 2) == LuaTypes.LUA_TNUMBER) && l.Assignable<TimerBehaviour.TimerDelegate>(L, 3)))
                {
                    GameObject self = (GameObject)l.GetObject(L, 1, typeof(GameObject));
                    float timerSec = (float)LuaDLL.lua_tonumber(L, 2);
                    TimerBehaviour.TimerDelegate timeDelegate = l.GetDelegate<TimerBehaviour.TimerDelegate>(L, 3);
                    var timerB = TimerBehaviour.SetTimer(self, timerSec, timeDelegate, null, 1);
                    l.Push(L, timerB);
                    return 1;
                }
                // A matching count with a slot of the wrong kind also ends here.
                return LuaDLL.luaL_error(L, "invalid arguments to TimerBehaviour.SetTimer!");
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_StopTimer_xlua_st_(IntPtr L)
        {
            try
            {
                ObjectTranslator l = ObjectTranslatorPool.Instance.Find(L);
                // There is no argument count or type check; slot 1 is read directly, and a failing
                // cast is caught and surfaces as a Lua error.
                GameObject self = (GameObject)l.GetObject(L, 1, typeof(GameObject));
                TimerBehaviour.StopTimer(self);
                return 0;
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_PlayAllWaitTimer_xlua_st_(IntPtr L)
        {
            try
            {
                ObjectTranslator l = ObjectTranslatorPool.Instance.Find(L);
                // Same shape as StopTimer: only slot 1 is read, and nothing is returned to Lua.
                GameObject self = (GameObject)l.GetObject(L, 1, typeof(GameObject));
                TimerBehaviour.PlayAllWaitTimer(self);
                return 0;
            }
            catch (Exception exception)
            {
                return LuaDLL.luaL_error(L, "c# exception:" + exception);
            }
        }
    }


}

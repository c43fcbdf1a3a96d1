/*
 * Exposes CoroutinetTool to Lua through xLua by building, for one Lua state, an instance method
 * table and a class table that holds a constructor and static accessors. Each callback looks up
 * the ObjectTranslator for the calling state, checks the count and Lua types of the stack values,
 * converts them to C# values, calls the real member and pushes any result back. Any C# exception
 * is turned into a Lua error that carries the exception text. An argument shape that matches no
 * branch raises an invalid-arguments error naming the member.
 */
using System;
using System.Collections.Generic;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class CoroutinetToolWrap
    {
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(CoroutinetTool);
            // Opens the per-instance registration; the 2 is the method count and matches the two
            // RegisterFunc calls that follow, which write into the method table this call leaves
            // on the stack.
            Utils.BeginObjectRegister(type, L, translator, 0, 2, 0, 0, -1);
            Utils.RegisterFunc(L, -1 - 2, "LuaStartCoroutine", _m_LuaStartCoroutine);
            Utils.RegisterFunc(L, -1 - 2, "CallBack", _m_CallBack);

            Utils.EndObjectRegister(type, L, translator, null, null,
                null, null, null);

            // Opens the class-level table; the 2 and 1 match the two static getters and one static
            // setter registered below, and __CreateInstance runs when Lua calls the class table to
            // construct an object.
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 2, 1);

            // Instance and instance are distinct members: Lua can read both, but only instance
            // gets a setter here.
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "Instance", _g_get_Instance);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "instance", _g_get_instance);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "instance", _s_set_instance);

            Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    if(XLua.LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    CoroutinetTool gen_ret = new CoroutinetTool();
                    translator.Push(L, gen_ret);
                    return 1;
                }
			} catch(System.Exception gen_e) {
				return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to CoroutinetTool constructor!");
        }

        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_LuaStartCoroutine(System.IntPtr L)
        {
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 4&& (XLua.LuaDLL.Lua.lua_isnil(L, 2) || XLua.LuaDLL.Lua.lua_type(L, 2) == LuaTypes.LUA_TFUNCTION)&& (XLua.LuaDLL.Lua.lua_isnil(L, 3) || XLua.LuaDLL.Lua.lua_type(L, 3) == LuaTypes.LUA_TTABLE)&& XLua.LuaDLL.Lua.lua_type(L, 4) == LuaTypes.LUA_TNUMBER) 
                {
                    CoroutinetTool gen_to_be_invoked = (CoroutinetTool)translator.FastGetCSObj(L, 1);
                    LuaFunction _cb = (LuaFunction)translator.GetObject(L, 2, typeof(LuaFunction));
                    LuaTable _tb = (LuaTable)translator.GetObject(L, 3, typeof(LuaTable));
                    float _sec = (float)XLua.LuaDLL.Lua.lua_tonumber(L, 4);
                    
                    gen_to_be_invoked.LuaStartCoroutine( _cb, _tb, _sec );
                    
                    
                    
                    // Returns no values to Lua.
                    return 0;
                }
                if(gen_param_count == 3&& (XLua.LuaDLL.Lua.lua_isnil(L, 2) || XLua.LuaDLL.Lua.lua_type(L, 2) == LuaTypes.LUA_TFUNCTION)&& (XLua.LuaDLL.Lua.lua_isnil(L, 3) || XLua.LuaDLL.Lua.lua_type(L, 3) == LuaTypes.LUA_TTABLE)) 
                {
                    CoroutinetTool gen_to_be_invoked = (CoroutinetTool)translator.FastGetCSObj(L, 1);
                    LuaFunction _cb = (LuaFunction)translator.GetObject(L, 2, typeof(LuaFunction));
                    LuaTable _tb = (LuaTable)translator.GetObject(L, 3, typeof(LuaTable));
                    
                    gen_to_be_invoked.LuaStartCoroutine( _cb, _tb, 0f );
                    
                    
                    
                    return 0;
                }
                
			} catch(System.Exception gen_e) {
				return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to CoroutinetTool.LuaStartCoroutine!");
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_CallBack(System.IntPtr L)
        {
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 4&& (XLua.LuaDLL.Lua.lua_isnil(L, 2) || XLua.LuaDLL.Lua.lua_type(L, 2) == LuaTypes.LUA_TFUNCTION)&& (XLua.LuaDLL.Lua.lua_isnil(L, 3) || XLua.LuaDLL.Lua.lua_type(L, 3) == LuaTypes.LUA_TTABLE)&& XLua.LuaDLL.Lua.lua_type(L, 4) == LuaTypes.LUA_TNUMBER) 
                {
                    CoroutinetTool gen_to_be_invoked = (CoroutinetTool)translator.FastGetCSObj(L, 1);
                    LuaFunction _cb = (LuaFunction)translator.GetObject(L, 2, typeof(LuaFunction));
                    LuaTable _tb = (LuaTable)translator.GetObject(L, 3, typeof(LuaTable));
                    float _sec = (float)XLua.LuaDLL.Lua.lua_tonumber(L, 4);
                    
                        System.Collections.IEnumerator gen_ret = gen_to_be_invoked.CallBack( _cb, _tb, _sec );
                        // PushAny is used because the static type is only IEnumerator, so the
                        // pushed form depends on the runtime object.
                        translator.PushAny(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                if(gen_param_count == 3&& (XLua.LuaDLL.Lua.lua_isnil(L, 2) || XLua.LuaDLL.Lua.lua_type(L, 2) == LuaTypes.LUA_TFUNCTION)&& (XLua.LuaDLL.Lua.lua_isnil(L, 3) || XLua.LuaDLL.Lua.lua_type(L, 3) == LuaTypes.LUA_TTABLE)) 
                {
                    CoroutinetTool gen_to_be_invoked = (CoroutinetTool)translator.FastGetCSObj(L, 1);
                    LuaFunction _cb = (LuaFunction)translator.GetObject(L, 2, typeof(LuaFunction));
                    LuaTable _tb = (LuaTable)translator.GetObject(L, 3, typeof(LuaTable));
                    
                        System.Collections.IEnumerator gen_ret = gen_to_be_invoked.CallBack( _cb, _tb, 0f );
                        translator.PushAny(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
			} catch(System.Exception gen_e) {
				return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to CoroutinetTool.CallBack!");
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Instance(System.IntPtr L)
        {
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                translator.Push(L, CoroutinetTool.Instance);
            
            } catch(System.Exception gen_e) {
				return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_instance(System.IntPtr L)
        {
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                translator.Push(L, CoroutinetTool.instance);
            
            } catch(System.Exception gen_e) {
				return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_instance(System.IntPtr L)
        {
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
				CoroutinetTool.instance = (CoroutinetTool)translator.GetObject(L, 1, typeof(CoroutinetTool));
            
            } catch(System.Exception gen_e) {
				return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
            return 0;
        }
    }
}

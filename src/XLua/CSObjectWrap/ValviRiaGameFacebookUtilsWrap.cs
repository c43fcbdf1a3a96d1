/*
 * Exposes the static members of ValviRia.Game.FacebookUtils to Lua. Registration puts its static
 * functions, eight integer state constants and three boolean status getters on the class table,
 * and leaves the instance side empty. Each function callback converts Lua stack slots to C#
 * arguments and forwards them to the static method, passing Lua functions as LuaFunction
 * callbacks. Some callbacks check argument count and types and choose between overloads, while
 * others convert slots without any check. Every callback catches C# exceptions and raises them as
 * Lua errors that carry the exception text.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class ValviRiaGameFacebookUtilsWrap
    {
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(ValviRia.Game.FacebookUtils);
            // All counts are zero and nothing is registered between begin and end, so this wrapper
            // gives instances no members of their own.
            Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0, -1);
            
            Utils.EndObjectRegister(type, L, translator, null, null,
                null, null, null);

            // The 3 and 0 match the three getters and the absence of setters below; the functions
            // and the constants share the class table at CLS_IDX.
            Utils.BeginClassRegister(type, L, __CreateInstance, 16, 3, 0);
            
                Utils.RegisterFunc(L, Utils.CLS_IDX, "Init", _m_Init_xlua_st_);
                Utils.RegisterFunc(L, Utils.CLS_IDX, "LoginForRead", _m_LoginForRead_xlua_st_);
                Utils.RegisterFunc(L, Utils.CLS_IDX, "LoginForPublish", _m_LoginForPublish_xlua_st_);
                Utils.RegisterFunc(L, Utils.CLS_IDX, "GetUserInfo", _m_GetUserInfo_xlua_st_);
                Utils.RegisterFunc(L, Utils.CLS_IDX, "GetUserToken", _m_GetUserToken_xlua_st_);
                Utils.RegisterFunc(L, Utils.CLS_IDX, "AppRequest", _m_AppRequest_xlua_st_);
                Utils.RegisterFunc(L, Utils.CLS_IDX, "ActivateApp", _m_ActivateApp_xlua_st_);
                
			// The constants are plain integers copied onto the class table, so Lua reads
			// FacebookUtils.state_failed as 2000; they change only if these lines change.
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "state_succeed", 1000);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "state_screen_shot_start", 1997);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "state_screen_shot_end", 1998);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "state_ok", 1999);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "state_failed", 2000);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "state_failed_initialized", 2001);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "state_failed_logged_in", 2002);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "state_failed_publish_actions", 2003);
            
			// Read-only from Lua, since none of these three has a setter.
			Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "IsInitialized", _g_get_IsInitialized);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "IsLoggedIn", _g_get_IsLoggedIn);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "IsLoggedInWithPublishActions", _g_get_IsLoggedInWithPublishActions);
            
			Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    // Same rule as the constructor in other wrappers: only the class table is on the
			    // stack, so no constructor arguments are allowed.
			    if(XLua.LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    ValviRia.Game.FacebookUtils gen_ret = new ValviRia.Game.FacebookUtils();
                    translator.Push(L, gen_ret);
                    return 1;
                }
			} catch(System.Exception gen_e) {
				return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to ValviRia.Game.FacebookUtils constructor!");
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Init_xlua_st_(System.IntPtr L)
        {
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 1&& (XLua.LuaDLL.Lua.lua_isnil(L, 1) || XLua.LuaDLL.Lua.lua_type(L, 1) == LuaTypes.LUA_TFUNCTION)) 
                {
                    LuaFunction _cb = (LuaFunction)translator.GetObject(L, 1, typeof(LuaFunction));
                    
                    ValviRia.Game.FacebookUtils.Init( _cb );
                    
                    return 0;
                }
                if(gen_param_count == 0) 
                {
                    
                    ValviRia.Game.FacebookUtils.Init(null );
                    
                    return 0;
                }
                
			} catch(System.Exception gen_e) {
				return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to ValviRia.Game.FacebookUtils.Init!");
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_LoginForRead_xlua_st_(System.IntPtr L)
        {
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
				{
					LuaFunction _cb = (LuaFunction)translator.GetObject(L, 1, typeof(LuaFunction));
					string[] _permissions = translator.GetParams<string>(L, 2);
					
					ValviRia.Game.FacebookUtils.LoginForRead( _cb, _permissions );
					
					return 0;
				}
				
			} catch(System.Exception gen_e) {
				return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_LoginForPublish_xlua_st_(System.IntPtr L)
        {
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
				{
					LuaFunction _cb = (LuaFunction)translator.GetObject(L, 1, typeof(LuaFunction));
					string[] _permissions = translator.GetParams<string>(L, 2);
					
					ValviRia.Game.FacebookUtils.LoginForPublish( _cb, _permissions );
					
					return 0;
				}
				
			} catch(System.Exception gen_e) {
				return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetUserInfo_xlua_st_(System.IntPtr L)
        {
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
				{
                    LuaFunction _cb = (LuaFunction)translator.GetObject(L, 1, typeof(LuaFunction));
                    
                    ValviRia.Game.FacebookUtils.GetUserInfo( _cb );
                    
                    return 0;
                }
                
			} catch(System.Exception gen_e) {
				return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetUserToken_xlua_st_(System.IntPtr L)
        {
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 0) 
                {
                    
                        string gen_ret = ValviRia.Game.FacebookUtils.GetUserToken(  );
                        LuaAPI.lua_pushstring(L, gen_ret);
                    
                    return 1;
                }
                if(gen_param_count == 1&& (XLua.LuaDLL.Lua.lua_isnil(L, 1) || XLua.LuaDLL.Lua.lua_type(L, 1) == LuaTypes.LUA_TFUNCTION)) 
                {
                    LuaFunction _cb = (LuaFunction)translator.GetObject(L, 1, typeof(LuaFunction));
                    
                    ValviRia.Game.FacebookUtils.GetUserToken( _cb );
                    
                    return 0;
                }
                
			} catch(System.Exception gen_e) {
				return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to ValviRia.Game.FacebookUtils.GetUserToken!");
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_AppRequest_xlua_st_(System.IntPtr L)
        {
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
				{
					string _message = LuaAPI.lua_tostring(L, 1);
					string _title = LuaAPI.lua_tostring(L, 2);
					LuaFunction _cb = (LuaFunction)translator.GetObject(L, 3, typeof(LuaFunction));
					
					ValviRia.Game.FacebookUtils.AppRequest( _message, _title, _cb );
					
					return 0;
				}
				
			} catch(System.Exception gen_e) {
				return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ActivateApp_xlua_st_(System.IntPtr L)
        {
			try {
				
				{
					
					ValviRia.Game.FacebookUtils.ActivateApp(  );
					
					return 0;
				}
				
			} catch(System.Exception gen_e) {
				return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_IsInitialized(System.IntPtr L)
        {
			try {
                LuaAPI.lua_pushboolean(L, ValviRia.Game.FacebookUtils.IsInitialized);
            
            } catch(System.Exception gen_e) {
				return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_IsLoggedIn(System.IntPtr L)
        {
			try {
                LuaAPI.lua_pushboolean(L, ValviRia.Game.FacebookUtils.IsLoggedIn);
            
            } catch(System.Exception gen_e) {
				return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_IsLoggedInWithPublishActions(System.IntPtr L)
        {
			try {
                LuaAPI.lua_pushboolean(L, ValviRia.Game.FacebookUtils.IsLoggedInWithPublishActions);
            
            } catch(System.Exception gen_e) {
				return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
            return 1;
        }
    }
}

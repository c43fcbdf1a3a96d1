/*
 * Exposes the Service.NetMsgParseStatus enum to Lua. __Register builds an empty instance table and
 * a class table that holds the Pause and Play values plus a __CastFrom function. __CastFrom turns
 * a Lua number or a name string into that enum and pushes it back to Lua.
 */
using System;
using XLua;
using RealStatePtr = System.IntPtr;

namespace XLua.CSObjectWrap
{
    public class ServiceNetMsgParseStatusWrap
    {
		public static void __Register(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// Zero counts and null handlers mean that, on the Lua side, these enum values carry no
			// instance methods, fields or properties.
			Utils.BeginObjectRegister(typeof(Service.NetMsgParseStatus), L, translator, 0, 0, 0, 0);
			Utils.EndObjectRegister(typeof(Service.NetMsgParseStatus), L, translator, null, null, null, null, null);

            // The 3 matches the entries added below: two values and __CastFrom.
            Utils.BeginClassRegister(typeof(Service.NetMsgParseStatus), L, null, 3, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Pause", Service.NetMsgParseStatus.Pause);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Play", Service.NetMsgParseStatus.Play);
			
			Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            
			Utils.EndClassRegister(typeof(Service.NetMsgParseStatus), L, translator);
        }
		
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaDLL.Lua.lua_type(L, 1);
			
			// A number is cast straight to the enum, with no lookup by name.
			if (lua_type == LuaTypes.LUA_TNUMBER)
			{
                translator.PushServiceNetMsgParseStatus(L, (Service.NetMsgParseStatus)LuaDLL.Lua.xlua_tointeger(L, 1));
			}
			
			else if(lua_type == LuaTypes.LUA_TSTRING)
			{
                if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "Pause"))
				{
					translator.PushServiceNetMsgParseStatus(L, Service.NetMsgParseStatus.Pause);
				}
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "Play"))
				{
					translator.PushServiceNetMsgParseStatus(L, Service.NetMsgParseStatus.Play);
				}
				else
				{
					// luaL_error raises a Lua error, so it does not return normally.
					return LuaDLL.Lua.luaL_error(L, "invalid string for Service.NetMsgParseStatus!");
				}
			}
            else 
            {
                return LuaDLL.Lua.luaL_error(L, "invalid lua type for Service.NetMsgParseStatus! Expect number or string, got + " + lua_type);
            }
            
            return 1;
        }
	}
}

/*
 * Makes Service.TcpStatus usable from Lua by putting its None, Connecting, Connected and Disconnet
 * values on a class table, together with a __CastFrom converter. Lua calls __CastFrom with either
 * a number or one of those four names. The argument is resolved on the C# side, and __CastFrom
 * either pushes a single enum value or raises a Lua error for anything else.
 */
using System;
using XLua;
using RealStatePtr = System.IntPtr;

namespace XLua.CSObjectWrap
{
    public class ServiceTcpStatusWrap
    {
		public static void __Register(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Utils.BeginObjectRegister(typeof(Service.TcpStatus), L, translator, 0, 0, 0, 0);
			Utils.EndObjectRegister(typeof(Service.TcpStatus), L, translator, null, null, null, null, null);

            // 5 equals the four values plus __CastFrom below; keep the two in step when a value is
            // added.
            Utils.BeginClassRegister(typeof(Service.TcpStatus), L, null, 5, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "None", Service.TcpStatus.None);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Connecting", Service.TcpStatus.Connecting);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Connected", Service.TcpStatus.Connected);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Disconnet", Service.TcpStatus.Disconnet);
			
			Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            
			Utils.EndClassRegister(typeof(Service.TcpStatus), L, translator);
        }
		
		/// <summary>
		/// The attribute marks this static method as a native callback, so the Lua runtime can call
		/// it directly, as AOT platforms require.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Index 1 is the first argument passed from Lua, and its type decides which branch
            // runs.
            LuaTypes lua_type = LuaDLL.Lua.lua_type(L, 1);
			
			if (lua_type == LuaTypes.LUA_TNUMBER)
			{
                translator.PushServiceTcpStatus(L, (Service.TcpStatus)LuaDLL.Lua.xlua_tointeger(L, 1));
			}
			
			else if(lua_type == LuaTypes.LUA_TSTRING)
			{
                if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "None"))
				{
					translator.PushServiceTcpStatus(L, Service.TcpStatus.None);
				}
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "Connecting"))
				{
					translator.PushServiceTcpStatus(L, Service.TcpStatus.Connecting);
				}
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "Connected"))
				{
					translator.PushServiceTcpStatus(L, Service.TcpStatus.Connected);
				}
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "Disconnet"))
				{
					translator.PushServiceTcpStatus(L, Service.TcpStatus.Disconnet);
				}
				else
				{
					return LuaDLL.Lua.luaL_error(L, "invalid string for Service.TcpStatus!");
				}
			}
            else 
            {
                return LuaDLL.Lua.luaL_error(L, "invalid lua type for Service.TcpStatus! Expect number or string, got + " + lua_type);
            }
            
            // Exactly one value, the pushed enum, is returned to Lua.
            return 1;
        }
	}
}

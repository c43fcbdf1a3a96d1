/*
 * Publishes the TweenType enum to Lua with six named values, Line through ScaleBack, and a
 * __CastFrom function on the same class table. __Register fills the table for one Lua state.
 * __CastFrom later reads its first argument and maps a number by direct cast or a string by
 * comparing it against the six names. It then leaves one TweenType on the stack.
 */
using System;
using XLua;
using RealStatePtr = System.IntPtr;

namespace XLua.CSObjectWrap
{
    public class TweenTypeWrap
    {
		public static void __Register(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Utils.BeginObjectRegister(typeof(TweenType), L, translator, 0, 0, 0, 0);
			Utils.EndObjectRegister(typeof(TweenType), L, translator, null, null, null, null, null);

            // 7 is the six values plus __CastFrom. Adding a TweenType member means adding a
            // RegisterObject line and a string branch, and keeping this count equal to the
            // entries.
            Utils.BeginClassRegister(typeof(TweenType), L, null, 7, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Line", TweenType.Line);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EasyIn", TweenType.EasyIn);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EasyOut", TweenType.EasyOut);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EasyInOut", TweenType.EasyInOut);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OutBack", TweenType.OutBack);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ScaleBack", TweenType.ScaleBack);
			
			Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            
			Utils.EndClassRegister(typeof(TweenType), L, translator);
        }
		
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaDLL.Lua.lua_type(L, 1);
			
			if (lua_type == LuaTypes.LUA_TNUMBER)
			{
                // C# lets any integer be cast to an enum, so every Lua number gets through this
                // branch.
                translator.PushTweenType(L, (TweenType)LuaDLL.Lua.xlua_tointeger(L, 1));
			}
			
			else if(lua_type == LuaTypes.LUA_TSTRING)
			{
                if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "Line"))
				{
					translator.PushTweenType(L, TweenType.Line);
				}
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "EasyIn"))
				{
					translator.PushTweenType(L, TweenType.EasyIn);
				}
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "EasyOut"))
				{
					translator.PushTweenType(L, TweenType.EasyOut);
				}
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "EasyInOut"))
				{
					translator.PushTweenType(L, TweenType.EasyInOut);
				}
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "OutBack"))
				{
					translator.PushTweenType(L, TweenType.OutBack);
				}
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "ScaleBack"))
				{
					translator.PushTweenType(L, TweenType.ScaleBack);
				}
				else
				{
					// A string that names no member, such as a different spelling, ends here with
					// a Lua error.
					return LuaDLL.Lua.luaL_error(L, "invalid string for TweenType!");
				}
			}
            else 
            {
                // Tables, booleans, nil and every other type that is neither a number nor a string
                // are rejected.
                return LuaDLL.Lua.luaL_error(L, "invalid lua type for TweenType! Expect number or string, got + " + lua_type);
            }
            
            return 1;
        }
	}
}

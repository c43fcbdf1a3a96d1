/*
 * Registers TweenLoopType for Lua by placing Once, Loop and PingPong on its class table and adding
 * __CastFrom. __CastFrom accepts a number or one of those names and pushes the matching
 * TweenLoopType. Both methods use the ObjectTranslator that is bound to the Lua state.
 */
using System;
using XLua;
using RealStatePtr = System.IntPtr;

namespace XLua.CSObjectWrap
{
    public class TweenLoopTypeWrap
    {
		public static void __Register(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Utils.BeginObjectRegister(typeof(TweenLoopType), L, translator, 0, 0, 0, 0);
			Utils.EndObjectRegister(typeof(TweenLoopType), L, translator, null, null, null, null, null);

            // 4 counts the three values plus __CastFrom.
            Utils.BeginClassRegister(typeof(TweenLoopType), L, null, 4, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Once", TweenLoopType.Once);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Loop", TweenLoopType.Loop);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PingPong", TweenLoopType.PingPong);
			
			// Lets Lua convert a raw number or name, such as one read from data, into the enum.
			Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            
			Utils.EndClassRegister(typeof(TweenLoopType), L, translator);
        }
		
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaDLL.Lua.lua_type(L, 1);
			
			if (lua_type == LuaTypes.LUA_TNUMBER)
			{
                // Example: a Lua 2 becomes (TweenLoopType)2, which is whichever member has that
                // value, or an unnamed value if no member does.
                translator.PushTweenLoopType(L, (TweenLoopType)LuaDLL.Lua.xlua_tointeger(L, 1));
			}
			
			else if(lua_type == LuaTypes.LUA_TSTRING)
			{
                // Names are tested in declaration order, and the first match wins.
                if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "Once"))
				{
					translator.PushTweenLoopType(L, TweenLoopType.Once);
				}
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "Loop"))
				{
					translator.PushTweenLoopType(L, TweenLoopType.Loop);
				}
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "PingPong"))
				{
					translator.PushTweenLoopType(L, TweenLoopType.PingPong);
				}
				else
				{
					// Reached for any string other than the three names.
					return LuaDLL.Lua.luaL_error(L, "invalid string for TweenLoopType!");
				}
			}
            else 
            {
                return LuaDLL.Lua.luaL_error(L, "invalid lua type for TweenLoopType! Expect number or string, got + " + lua_type);
            }
            
            return 1;
        }
	}
}

/*
 * Binds Unity UI's CanvasUpdate enum into Lua. __Register creates a class table holding the six
 * stages, Prelayout to MaxUpdateValue, and a __CastFrom converter. __CastFrom takes the first Lua
 * argument and converts a number by cast or a name by string comparison. It pushes the result
 * through the translator's CanvasUpdate push method. Unknown names, and arguments that are neither
 * numbers nor strings, raise Lua errors.
 */
using System;
using XLua;
using RealStatePtr = System.IntPtr;

namespace XLua.CSObjectWrap
{
    public class UnityEngineUICanvasUpdateWrap
    {
		public static void __Register(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// The instance side is registered empty, so a CanvasUpdate value in Lua exposes no
			// members of its own here.
			Utils.BeginObjectRegister(typeof(UnityEngine.UI.CanvasUpdate), L, translator, 0, 0, 0, 0);
			Utils.EndObjectRegister(typeof(UnityEngine.UI.CanvasUpdate), L, translator, null, null, null, null, null);

            // 7 equals the six values plus __CastFrom registered before EndClassRegister.
            Utils.BeginClassRegister(typeof(UnityEngine.UI.CanvasUpdate), L, null, 7, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Prelayout", UnityEngine.UI.CanvasUpdate.Prelayout);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Layout", UnityEngine.UI.CanvasUpdate.Layout);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PostLayout", UnityEngine.UI.CanvasUpdate.PostLayout);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PreRender", UnityEngine.UI.CanvasUpdate.PreRender);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "LatePreRender", UnityEngine.UI.CanvasUpdate.LatePreRender);
			// MaxUpdateValue is registered like any other stage and can be produced by name.
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MaxUpdateValue", UnityEngine.UI.CanvasUpdate.MaxUpdateValue);
			
			Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            
			Utils.EndClassRegister(typeof(UnityEngine.UI.CanvasUpdate), L, translator);
        }
		
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
            // The translator is looked up on each call because this static callback receives only
            // the raw state pointer.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaDLL.Lua.lua_type(L, 1);
			
			if (lua_type == LuaTypes.LUA_TNUMBER)
			{
                translator.PushUnityEngineUICanvasUpdate(L, (UnityEngine.UI.CanvasUpdate)LuaDLL.Lua.xlua_tointeger(L, 1));
			}
			
			else if(lua_type == LuaTypes.LUA_TSTRING)
			{
                // The strings compared here match the keys registered above, so a name accepted
                // here is also a field on the class table.
                if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "Prelayout"))
				{
					translator.PushUnityEngineUICanvasUpdate(L, UnityEngine.UI.CanvasUpdate.Prelayout);
				}
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "Layout"))
				{
					translator.PushUnityEngineUICanvasUpdate(L, UnityEngine.UI.CanvasUpdate.Layout);
				}
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "PostLayout"))
				{
					translator.PushUnityEngineUICanvasUpdate(L, UnityEngine.UI.CanvasUpdate.PostLayout);
				}
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "PreRender"))
				{
					translator.PushUnityEngineUICanvasUpdate(L, UnityEngine.UI.CanvasUpdate.PreRender);
				}
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "LatePreRender"))
				{
					translator.PushUnityEngineUICanvasUpdate(L, UnityEngine.UI.CanvasUpdate.LatePreRender);
				}
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "MaxUpdateValue"))
				{
					translator.PushUnityEngineUICanvasUpdate(L, UnityEngine.UI.CanvasUpdate.MaxUpdateValue);
				}
				else
				{
					return LuaDLL.Lua.luaL_error(L, "invalid string for UnityEngine.UI.CanvasUpdate!");
				}
			}
            else 
            {
                // The Lua type is appended to the message so the error names what Lua actually
                // passed.
                return LuaDLL.Lua.luaL_error(L, "invalid lua type for UnityEngine.UI.CanvasUpdate! Expect number or string, got + " + lua_type);
            }
            
            return 1;
        }
	}
}

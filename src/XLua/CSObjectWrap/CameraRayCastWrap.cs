/*
 * Exposes CameraRayCast to Lua through xLua, registering SetHitCallBack, a readable and writable
 * mCamera member, and a parameterless constructor. Each stub reads the instance from stack slot 1,
 * converts slot 2 where needed and calls the C# member; exceptions are reported as Lua errors.
 */
using System;
using XLua;

namespace XLua.CSObjectWrap
{
    public class CameraRayCastWrap
    {
		public static void __Register(IntPtr L)
		{
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(CameraRayCast);
			// The three 1s match the single method, getter and setter registered below, so these
			// counts must change whenever members are added.
			Utils.BeginObjectRegister(type, L, translator, 0, 1, 1, 1, -1);
			
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetHitCallBack", _m_SetHitCallBack);
			
			
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "mCamera", _g_get_mCamera);
			
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "mCamera", _s_set_mCamera);
            
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			Utils.EndClassRegister(type, L, translator);
        }
        
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Only a call whose sole argument is the class table builds an instance; passing
                // any arguments produces the invalid-arguments error.
                if(LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    
                    CameraRayCast gen_ret = new CameraRayCast();
					
                
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to CameraRayCast constructor!");
        }
        
        
        
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetHitCallBack(IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CameraRayCast gen_to_be_invoked = (CameraRayCast)translator.FastGetCSObj(L, 1);
                
			    // Slot 2 is fetched as a LuaFunction object rather than converted into a delegate,
			    // so the instance receives a reference to the Lua function itself.
			    XLua.LuaFunction _hcb = (XLua.LuaFunction)translator.GetObject(L, 2, typeof(XLua.LuaFunction));
				
                gen_to_be_invoked.SetHitCallBack( _hcb );
                
                
                
                // No values are pushed, so Lua sees no results.
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_mCamera(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CameraRayCast gen_to_be_invoked = (CameraRayCast)translator.FastGetCSObj(L, 1);
                // Pushes the Camera stored on the instance as the getter's single result.
                translator.Push(L, gen_to_be_invoked.mCamera);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_mCamera(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CameraRayCast gen_to_be_invoked = (CameraRayCast)translator.FastGetCSObj(L, 1);
                // The value in slot 2 is fetched as a UnityEngine.Camera and cast before being
                // stored in mCamera.
                gen_to_be_invoked.mCamera = (UnityEngine.Camera)translator.GetObject(L, 2, typeof(UnityEngine.Camera));
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
    }
}

/*
 * Exposes CallByMainThird to Lua through xLua by registering three instance methods, a readable
 * and writable UpdateCallback member, and a constructor on the class table. Each stub looks up the
 * ObjectTranslator bound to the Lua state, reads the target instance from stack slot 1, converts
 * the remaining arguments, calls the C# member and returns the number of values it pushed. Any C#
 * exception is turned into a Lua error carrying the exception text. __Register has to run for a
 * state before Lua code can use these members.
 */
using System;
using XLua;

namespace XLua.CSObjectWrap
{
    public class CallByMainThirdWrap
    {
		public static void __Register(IntPtr L)
		{
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(CallByMainThird);
			// The 3, 1 and 1 match the three methods, one getter and one setter registered below,
			// so adding or removing a member means changing these counts as well.
			Utils.BeginObjectRegister(type, L, translator, 0, 3, 1, 1, -1);
			
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddProcessToMainThread", _m_AddProcessToMainThread);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Update", _m_Update);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CleanUpData", _m_CleanUpData);
			
			
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "UpdateCallback", _g_get_UpdateCallback);
			
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "UpdateCallback", _s_set_UpdateCallback);
            
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // Installs __CreateInstance as the constructor that Lua calls through the class table;
		    // no static members are registered between this call and EndClassRegister.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			Utils.EndClassRegister(type, L, translator);
        }
        
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // A stack depth of exactly 1 means the class table was the only value passed, so
                // only the parameterless constructor is reachable; any extra argument falls
                // through to the error below.
                if(LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    
                    CallByMainThird gen_ret = new CallByMainThird();
					
                
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                // luaL_error raises a Lua error and does not return normally, so the return only
                // satisfies the C# signature; the exception's full text follows the "c#
                // exception:" prefix.
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to CallByMainThird constructor!");
        }
        
        
        
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_AddProcessToMainThread(IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Slot 1 holds the receiver, which a Lua colon call such as obj:Update() places
                // there.
                CallByMainThird gen_to_be_invoked = (CallByMainThird)translator.FastGetCSObj(L, 1);
                
			    // Converts the Lua function in slot 2 into a CallBackFun delegate, so the C# side
			    // invokes Lua code through that delegate.
			    CallByMainThird.CallBackFun _fun = translator.GetDelegate<CallByMainThird.CallBackFun>(L, 2);
				
                gen_to_be_invoked.AddProcessToMainThread( _fun );
                
                
                
                // Zero tells Lua that this call leaves no return values.
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Update(IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CallByMainThird gen_to_be_invoked = (CallByMainThird)translator.FastGetCSObj(L, 1);
                
                gen_to_be_invoked.Update(  );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CleanUpData(IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CallByMainThird gen_to_be_invoked = (CallByMainThird)translator.FastGetCSObj(L, 1);
                
                gen_to_be_invoked.CleanUpData(  );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_UpdateCallback(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CallByMainThird gen_to_be_invoked = (CallByMainThird)translator.FastGetCSObj(L, 1);
                // Pushes the current delegate as a single result, hence the return of 1 below.
                translator.Push(L, gen_to_be_invoked.UpdateCallback);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_UpdateCallback(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CallByMainThird gen_to_be_invoked = (CallByMainThird)translator.FastGetCSObj(L, 1);
                // The assignment replaces the stored delegate with one built from slot 2.
                gen_to_be_invoked.UpdateCallback = translator.GetDelegate<CallByMainThird.CallBackFun>(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
    }
}

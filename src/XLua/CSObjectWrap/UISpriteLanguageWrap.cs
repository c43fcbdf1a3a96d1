/*
 * Exposes the six Sprite members English, Ben, Guj, Hin, Mar and Tel of UISpriteLanguage to Lua
 * scripts through XLua. __Register is run against a Lua state and fills that state's tables with a
 * getter and a setter callback for each member, plus a constructor. Later, when Lua reads, writes
 * or constructs, the matching callback finds the translator bound to that state, takes the
 * instance from stack index 1 and moves the Sprite across the Lua stack. Every callback catches C#
 * exceptions and reports them to Lua as errors, so none escapes into the native Lua code.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;


namespace XLua.CSObjectWrap
{
    public class UISpriteLanguageWrap 
    {
		/// <summary>
		/// Must run for a Lua state before scripts there touch UISpriteLanguage. Each Begin/End
		/// pair opens and closes one phase, first the instance side and then the class side, and
		/// callbacks registered between them go into that phase's tables.
		/// </summary>
		public static void __Register(RealStatePtr L)
		{
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(UISpriteLanguage);
			// The counts size the instance tables for zero metamethods, zero methods, six getters
			// and six setters, one of each for every Sprite member below.
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 6, 6);
			
			
			
			
			
			// Each Lua name maps to one getter callback, so reading obj.English from Lua runs
			// _g_get_English with obj at stack index 1.
			Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "English", _g_get_English);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "Ben", _g_get_Ben);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "Guj", _g_get_Guj);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "Hin", _g_get_Hin);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "Mar", _g_get_Mar);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "Tel", _g_get_Tel);
            
			// Setters reuse the same six names, so an assignment such as obj.Tel = sprite reaches
			// the matching _s_set_ callback with the sprite at index 2.
			Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "English", _s_set_English);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "Ben", _s_set_Ben);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "Guj", _s_set_Guj);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "Hin", _s_set_Hin);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "Mar", _s_set_Mar);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "Tel", _s_set_Tel);
            
			// No custom indexers, base type or array accessors are supplied for this type.
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // The class side carries only the constructor, which makes UISpriteLanguage callable
		    // from Lua, and reserves no static getters or setters.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
            
			
			
			Utils.EndClassRegister(type, L, translator);
        }
        
		/// <summary>
		/// MonoPInvokeCallback lets native Lua code call this static method back under AOT
		/// compilation such as IL2CPP.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    // Exactly one value on the stack is the only accepted form. With any other count
			    // the try block ends without returning and the method reports invalid arguments.
			    if(LuaAPI.lua_gettop(L) == 1)
                {
                    UISpriteLanguage __cl_gen_ret = new UISpriteLanguage();
                    translator.Push(L, __cl_gen_ret);
				    return 1;
                }
                
            }
            catch(System.Exception e)
            {
				// The exception's ToString, with its type, message and stack trace, becomes the
				// Lua error text.
				return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            // Reached only when the stack count did not match the no-argument form.
            return LuaAPI.luaL_error(L, "invalid arguments to UISpriteLanguage constructor!");
            
        }
        
        
        
        
        
        
		/// <summary>
		/// Reads English from the instance at index 1 and pushes it through the translator. The
		/// return value 1 tells Lua that one result was pushed. The five getters below follow the
		/// same steps for their own member.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_English(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    // FastGetCSObj fetches the C# object behind the Lua value at index 1, which is the
			    // table-access target such as obj in obj.English.
			    UISpriteLanguage gen_to_be_invoked = (UISpriteLanguage)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.English);
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }
        
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_Ben(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    UISpriteLanguage gen_to_be_invoked = (UISpriteLanguage)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.Ben);
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }
        
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_Guj(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    UISpriteLanguage gen_to_be_invoked = (UISpriteLanguage)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.Guj);
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }
        
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_Hin(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    UISpriteLanguage gen_to_be_invoked = (UISpriteLanguage)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.Hin);
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }
        
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_Mar(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    UISpriteLanguage gen_to_be_invoked = (UISpriteLanguage)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.Mar);
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }
        
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_Tel(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    UISpriteLanguage gen_to_be_invoked = (UISpriteLanguage)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.Tel);
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// Setters take the target from index 1 and the new value from index 2, which GetObject
        /// converts to UnityEngine.Sprite. They return 0 because nothing is pushed back to Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_English(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    UISpriteLanguage gen_to_be_invoked = (UISpriteLanguage)translator.FastGetCSObj(L, 1);
                // A thrown conversion or cast error skips the assignment, so English keeps its old
                // value and Lua gets an error.
                gen_to_be_invoked.English = (UnityEngine.Sprite)translator.GetObject(L, 2, typeof(UnityEngine.Sprite));
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_Ben(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    UISpriteLanguage gen_to_be_invoked = (UISpriteLanguage)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.Ben = (UnityEngine.Sprite)translator.GetObject(L, 2, typeof(UnityEngine.Sprite));
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_Guj(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    UISpriteLanguage gen_to_be_invoked = (UISpriteLanguage)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.Guj = (UnityEngine.Sprite)translator.GetObject(L, 2, typeof(UnityEngine.Sprite));
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_Hin(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    UISpriteLanguage gen_to_be_invoked = (UISpriteLanguage)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.Hin = (UnityEngine.Sprite)translator.GetObject(L, 2, typeof(UnityEngine.Sprite));
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_Mar(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    UISpriteLanguage gen_to_be_invoked = (UISpriteLanguage)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.Mar = (UnityEngine.Sprite)translator.GetObject(L, 2, typeof(UnityEngine.Sprite));
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_Tel(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    UISpriteLanguage gen_to_be_invoked = (UISpriteLanguage)translator.FastGetCSObj(L, 1);
                // Same steps as the other setters, writing Tel.
                gen_to_be_invoked.Tel = (UnityEngine.Sprite)translator.GetObject(L, 2, typeof(UnityEngine.Sprite));
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
        
		
		
		
		
    }
}

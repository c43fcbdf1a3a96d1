/*
 * Binds UIText to Lua through XLua. On the instance side it exposes SetText, SetTextTable,
 * ConvertText, FallBackText, GetPreferredWidth and the text property. On the class side it exposes
 * a constructor, the static SetLanguageKey and GetLanguageStr, the SwithLanguageEvent event and
 * the static LanguageType, mFontHelp, ActiveLanguageSwith and ConvertDic. __Register must run
 * against a Lua state first; afterwards each callback finds that state's translator, reads its
 * arguments by stack position, calls UIText and pushes any result. Instance callbacks find the
 * UIText at index 1, while static ones start their arguments at index 1.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using System.Collections.Generic;


namespace XLua.CSObjectWrap
{
    public class UITextWrap 
    {
		/// <summary>
		/// Registration runs in two phases, an object phase for members reached through a UIText
		/// instance and a class phase for the constructor and statics. Callbacks registered between
		/// a Begin/End pair go into that phase's tables.
		/// </summary>
		public static void __Register(RealStatePtr L)
		{
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(UIText);
			// The counts size the instance tables for no metamethods, five methods, one getter and
			// one setter.
			Utils.BeginObjectRegister(type, L, translator, 0, 5, 1, 1);
			
			// Lua calls these with colon syntax, such as t:SetText(...), so the UIText arrives at
			// stack index 1 and the real arguments start at 2.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetText", _m_SetText);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetTextTable", _m_SetTextTable);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ConvertText", _m_ConvertText);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "FallBackText", _m_FallBackText);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetPreferredWidth", _m_GetPreferredWidth);
			
			
			
			// text is the only instance property, and its getter and setter share that name.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "text", _g_get_text);
            
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "text", _s_set_text);
            
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // Passing __CreateInstance makes the class callable from Lua as a constructor, and the
		    // counts size the class tables for the static entries below.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 4, 4, 4);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "SetLanguageKey", _m_SetLanguageKey_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetLanguageStr", _m_GetLanguageStr_xlua_st_);
			// The event is registered as a class function because Lua subscribes by calling it
			// with an operator string and a function; see _e_SwithLanguageEvent.
			Utils.RegisterFunc(L, Utils.CLS_IDX, "SwithLanguageEvent", _e_SwithLanguageEvent);
			
			
            
			// Reading or writing UIText.LanguageType from Lua runs these static getters and
			// setters, with no instance on the stack.
			Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "LanguageType", _g_get_LanguageType);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "mFontHelp", _g_get_mFontHelp);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "ActiveLanguageSwith", _g_get_ActiveLanguageSwith);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "ConvertDic", _g_get_ConvertDic);
            
			Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "LanguageType", _s_set_LanguageType);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "mFontHelp", _s_set_mFontHelp);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "ActiveLanguageSwith", _s_set_ActiveLanguageSwith);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "ConvertDic", _s_set_ConvertDic);
            
			Utils.EndClassRegister(type, L, translator);
        }
        
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    // Exactly one value on the stack is the only accepted form. Any other count falls
			    // out of the try block to the invalid-arguments error.
			    if(LuaAPI.lua_gettop(L) == 1)
                {
                    UIText __cl_gen_ret = new UIText();
                    translator.Push(L, __cl_gen_ret);
				    return 1;
                }
                
            }
            catch(System.Exception e)
            {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to UIText constructor!");
            
        }
        
        
        
        
        
        
		/// <summary>
		/// Calls FallBackText on the instance at index 1 and ignores any further Lua arguments. It
		/// returns 0 because nothing is pushed.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_FallBackText(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    UIText gen_to_be_invoked = (UIText)translator.FastGetCSObj(L, 1);
            
                
                    gen_to_be_invoked.FallBackText(  );
                    
                    
                    return 0;
                
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            
        }
        
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetPreferredWidth(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    UIText gen_to_be_invoked = (UIText)translator.FastGetCSObj(L, 1);
            
            
            
			    // The count includes the instance, so t:GetPreferredWidth(30) gives 2 and
			    // t:GetPreferredWidth() gives 1.
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                // The height overload is chosen only for a real Lua number. A string such as "30"
                // has type LUA_TSTRING, skips both branches and ends in the invalid-arguments
                // error.
                if(gen_param_count == 2&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2))) 
                {
                    // lua_tonumber yields a double, narrowed here to float, so 30 becomes 30f.
                    float height = (float)LuaAPI.lua_tonumber(L, 2);
                    
                        var gen_ret = gen_to_be_invoked.GetPreferredWidth( height );
                        // The width goes back as a Lua number, and returning 1 tells Lua that one
                        // result is on the stack.
                        LuaAPI.lua_pushnumber(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                if(gen_param_count == 1) 
                {
                    
                        var gen_ret = gen_to_be_invoked.GetPreferredWidth(  );
                        LuaAPI.lua_pushnumber(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            
            // Reached for any other count, such as t:GetPreferredWidth(1, 2), whose count is 3.
            return LuaAPI.luaL_error(L, "invalid arguments to UIText.GetPreferredWidth!");
        }
        
        
        /// <summary>
        /// A static call has no instance on the stack, so the key comes from index 1 and no
        /// translator lookup is needed.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetLanguageKey_xlua_st_(RealStatePtr L)
        {
		    try {
            
			    string _key = LuaAPI.lua_tostring(L, 1);
                
                
                
                    UIText.SetLanguageKey( _key );
                    
                    
                    
                    return 0;
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetText(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    UIText gen_to_be_invoked = (UIText)translator.FastGetCSObj(L, 1);
            
            
			    // The format string sits at index 2, right after the instance.
			    string v = LuaAPI.lua_tostring(L, 2);
			    // GetParams gathers every value from index 3 to the top into a string array. So
			    // t:SetText(f, a, b) passes an array of length 2 and t:SetText(f) passes one of
			    // length 0.
			    string[] args = translator.GetParams<string>(L, 3);
                
                    gen_to_be_invoked.SetText( v, args );
                    
                    
                    return 0;
                
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetTextTable(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    UIText gen_to_be_invoked = (UIText)translator.FastGetCSObj(L, 1);
            
            
			    string text = LuaAPI.lua_tostring(L, 2);
			    // The third argument reaches UIText as a LuaTable reference to the Lua table
			    // itself.
			    LuaTable valueArgs = (LuaTable)translator.GetObject(L, 3, typeof(LuaTable));
                
                    gen_to_be_invoked.SetTextTable( text, valueArgs );
                    
                    
                    return 0;
                
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            
        }
        
        /// <summary>
        /// A static lookup: type and name come from indices 1 and 2, and the returned string is
        /// pushed as the single result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetLanguageStr_xlua_st_(RealStatePtr L)
        {
		    try {
            
			    string type = LuaAPI.lua_tostring(L, 1);
			    string name = LuaAPI.lua_tostring(L, 2);
                
                
                    var gen_ret = UIText.GetLanguageStr( type, name );
                    LuaAPI.lua_pushstring(L, gen_ret);
                    
                    
                    
                    return 1;
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ConvertText(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    UIText gen_to_be_invoked = (UIText)translator.FastGetCSObj(L, 1);
            
            
			    string strin = LuaAPI.lua_tostring(L, 2);
                
                        // The converted string is pushed back as a Lua string, and returning 1
                        // tells Lua that one result is on the stack.
                        var gen_ret = gen_to_be_invoked.ConvertText( strin );
                        LuaAPI.lua_pushstring(L, gen_ret);
                    
                    
                    
                    return 1;
                
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            
        }
        
		/// <summary>
		/// Lua subscribes with UIText.SwithLanguageEvent("+", fn) and unsubscribes with "-" and the
		/// same fn, so the stack holds the operator at 1 and the function at 2.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _e_SwithLanguageEvent(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                    // The delegate is fetched before the operator is checked. So a missing or
                    // non-function second argument reports "#2 need System.Action!" whatever the
                    // first argument is.
                    System.Action gen_delegate = translator.GetDelegate<System.Action>(L, 2);
                    if (gen_delegate == null) 
                    {
                        return LuaAPI.luaL_error(L, "#2 need System.Action!");
                    }
                
                // Any operator other than "+" or "-", or a count other than 2, falls through to
                // the invalid-arguments error.
                if (gen_param_count == 2 && LuaAPI.xlua_is_eq_str(L, 1, "+") )
                {
                    UIText.SwithLanguageEvent += gen_delegate;
                    return 0;
                }
                
                if (gen_param_count == 2 && LuaAPI.xlua_is_eq_str(L, 1, "-") )
                {
                    // As with any C# event, removing a delegate that is not subscribed leaves the
                    // event unchanged.
                    UIText.SwithLanguageEvent -= gen_delegate;
                    return 0;
                }
                
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to UIText.SwithLanguageEvent!");
        }
        
        
        /// <summary>
        /// Static getters need no instance and push one result. LanguageType and
        /// ActiveLanguageSwith map straight to a Lua string and boolean, while mFontHelp and
        /// ConvertDic go through the translator as C# objects.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_LanguageType(RealStatePtr L)
        {
		    try {
            
			    LuaAPI.lua_pushstring(L, UIText.LanguageType);
			} catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_mFontHelp(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    translator.Push(L, UIText.mFontHelp);
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_ActiveLanguageSwith(RealStatePtr L)
        {
		    try {
            
			    LuaAPI.lua_pushboolean(L, UIText.ActiveLanguageSwith);
			} catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_ConvertDic(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    // The dictionary is pushed as a C# object, so Lua works with the same static
			    // instance that UIText holds rather than with a Lua table.
			    translator.Push(L, UIText.ConvertDic);
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_text(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    UIText gen_to_be_invoked = (UIText)translator.FastGetCSObj(L, 1);
                // text is pushed as a Lua string, the single result.
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.text);
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }
        
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_LanguageType(RealStatePtr L)
        {
		    try {
                // Static setters find the new value at index 1, because no instance sits below it.
                UIText.LanguageType = LuaAPI.lua_tostring(L, 1);
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_mFontHelp(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UIText.mFontHelp = (ValviRia.Game.FontHelp)translator.GetObject(L, 1, typeof(ValviRia.Game.FontHelp));
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_ActiveLanguageSwith(RealStatePtr L)
        {
		    try {
                // lua_toboolean follows Lua truthiness. Only nil and false give false, so 0 or an
                // empty string switch it on.
                UIText.ActiveLanguageSwith = LuaAPI.lua_toboolean(L, 1);
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_ConvertDic(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // GetObject converts the Lua value at index 1 to the nested dictionary type before
                // it replaces the static ConvertDic shared by all UIText code.
                UIText.ConvertDic = (System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>>)translator.GetObject(L, 1, typeof(System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>>));
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_text(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    UIText gen_to_be_invoked = (UIText)translator.FastGetCSObj(L, 1);
                // This is an instance setter, so the UIText is at index 1 and the new text at
                // index 2.
                gen_to_be_invoked.text = LuaAPI.lua_tostring(L, 2);
            } catch(System.Exception e) {
				return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
        
		
		
		
		
    }
}

/*
 * Exposes System.IFormatProvider to Lua. __Register finds the translator for the Lua state, adds
 * GetFormat to the object method table, and registers a class table whose creator only raises a
 * Lua error. Lua calls reach _m_GetFormat, which reads the receiver and a Type off the Lua stack,
 * calls GetFormat, and pushes the result back.
 */
using System;
using XLua;


namespace XLua.CSObjectWrap
{
    public class SystemIFormatProviderWrap 	
	{
        private static XLua.LuaDLL.lua_CSFunction cachedFunctionFirst;
        private static XLua.LuaDLL.lua_CSFunction cachedFunctionSecond;
		
		public SystemIFormatProviderWrap() 
		{
		}
		
		public static void __Register(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			System.Type type = typeof(System.IFormatProvider);
			Utils.BeginObjectRegister(type, L, translator, 0, 1, 0, 0, -1);
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetFormat", _m_GetFormat);
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
            Utils.EndClassRegister(type, L, translator);
		}
		
		
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
            // An interface has no instance to build, so a constructor call from Lua fails here
            // with a Lua error.
            return XLua.LuaDLL.Lua.luaL_error(L, "System.IFormatProvider does not have a constructor!");
        }
        
		
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetFormat(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// Index 1 holds the receiver, as when Lua calls obj:GetFormat(t).
				System.IFormatProvider gen_to_be_invoked = (System.IFormatProvider)translator.FastGetCSObj(L, 1);
				
				System.Type formatType = (System.Type)translator.GetObject(L, 2, typeof(System.Type));
				object gen_ret = gen_to_be_invoked.GetFormat( formatType );
				
				translator.PushAny(L, gen_ret);
				
				// Tells Lua that one value, the pushed result, is returned.
				return 1;
			}
			catch(System.Exception gen_e) 
            {
                // Any C# exception is raised in Lua as an error carrying the exception text.
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
		
    }
}

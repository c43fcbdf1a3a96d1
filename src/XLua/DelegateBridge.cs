using System;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
public class DelegateBridge : DelegateBridgeBase
{
    internal static DelegateBridge[] DelegateBridgeList = new DelegateBridge[0];
    
    public static bool Gen_Flag = false;

    static DelegateBridge()
    {
        Gen_Flag = true;
    }

    public DelegateBridge(int reference, LuaEnv luaenv)
        : base(reference, luaenv)
    {
    }
    
		public void __Gen_Delegate_Imp0()
		{
			System.IntPtr L = luaEnv.rawL;
#if THREAD_SAFE || HOTFIX_ENABLE
			lock (luaEnv.luaEnvLock)
			{
#endif
				int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            
				PCall(L, 0, 0, errFunc);
				LuaAPI.lua_settop(L, errFunc - 1);
			
#if THREAD_SAFE || HOTFIX_ENABLE
			}
#endif
		}
		
		public double __Gen_Delegate_Imp1(double p0,double p1)
		{
			System.IntPtr L = luaEnv.rawL;
			
#if THREAD_SAFE || HOTFIX_ENABLE
			lock (luaEnv.luaEnvLock)
			{
#endif
				int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            
				LuaAPI.lua_pushnumber(L, p0);
				
				LuaAPI.lua_pushnumber(L, p1);
				
				PCall(L, 2, 1, errFunc);
				double __gen_ret = LuaAPI.lua_tonumber(L, errFunc + 1);
				
				LuaAPI.lua_settop(L, errFunc - 1);
				return __gen_ret;
			
#if THREAD_SAFE || HOTFIX_ENABLE
			}
#endif
		}
		
		public void __Gen_Delegate_Imp2(string p0)
		{
			System.IntPtr L = luaEnv.rawL;
#if THREAD_SAFE || HOTFIX_ENABLE
			lock (luaEnv.luaEnvLock)
			{
#endif
				int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            
				LuaAPI.lua_pushstring(L, p0);
				
				PCall(L, 1, 0, errFunc);
				LuaAPI.lua_settop(L, errFunc - 1);
			
#if THREAD_SAFE || HOTFIX_ENABLE
			}
#endif
		}
		
		public void __Gen_Delegate_Imp3(double p0)
		{
			System.IntPtr L = luaEnv.rawL;
#if THREAD_SAFE || HOTFIX_ENABLE
			lock (luaEnv.luaEnvLock)
			{
#endif
				int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            
				LuaAPI.lua_pushnumber(L, p0);
				
				PCall(L, 1, 0, errFunc);
				LuaAPI.lua_settop(L, errFunc - 1);
			
#if THREAD_SAFE || HOTFIX_ENABLE
			}
#endif
		}
		
		public void __Gen_Delegate_Imp4(UnityEngine.GameObject p0)
		{
			System.IntPtr L = luaEnv.rawL;
#if THREAD_SAFE || HOTFIX_ENABLE
			lock (luaEnv.luaEnvLock)
			{
#endif
				int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            
				ObjectTranslator translator = luaEnv.translator;
				translator.Push(L, p0);
				
				PCall(L, 1, 0, errFunc);
				LuaAPI.lua_settop(L, errFunc - 1);
			
#if THREAD_SAFE || HOTFIX_ENABLE
			}
#endif
		}
		
		public void __Gen_Delegate_Imp5(LuaComponent p0)
		{
			System.IntPtr L = luaEnv.rawL;
#if THREAD_SAFE || HOTFIX_ENABLE
			lock (luaEnv.luaEnvLock)
			{
#endif
				int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            
				ObjectTranslator translator = luaEnv.translator;
				translator.Push(L, p0);
				
				PCall(L, 1, 0, errFunc);
				LuaAPI.lua_settop(L, errFunc - 1);
			
#if THREAD_SAFE || HOTFIX_ENABLE
			}
#endif
		}
		
		public void __Gen_Delegate_Imp6(object[] p0)
		{
			System.IntPtr L = luaEnv.rawL;
#if THREAD_SAFE || HOTFIX_ENABLE
			lock (luaEnv.luaEnvLock)
			{
#endif
				int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            
				ObjectTranslator translator = luaEnv.translator;
				if (p0 != null)
				{
					for (int __gen_i = 0; __gen_i < p0.Length; __gen_i++)
					{
						translator.PushAny(L, p0[__gen_i]);
					}
				}
				
				PCall(L, p0 == null ? 0 : p0.Length, 0, errFunc);
				LuaAPI.lua_settop(L, errFunc - 1);
			
#if THREAD_SAFE || HOTFIX_ENABLE
			}
#endif
		}
		
		public void __Gen_Delegate_Imp7(object p0)
		{
			System.IntPtr L = luaEnv.rawL;
#if THREAD_SAFE || HOTFIX_ENABLE
			lock (luaEnv.luaEnvLock)
			{
#endif
				int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            
				ObjectTranslator translator = luaEnv.translator;
				translator.PushAny(L, p0);
				
				PCall(L, 1, 0, errFunc);
				LuaAPI.lua_settop(L, errFunc - 1);
			
#if THREAD_SAFE || HOTFIX_ENABLE
			}
#endif
		}
		
		public void __Gen_Delegate_Imp8(NetCallBackMessage p0)
		{
			System.IntPtr L = luaEnv.rawL;
#if THREAD_SAFE || HOTFIX_ENABLE
			lock (luaEnv.luaEnvLock)
			{
#endif
				int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            
				ObjectTranslator translator = luaEnv.translator;
				translator.Push(L, p0);
				
				PCall(L, 1, 0, errFunc);
				LuaAPI.lua_settop(L, errFunc - 1);
			
#if THREAD_SAFE || HOTFIX_ENABLE
			}
#endif
		}
		
		public void __Gen_Delegate_Imp9(float p0)
		{
			System.IntPtr L = luaEnv.rawL;
#if THREAD_SAFE || HOTFIX_ENABLE
			lock (luaEnv.luaEnvLock)
			{
#endif
				int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            
				LuaAPI.lua_pushnumber(L, p0);
				
				PCall(L, 1, 0, errFunc);
				LuaAPI.lua_settop(L, errFunc - 1);
			
#if THREAD_SAFE || HOTFIX_ENABLE
			}
#endif
		}
		
		public void __Gen_Delegate_Imp10(int p0)
		{
			System.IntPtr L = luaEnv.rawL;
#if THREAD_SAFE || HOTFIX_ENABLE
			lock (luaEnv.luaEnvLock)
			{
#endif
				int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            
				LuaAPI.xlua_pushinteger(L, p0);
				
				PCall(L, 1, 0, errFunc);
				LuaAPI.lua_settop(L, errFunc - 1);
			
#if THREAD_SAFE || HOTFIX_ENABLE
			}
#endif
		}
		
		public void __Gen_Delegate_Imp11(UnityEngine.GameObject p0,UnityEngine.Vector2 p1)
		{
			System.IntPtr L = luaEnv.rawL;
#if THREAD_SAFE || HOTFIX_ENABLE
			lock (luaEnv.luaEnvLock)
			{
#endif
				int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            
				ObjectTranslator translator = luaEnv.translator;
				translator.Push(L, p0);
				
				translator.PushUnityEngineVector2(L, p1);
				
				PCall(L, 2, 0, errFunc);
				LuaAPI.lua_settop(L, errFunc - 1);
			
#if THREAD_SAFE || HOTFIX_ENABLE
			}
#endif
		}
		
		public void __Gen_Delegate_Imp12(UI_Control_ScrollFlow_Item p0)
		{
			System.IntPtr L = luaEnv.rawL;
#if THREAD_SAFE || HOTFIX_ENABLE
			lock (luaEnv.luaEnvLock)
			{
#endif
				int errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            
				ObjectTranslator translator = luaEnv.translator;
				translator.Push(L, p0);
				
				PCall(L, 1, 0, errFunc);
				LuaAPI.lua_settop(L, errFunc - 1);
			
#if THREAD_SAFE || HOTFIX_ENABLE
			}
#endif
		}
		
	public override Delegate GetDelegateByType(Type type)
	{
		if (type == typeof(CompleteDelegate))
		{
			return new CompleteDelegate(__Gen_Delegate_Imp0);
		}
		
		if (type == typeof(ValviRia.Game.GamePause.PauseDelegate))
		{
			return new ValviRia.Game.GamePause.PauseDelegate(__Gen_Delegate_Imp0);
		}
		
		if (type == typeof(CallByMainThird.CallBackFun))
		{
			return new CallByMainThird.CallBackFun(__Gen_Delegate_Imp0);
		}
		
		if (type == typeof(System.Action))
		{
			return new System.Action(__Gen_Delegate_Imp0);
		}
		
		if (type == typeof(UnityEngine.Events.UnityAction))
		{
			return new UnityEngine.Events.UnityAction(__Gen_Delegate_Imp0);
		}
		
		if (type == typeof(ValviRia.Game.VoidLuaCallDelegate))
		{
			return new ValviRia.Game.VoidLuaCallDelegate(__Gen_Delegate_Imp0);
		}
		
		if (type == typeof(TweenCallbackDelegate))
		{
			return new TweenCallbackDelegate(__Gen_Delegate_Imp0);
		}
		
		if (type == typeof(Func<double,double, double>))
		{
			return new Func<double,double, double>(__Gen_Delegate_Imp1);
		}
		
		if (type == typeof(Action<string>))
		{
			return new Action<string>(__Gen_Delegate_Imp2);
		}
		
		if (type == typeof(Action<double>))
		{
			return new Action<double>(__Gen_Delegate_Imp3);
		}
		
		if (type == typeof(ValviRia.Game.GoLuaCallDelegate))
		{
			return new ValviRia.Game.GoLuaCallDelegate(__Gen_Delegate_Imp4);
		}
		
		if (type == typeof(EventTriggerListener.VoidDelegate))
		{
			return new EventTriggerListener.VoidDelegate(__Gen_Delegate_Imp4);
		}
		
		if (type == typeof(PassEventTriggerListener.VoidDelegate))
		{
			return new PassEventTriggerListener.VoidDelegate(__Gen_Delegate_Imp4);
		}
		
		if (type == typeof(LuaCallByGoDelegate))
		{
			return new LuaCallByGoDelegate(__Gen_Delegate_Imp5);
		}
		
		if (type == typeof(LuaCallWithParamObj))
		{
			return new LuaCallWithParamObj(__Gen_Delegate_Imp6);
		}
		
		if (type == typeof(TimerBehaviour.TimerDelegate))
		{
			return new TimerBehaviour.TimerDelegate(__Gen_Delegate_Imp7);
		}
		
		if (type == typeof(Service.NetMessageDelegate))
		{
			return new Service.NetMessageDelegate(__Gen_Delegate_Imp8);
		}
		
		if (type == typeof(TweenFloat.SetFloatCallBackDelegate))
		{
			return new TweenFloat.SetFloatCallBackDelegate(__Gen_Delegate_Imp9);
		}
		
		if (type == typeof(OnDrag.VoidDelegate))
		{
			return new OnDrag.VoidDelegate(__Gen_Delegate_Imp10);
		}
		
		if (type == typeof(EventTriggerListener.DragDelegate))
		{
			return new EventTriggerListener.DragDelegate(__Gen_Delegate_Imp11);
		}
		
		if (type == typeof(CallLuaWithScrollFlowItem))
		{
			return new CallLuaWithScrollFlowItem(__Gen_Delegate_Imp12);
		}
		
		return null;
	}

    public void PCall(IntPtr L, int nArgs, int nResults, int errFunc)
    {
        if (LuaDLL.Lua.lua_pcall(L, nArgs, nResults, errFunc) != 0)
            luaEnv.ThrowExceptionFromError(errFunc - 1);
    }
}

}

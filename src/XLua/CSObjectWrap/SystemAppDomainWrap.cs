/*
 * Lets Lua scripts running under xLua use System.AppDomain. __Register fills the type's Lua-side
 * tables with C# callbacks for instance methods, events, property getters, static methods and
 * static properties. At call time each callback reads its arguments from the Lua stack, calls the
 * matching AppDomain member and pushes any result back. Most callbacks first look up the
 * ObjectTranslator tied to the Lua state and use it to convert values both ways. Overloads are
 * chosen by argument count and Lua type, trying branches in order, and C# exceptions raised inside
 * a callback are caught and turned into Lua errors.
 */
using XLua;
using System;

namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    /// <summary>
    /// Holds only static callbacks, __Register and an empty constructor. The class keeps no fields,
    /// so every callback takes all its context from the Lua state pointer it receives.
    /// </summary>
    public class SystemAppDomainWrap 
    {
        
        public SystemAppDomainWrap() {}
        /// <summary>
        /// Builds the Lua bindings for one Lua state. The order matters: each RegisterFunc call
        /// sits between a Begin/End pair and uses a negative stack index, which only means
        /// something while that pair's tables are on the Lua stack. Moving a call outside its pair,
        /// or out of its place in the sequence, would write into the wrong slot. Below, 32 entries
        /// are registered at index -3 and 18 at index -2 before the instance side is closed.
        /// </summary>
        public static void __Register(System.IntPtr L)
        {
// The translator found for L is passed to both Begin/End pairs. The callbacks later look it up
// again on each call.
ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

            System.Type type = typeof(System.AppDomain);
            // Starts the instance-side registration. Every RegisterFunc call up to
            // EndObjectRegister targets the tables this call prepared.
            Utils.BeginObjectRegister(type, L, translator, 0, 32, 18, 0, -1);

            
            // Instance methods go into the -3 slot. Their callbacks read the domain from stack
            // index 1, so scripts call them with colon syntax, for example domain:GetData("key").
            // The script's own arguments then start at index 2.
            Utils.RegisterFunc(L, -3, "CreateComInstanceFrom", _m_CreateComInstanceFrom);
            Utils.RegisterFunc(L, -3, "CreateInstance", _m_CreateInstance);
            Utils.RegisterFunc(L, -3, "CreateInstanceAndUnwrap", _m_CreateInstanceAndUnwrap);
            Utils.RegisterFunc(L, -3, "CreateInstanceFrom", _m_CreateInstanceFrom);
            Utils.RegisterFunc(L, -3, "CreateInstanceFromAndUnwrap", _m_CreateInstanceFromAndUnwrap);
            Utils.RegisterFunc(L, -3, "DefineDynamicAssembly", _m_DefineDynamicAssembly);
            Utils.RegisterFunc(L, -3, "DoCallBack", _m_DoCallBack);
            Utils.RegisterFunc(L, -3, "ExecuteAssembly", _m_ExecuteAssembly);
            Utils.RegisterFunc(L, -3, "GetAssemblies", _m_GetAssemblies);
            Utils.RegisterFunc(L, -3, "GetData", _m_GetData);
            Utils.RegisterFunc(L, -3, "GetType", _m_GetType);
            Utils.RegisterFunc(L, -3, "InitializeLifetimeService", _m_InitializeLifetimeService);
            Utils.RegisterFunc(L, -3, "Load", _m_Load);
            Utils.RegisterFunc(L, -3, "SetPrincipalPolicy", _m_SetPrincipalPolicy);
            Utils.RegisterFunc(L, -3, "SetThreadPrincipal", _m_SetThreadPrincipal);
            Utils.RegisterFunc(L, -3, "IsFinalizingForUnload", _m_IsFinalizingForUnload);
            Utils.RegisterFunc(L, -3, "SetData", _m_SetData);
            Utils.RegisterFunc(L, -3, "ToString", _m_ToString);
            Utils.RegisterFunc(L, -3, "ApplyPolicy", _m_ApplyPolicy);
            Utils.RegisterFunc(L, -3, "ExecuteAssemblyByName", _m_ExecuteAssemblyByName);
            Utils.RegisterFunc(L, -3, "IsDefaultAppDomain", _m_IsDefaultAppDomain);
            Utils.RegisterFunc(L, -3, "ReflectionOnlyGetAssemblies", _m_ReflectionOnlyGetAssemblies);
            Utils.RegisterFunc(L, -3, "IsCompatibilitySwitchSet", _m_IsCompatibilitySwitchSet);
            
			
			// Events are registered in the same -3 slot as the methods. A script therefore uses an
			// event like a method that takes an operator string and a handler:
			// domain:AssemblyLoad("+", f) subscribes and domain:AssemblyLoad("-", f) unsubscribes.
			Utils.RegisterFunc(L, -3, "AssemblyLoad", _e_AssemblyLoad);
			Utils.RegisterFunc(L, -3, "AssemblyResolve", _e_AssemblyResolve);
			Utils.RegisterFunc(L, -3, "DomainUnload", _e_DomainUnload);
			Utils.RegisterFunc(L, -3, "ProcessExit", _e_ProcessExit);
			Utils.RegisterFunc(L, -3, "ResourceResolve", _e_ResourceResolve);
			Utils.RegisterFunc(L, -3, "TypeResolve", _e_TypeResolve);
			Utils.RegisterFunc(L, -3, "UnhandledException", _e_UnhandledException);
            Utils.RegisterFunc(L, -3, "FirstChanceException", _e_FirstChanceException);
            Utils.RegisterFunc(L, -3, "ReflectionOnlyAssemblyResolve", _e_ReflectionOnlyAssemblyResolve);
            
			// Instance property getters go into the -2 slot. No instance property is registered
			// with a setter, so these values can only be read from Lua.
			Utils.RegisterFunc(L, -2, "SetupInformation", _g_get_SetupInformation);
            Utils.RegisterFunc(L, -2, "ApplicationTrust", _g_get_ApplicationTrust);
            Utils.RegisterFunc(L, -2, "BaseDirectory", _g_get_BaseDirectory);
            Utils.RegisterFunc(L, -2, "RelativeSearchPath", _g_get_RelativeSearchPath);
            Utils.RegisterFunc(L, -2, "DynamicDirectory", _g_get_DynamicDirectory);
            Utils.RegisterFunc(L, -2, "ShadowCopyFiles", _g_get_ShadowCopyFiles);
            Utils.RegisterFunc(L, -2, "FriendlyName", _g_get_FriendlyName);
            Utils.RegisterFunc(L, -2, "Evidence", _g_get_Evidence);
            Utils.RegisterFunc(L, -2, "PermissionSet", _g_get_PermissionSet);
            Utils.RegisterFunc(L, -2, "IsHomogenous", _g_get_IsHomogenous);
            Utils.RegisterFunc(L, -2, "IsFullyTrusted", _g_get_IsFullyTrusted);
            Utils.RegisterFunc(L, -2, "DomainManager", _g_get_DomainManager);
            Utils.RegisterFunc(L, -2, "ActivationContext", _g_get_ActivationContext);
            Utils.RegisterFunc(L, -2, "ApplicationIdentity", _g_get_ApplicationIdentity);
            Utils.RegisterFunc(L, -2, "Id", _g_get_Id);
            // The survived-memory, allocated-memory and processor-time values here are read from
            // the domain the script holds. The process-wide survived size is static, so it is
            // registered on the class side instead.
            Utils.RegisterFunc(L, -2, "MonitoringSurvivedMemorySize", _g_get_MonitoringSurvivedMemorySize);
            Utils.RegisterFunc(L, -2, "MonitoringTotalAllocatedMemorySize", _g_get_MonitoringTotalAllocatedMemorySize);
            Utils.RegisterFunc(L, -2, "MonitoringTotalProcessorTime", _g_get_MonitoringTotalProcessorTime);
            
			
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

            // Starts the class-side registration and supplies __CreateInstance as the constructor
            // callback. As a result, a script that tries to construct the type directly gets a Lua
            // error.
            Utils.BeginClassRegister(type, L, __CreateInstance, 3, 3, 1);
            // Static methods go into the -4 slot. They have no self argument, so the first value a
            // script passes sits at stack index 1.
            Utils.RegisterFunc(L, -4, "CreateDomain", _m_CreateDomain_xlua_st_);
            Utils.RegisterFunc(L, -4, "Unload", _m_Unload_xlua_st_);
            
            
            // Static getters. CurrentDomain gives scripts a domain to call the instance members on
            // without creating one, because the type has no constructor reachable from Lua.
            Utils.RegisterFunc(L, -2, "CurrentDomain", _g_get_CurrentDomain);
            Utils.RegisterFunc(L, -2, "MonitoringIsEnabled", _g_get_MonitoringIsEnabled);
            Utils.RegisterFunc(L, -2, "MonitoringSurvivedProcessMemorySize", _g_get_MonitoringSurvivedProcessMemorySize);
            
            // MonitoringIsEnabled is the only member registered in the -1 setter slot. It is
            // therefore the only AppDomain property a script can assign through these bindings.
            Utils.RegisterFunc(L, -1, "MonitoringIsEnabled", _s_set_MonitoringIsEnabled);
            
			Utils.EndClassRegister(type, L, translator);
        }
        
        /// <summary>
        /// The attribute marks the method as a native Lua C function, so ahead-of-time compiled
        /// platforms can call it through a function pointer. Every callback in this class carries
        /// the same attribute.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
            // Always raises a Lua error, whatever the arguments. AppDomain instances have to come
            // from CurrentDomain, CreateDomain, or another member that returns one.
            return XLua.LuaDLL.Lua.luaL_error(L, "System.AppDomain does not have a constructor!");
        }
        
        
        
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_CreateComInstanceFrom(System.IntPtr L)
        {
            // The whole body runs inside try, so any C# exception becomes a Lua error instead of
            // escaping into native code. That includes a failed cast of the self argument.
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Slot 1 holds the domain the method was called on. If the script passed some other C#
            // object there, the cast throws InvalidCastException, which the catch reports.
            System.AppDomain obj = (System.AppDomain)translator.FastGetCSObj(L, 1);
            
            // lua_gettop counts self too. The two-string overload therefore needs 3 values and the
            // hash overload needs 5, and any other count goes to the invalid-arguments error.
            int _argc = XLua.LuaDLL.Lua.lua_gettop(L);
            // Each string parameter accepts nil or a Lua string only. A Lua number fails the
            // LUA_TSTRING test, so passing 42 instead of "42" skips this branch and ends in the
            // invalid-arguments error.
            if(_argc == 3 && (XLua.LuaDLL.Lua.lua_isnil(L, 2) || XLua.LuaDLL.Lua.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& (XLua.LuaDLL.Lua.lua_isnil(L, 3) || XLua.LuaDLL.Lua.lua_type(L, 3) == LuaTypes.LUA_TSTRING)) 
            {
                string _assemblyFile = XLua.LuaDLL.Lua.lua_tostring(L, 2);
                string _typeName = XLua.LuaDLL.Lua.lua_tostring(L, 3);
                
                    System.Runtime.Remoting.ObjectHandle gen_ret = obj.CreateComInstanceFrom( _assemblyFile, _typeName );
                // The ObjectHandle result is a C# reference, so it goes through the translator's
                // Push. The instance created by the call stays inside that handle.
                translator.Push(L, gen_ret);
                
                
                    
                    // One value was pushed, so returning 1 tells Lua how many results this call
                    // produced.
                    return 1;
                
                
            }
            // The hash overload adds the hash bytes at slot 4, which may be a string or nil. Slot
            // 5 must be convertible to the AssemblyHashAlgorithm enum, or this branch is not
            // entered.
            if(_argc == 5 && (XLua.LuaDLL.Lua.lua_isnil(L, 2) || XLua.LuaDLL.Lua.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& (XLua.LuaDLL.Lua.lua_isnil(L, 3) || XLua.LuaDLL.Lua.lua_type(L, 3) == LuaTypes.LUA_TSTRING)&& (XLua.LuaDLL.Lua.lua_isnil(L, 4) || XLua.LuaDLL.Lua.lua_type(L, 4) == LuaTypes.LUA_TSTRING)&& translator.Assignable<System.Configuration.Assemblies.AssemblyHashAlgorithm>(L, 5)) 
            {
                string _assemblyFile = XLua.LuaDLL.Lua.lua_tostring(L, 2);
                string _typeName = XLua.LuaDLL.Lua.lua_tostring(L, 3);
                // The hash value is taken from the bytes of the Lua string at slot 4, so a binary
                // hash can be passed as a Lua string.
                byte[] _hashValue = XLua.LuaDLL.Lua.lua_tobytes(L, 4);
                // Enums are read through translator.Get with an out parameter. The Assignable test
                // in the condition has already accepted slot 5.
                System.Configuration.Assemblies.AssemblyHashAlgorithm _hashAlgorithm;        translator.Get(L, 5, out _hashAlgorithm);
                
                    System.Runtime.Remoting.ObjectHandle gen_ret = obj.CreateComInstanceFrom( _assemblyFile, _typeName, _hashValue, _hashAlgorithm );
                translator.Push(L, gen_ret);
                
                
                    
                    return 1;
                
                
            }
            
            // Reached when no branch matched the count and types. luaL_error raises a Lua error,
            // so this return exists only to satisfy the int signature.
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to System.AppDomain.CreateComInstanceFrom!");
            
            } catch(System.Exception e) {
			    // String concatenation calls Exception.ToString, so the Lua error text carries the
			    // exception type, message and stack trace.
			    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_CreateInstance(System.IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.AppDomain obj = (System.AppDomain)translator.FastGetCSObj(L, 1);
            
            // Three overloads are told apart by count first: 3 for assembly and type, 4 adding
            // constructor arguments, and 9 for the full binding form. Any other count falls to the
            // error at the end.
            int _argc = XLua.LuaDLL.Lua.lua_gettop(L);
            if(_argc == 3 && (XLua.LuaDLL.Lua.lua_isnil(L, 2) || XLua.LuaDLL.Lua.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& (XLua.LuaDLL.Lua.lua_isnil(L, 3) || XLua.LuaDLL.Lua.lua_type(L, 3) == LuaTypes.LUA_TSTRING)) 
            {
                string _assemblyName = XLua.LuaDLL.Lua.lua_tostring(L, 2);
                string _typeName = XLua.LuaDLL.Lua.lua_tostring(L, 3);
                
                    System.Runtime.Remoting.ObjectHandle gen_ret = obj.CreateInstance( _assemblyName, _typeName );
                translator.Push(L, gen_ret);
                
                
                    
                    return 1;
                
                
            }
            if(_argc == 4 && (XLua.LuaDLL.Lua.lua_isnil(L, 2) || XLua.LuaDLL.Lua.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& (XLua.LuaDLL.Lua.lua_isnil(L, 3) || XLua.LuaDLL.Lua.lua_type(L, 3) == LuaTypes.LUA_TSTRING)&& translator.Assignable<object[]>(L, 4)) 
            {
                string _assemblyName = XLua.LuaDLL.Lua.lua_tostring(L, 2);
                string _typeName = XLua.LuaDLL.Lua.lua_tostring(L, 3);
                // The translator converts the value at slot 4 to object[], after
                // Assignable<object[]> has accepted it.
                object[] _args = (object[])translator.GetObject(L, 4, typeof(object[]));
                
                    System.Runtime.Remoting.ObjectHandle gen_ret = obj.CreateInstance( _assemblyName, _typeName, _args );
                translator.Push(L, gen_ret);
                
                
                    
                    return 1;
                
                
            }
            // The 9-argument form needs a real Lua boolean at slot 4. A nil or a number for
            // ignoreCase rejects the whole branch, so lua_toboolean below only ever sees true or
            // false.
            if(_argc == 9 && (XLua.LuaDLL.Lua.lua_isnil(L, 2) || XLua.LuaDLL.Lua.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& (XLua.LuaDLL.Lua.lua_isnil(L, 3) || XLua.LuaDLL.Lua.lua_type(L, 3) == LuaTypes.LUA_TSTRING)&& XLua.LuaDLL.Lua.lua_type(L, 4) == LuaTypes.LUA_TBOOLEAN&& translator.Assignable<System.Reflection.BindingFlags>(L, 5)&& translator.Assignable<System.Reflection.Binder>(L, 6)&& translator.Assignable<object[]>(L, 7)&& translator.Assignable<System.Globalization.CultureInfo>(L, 8)&& translator.Assignable<object[]>(L, 9)) 
            {
                string _assemblyName = XLua.LuaDLL.Lua.lua_tostring(L, 2);
                string _typeName = XLua.LuaDLL.Lua.lua_tostring(L, 3);
                bool _ignoreCase = XLua.LuaDLL.Lua.lua_toboolean(L, 4);
                // Binding flags are read from a single slot as one enum value. Combined flags must
                // therefore arrive already merged into that one value.
                System.Reflection.BindingFlags _bindingAttr;        translator.Get(L, 5, out _bindingAttr);
                // Binder, culture and activation attributes are fetched with GetObject by their
                // declared types. Each was vetted by its Assignable test before any conversion
                // runs.
                System.Reflection.Binder _binder = (System.Reflection.Binder)translator.GetObject(L, 6, typeof(System.Reflection.Binder));
                object[] _args = (object[])translator.GetObject(L, 7, typeof(object[]));
                System.Globalization.CultureInfo _culture = (System.Globalization.CultureInfo)translator.GetObject(L, 8, typeof(System.Globalization.CultureInfo));
                object[] _activationAttributes = (object[])translator.GetObject(L, 9, typeof(object[]));
                
                    System.Runtime.Remoting.ObjectHandle gen_ret = obj.CreateInstance( _assemblyName, _typeName, _ignoreCase, _bindingAttr, _binder, _args, _culture, _activationAttributes );
                translator.Push(L, gen_ret);
                
                
                    
                    return 1;
                
                
            }
            
            // Reached for counts other than 3, 4 or 9, or when a matching count carried values of
            // the wrong kind.
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to System.AppDomain.CreateInstance!");
            
            } catch(System.Exception e) {
			    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_CreateInstanceAndUnwrap(System.IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.AppDomain obj = (System.AppDomain)translator.FastGetCSObj(L, 1);
            
            int _argc = XLua.LuaDLL.Lua.lua_gettop(L);
            if(_argc == 3 && (XLua.LuaDLL.Lua.lua_isnil(L, 2) || XLua.LuaDLL.Lua.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& (XLua.LuaDLL.Lua.lua_isnil(L, 3) || XLua.LuaDLL.Lua.lua_type(L, 3) == LuaTypes.LUA_TSTRING)) 
            {
                string _assemblyName = XLua.LuaDLL.Lua.lua_tostring(L, 2);
                string _typeName = XLua.LuaDLL.Lua.lua_tostring(L, 3);
                
                    // Unlike CreateInstance, this returns the created object itself, typed only as
                    // object, instead of a handle.
                    object gen_ret = obj.CreateInstanceAndUnwrap( _assemblyName, _typeName );
                // PushAny is used because the static type is object. The translator picks the Lua
                // form from the value's run-time type.
                translator.PushAny(L, gen_ret);
                
                
                    
                    return 1;
                
                
            }
            // The 4-argument form passes constructor arguments at slot 4. They must convert to
            // object[], just as in CreateInstance.
            if(_argc == 4 && (XLua.LuaDLL.Lua.lua_isnil(L, 2) || XLua.LuaDLL.Lua.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& (XLua.LuaDLL.Lua.lua_isnil(L, 3) || XLua.LuaDLL.Lua.lua_type(L, 3) == LuaTypes.LUA_TSTRING)&& translator.Assignable<object[]>(L, 4)) 
            {
                string _assemblyName = XLua.LuaDLL.Lua.lua_tostring(L, 2);
                string _typeName = XLua.LuaDLL.Lua.lua_tostring(L, 3);
                object[] _args = (object[])translator.GetObject(L, 4, typeof(object[]));
                
                    object gen_ret = obj.CreateInstanceAndUnwrap( _assemblyName, _typeName, _args );
                translator.PushAny(L, gen_ret);
                
                
                    
                    return 1;
                
                
            }
            // Same nine-slot layout as CreateInstance: strings at 2 and 3, a boolean at 4, then
            // flags, binder, arguments, culture and activation attributes at slots 5 through 9.
            if(_argc == 9 && (XLua.LuaDLL.Lua.lua_isnil(L, 2) || XLua.LuaDLL.Lua.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& (XLua.LuaDLL.Lua.lua_isnil(L, 3) || XLua.LuaDLL.Lua.lua_type(L, 3) == LuaTypes.LUA_TSTRING)&& XLua.LuaDLL.Lua.lua_type(L, 4) == LuaTypes.LUA_TBOOLEAN&& translator.Assignable<System.Reflection.BindingFlags>(L, 5)&& translator.Assignable<System.Reflection.Binder>(L, 6)&& translator.Assignable<object[]>(L, 7)&& translator.Assignable<System.Globalization.CultureInfo>(L, 8)&& translator.Assignable<object[]>(L, 9)) 
            {
                string _assemblyName = XLua.LuaDLL.Lua.lua_tostring(L, 2);
                string _typeName = XLua.LuaDLL.Lua.lua_tostring(L, 3);
                bool _ignoreCase = XLua.LuaDLL.Lua.lua_toboolean(L, 4);
                System.Reflection.BindingFlags _bindingAttr;        translator.Get(L, 5, out _bindingAttr);
                System.Reflection.Binder _binder = (System.Reflection.Binder)translator.GetObject(L, 6, typeof(System.Reflection.Binder));
                object[] _args = (object[])translator.GetObject(L, 7, typeof(object[]));
                System.Globalization.CultureInfo _culture = (System.Globalization.CultureInfo)translator.GetObject(L, 8, typeof(System.Globalization.CultureInfo));
                object[] _activationAttributes = (object[])translator.GetObject(L, 9, typeof(object[]));
                
                    object gen_ret = obj.CreateInstanceAndUnwrap( _assemblyName, _typeName, _ignoreCase, _bindingAttr, _binder, _args, _culture, _activationAttributes );
                translator.PushAny(L, gen_ret);
                
                
                    
                    return 1;
                
                
            }
            
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to System.AppDomain.CreateInstanceAndUnwrap!");
            
            } catch(System.Exception e) {
			    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_CreateInstanceFrom(System.IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.AppDomain obj = (System.AppDomain)translator.FastGetCSObj(L, 1);
            
            int _argc = XLua.LuaDLL.Lua.lua_gettop(L);
            // Takes a file path at slot 2 instead of an assembly name. The 3-, 4- and 9-argument
            // shapes mirror CreateInstance, except that the 4-argument form carries activation
            // attributes rather than constructor arguments.
            if(_argc == 3 && (XLua.LuaDLL.Lua.lua_isnil(L, 2) || XLua.LuaDLL.Lua.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& (XLua.LuaDLL.Lua.lua_isnil(L, 3) || XLua.LuaDLL.Lua.lua_type(L, 3) == LuaTypes.LUA_TSTRING)) 
            {
                string _assemblyFile = XLua.LuaDLL.Lua.lua_tostring(L, 2);
                string _typeName = XLua.LuaDLL.Lua.lua_tostring(L, 3);
                
                    System.Runtime.Remoting.ObjectHandle gen_ret = obj.CreateInstanceFrom( _assemblyFile, _typeName );
                translator.Push(L, gen_ret);
                
                
                    
                    return 1;
                
                
            }
            if(_argc == 4 && (XLua.LuaDLL.Lua.lua_isnil(L, 2) || XLua.LuaDLL.Lua.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& (XLua.LuaDLL.Lua.lua_isnil(L, 3) || XLua.LuaDLL.Lua.lua_type(L, 3) == LuaTypes.LUA_TSTRING)&& translator.Assignable<object[]>(L, 4)) 
            {
                string _assemblyFile = XLua.LuaDLL.Lua.lua_tostring(L, 2);
                string _typeName = XLua.LuaDLL.Lua.lua_tostring(L, 3);
                // In this 4-argument form, the object[] at slot 4 is used as activation
                // attributes, not constructor arguments.
                object[] _activationAttributes = (object[])translator.GetObject(L, 4, typeof(object[]));
                
                    System.Runtime.Remoting.ObjectHandle gen_ret = obj.CreateInstanceFrom( _assemblyFile, _typeName, _activationAttributes );
                translator.Push(L, gen_ret);
                
                
                    
                    return 1;
                
                
            }
            if(_argc == 9 && (XLua.LuaDLL.Lua.lua_isnil(L, 2) || XLua.LuaDLL.Lua.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& (XLua.LuaDLL.Lua.lua_isnil(L, 3) || XLua.LuaDLL.Lua.lua_type(L, 3) == LuaTypes.LUA_TSTRING)&& XLua.LuaDLL.Lua.lua_type(L, 4) == LuaTypes.LUA_TBOOLEAN&& translator.Assignable<System.Reflection.BindingFlags>(L, 5)&& translator.Assignable<System.Reflection.Binder>(L, 6)&& translator.Assignable<object[]>(L, 7)&& translator.Assignable<System.Globalization.CultureInfo>(L, 8)&& translator.Assignable<object[]>(L, 9)) 
            {
                string _assemblyFile = XLua.LuaDLL.Lua.lua_tostring(L, 2);
                string _typeName = XLua.LuaDLL.Lua.lua_tostring(L, 3);
                bool _ignoreCase = XLua.LuaDLL.Lua.lua_toboolean(L, 4);
                System.Reflection.BindingFlags _bindingAttr;        translator.Get(L, 5, out _bindingAttr);
                System.Reflection.Binder _binder = (System.Reflection.Binder)translator.GetObject(L, 6, typeof(System.Reflection.Binder));
                object[] _args = (object[])translator.GetObject(L, 7, typeof(object[]));
                System.Globalization.CultureInfo _culture = (System.Globalization.CultureInfo)translator.GetObject(L, 8, typeof(System.Globalization.CultureInfo));
                object[] _activationAttributes = (object[])translator.GetObject(L, 9, typeof(object[]));
                
                    // The result is an ObjectHandle, pushed with Push like the other
                    // handle-returning calls.
                    System.Runtime.Remoting.ObjectHandle gen_ret = obj.CreateInstanceFrom( _assemblyFile, _typeName, _ignoreCase, _bindingAttr, _binder, _args, _culture, _activationAttributes );
                translator.Push(L, gen_ret);
                
                
                    
                    return 1;
                
                
            }
            
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to System.AppDomain.CreateInstanceFrom!");
            
            } catch(System.Exception e) {
			    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_CreateInstanceFromAndUnwrap(System.IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.AppDomain obj = (System.AppDomain)translator.FastGetCSObj(L, 1);
            
            int _argc = XLua.LuaDLL.Lua.lua_gettop(L);
            // Dispatch mirrors CreateInstanceFrom. Only the result handling differs: the method
            // returns the object itself, which is then pushed with PushAny.
            if(_argc == 3 && (XLua.LuaDLL.Lua.lua_isnil(L, 2) || XLua.LuaDLL.Lua.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& (XLua.LuaDLL.Lua.lua_isnil(L, 3) || XLua.LuaDLL.Lua.lua_type(L, 3) == LuaTypes.LUA_TSTRING)) 
            {
                string _assemblyFile = XLua.LuaDLL.Lua.lua_tostring(L, 2);
                string _typeName = XLua.LuaDLL.Lua.lua_tostring(L, 3);
                
                    object gen_ret = obj.CreateInstanceFromAndUnwrap( _assemblyFile, _typeName );
                translator.PushAny(L, gen_ret);
                
                
                    
                    return 1;
                
                
            }
            if(_argc == 4 && (XLua.LuaDLL.Lua.lua_isnil(L, 2) || XLua.LuaDLL.Lua.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& (XLua.LuaDLL.Lua.lua_isnil(L, 3) || XLua.LuaDLL.Lua.lua_type(L, 3) == LuaTypes.LUA_TSTRING)&& translator.Assignable<object[]>(L, 4)) 
            {
                string _assemblyFile = XLua.LuaDLL.Lua.lua_tostring(L, 2);
                string _typeName = XLua.LuaDLL.Lua.lua_tostring(L, 3);
                object[] _activationAttributes = (object[])translator.GetObject(L, 4, typeof(object[]));
                
                    object gen_ret = obj.CreateInstanceFromAndUnwrap( _assemblyFile, _typeName, _activationAttributes );
                translator.PushAny(L, gen_ret);
                
                
                    
                    return 1;
                
                
            }
            if(_argc == 9 && (XLua.LuaDLL.Lua.lua_isnil(L, 2) || XLua.LuaDLL.Lua.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& (XLua.LuaDLL.Lua.lua_isnil(L, 3) || XLua.LuaDLL.Lua.lua_type(L, 3) == LuaTypes.LUA_TSTRING)&& XLua.LuaDLL.Lua.lua_type(L, 4) == LuaTypes.LUA_TBOOLEAN&& translator.Assignable<System.Reflection.BindingFlags>(L, 5)&& translator.Assignable<System.Reflection.Binder>(L, 6)&& translator.Assignable<object[]>(L, 7)&& translator.Assignable<System.Globalization.CultureInfo>(L, 8)&& translator.Assignable<object[]>(L, 9)) 
            {
                string _assemblyFile = XLua.LuaDLL.Lua.lua_tostring(L, 2);
                string _typeName = XLua.LuaDLL.Lua.lua_tostring(L, 3);
                bool _ignoreCase = XLua.LuaDLL.Lua.lua_toboolean(L, 4);
                // _bindingFlags plays the same role as _bindingAttr in the sibling methods; only
                // the local name differs.
                System.Reflection.BindingFlags _bindingFlags;        translator.Get(L, 5, out _bindingFlags);
                System.Reflection.Binder _binder = (System.Reflection.Binder)translator.GetObject(L, 6, typeof(System.Reflection.Binder));
                object[] _args = (object[])translator.GetObject(L, 7, typeof(object[]));
                System.Globalization.CultureInfo _culture = (System.Globalization.CultureInfo)translator.GetObject(L, 8, typeof(System.Globalization.CultureInfo));
                object[] _activationAttributes = (object[])translator.GetObject(L, 9, typeof(object[]));
                
                    object gen_ret = obj.CreateInstanceFromAndUnwrap( _assemblyFile, _typeName, _ignoreCase, _bindingFlags, _binder, _args, _culture, _activationAttributes );
                // The unwrapped object goes through PushAny, so its Lua form depends on its
                // run-time type.
                translator.PushAny(L, gen_ret);
                
                
                    
                    return 1;
                
                
            }
            
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to System.AppDomain.CreateInstanceFromAndUnwrap!");
            
            } catch(System.Exception e) {
			    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_DefineDynamicAssembly(System.IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.AppDomain obj = (System.AppDomain)translator.FastGetCSObj(L, 1);
            
            // Five overloads, with counts 3, 4, 4, 5 and 6. The two 4-argument forms differ only
            // in what slot 4 holds, so their order decides which one a call reaches.
            int _argc = XLua.LuaDLL.Lua.lua_gettop(L);
            // Every overload first requires an AssemblyName at slot 2 and a value convertible to
            // AssemblyBuilderAccess at slot 3 before anything is read.
            if(_argc == 3 && translator.Assignable<System.Reflection.AssemblyName>(L, 2)&& translator.Assignable<System.Reflection.Emit.AssemblyBuilderAccess>(L, 3)) 
            {
                System.Reflection.AssemblyName _name = (System.Reflection.AssemblyName)translator.GetObject(L, 2, typeof(System.Reflection.AssemblyName));
                System.Reflection.Emit.AssemblyBuilderAccess _access;        translator.Get(L, 3, out _access);
                
                    System.Reflection.Emit.AssemblyBuilder gen_ret = obj.DefineDynamicAssembly( _name, _access );
                translator.Push(L, gen_ret);
                
                
                    
                    return 1;
                
                
            }
            // A string or nil at slot 4 selects the directory overload. Because this branch is
            // tried first, domain:DefineDynamicAssembly(name, access, nil) calls it with a null
            // directory rather than the attribute-list overload.
            if(_argc == 4 && translator.Assignable<System.Reflection.AssemblyName>(L, 2)&& translator.Assignable<System.Reflection.Emit.AssemblyBuilderAccess>(L, 3)&& (XLua.LuaDLL.Lua.lua_isnil(L, 4) || XLua.LuaDLL.Lua.lua_type(L, 4) == LuaTypes.LUA_TSTRING)) 
            {
                System.Reflection.AssemblyName _name = (System.Reflection.AssemblyName)translator.GetObject(L, 2, typeof(System.Reflection.AssemblyName));
                System.Reflection.Emit.AssemblyBuilderAccess _access;        translator.Get(L, 3, out _access);
                string _dir = XLua.LuaDLL.Lua.lua_tostring(L, 4);
                
                    System.Reflection.Emit.AssemblyBuilder gen_ret = obj.DefineDynamicAssembly( _name, _access, _dir );
                translator.Push(L, gen_ret);
                
                
                    
                    return 1;
                
                
            }
            // A 4-argument call reaches this branch only if slot 4 is neither nil nor a string and
            // converts to a sequence of CustomAttributeBuilder.
            if(_argc == 4 && translator.Assignable<System.Reflection.AssemblyName>(L, 2)&& translator.Assignable<System.Reflection.Emit.AssemblyBuilderAccess>(L, 3)&& translator.Assignable<System.Collections.Generic.IEnumerable<System.Reflection.Emit.CustomAttributeBuilder>>(L, 4)) 
            {
                System.Reflection.AssemblyName _name = (System.Reflection.AssemblyName)translator.GetObject(L, 2, typeof(System.Reflection.AssemblyName));
                System.Reflection.Emit.AssemblyBuilderAccess _access;        translator.Get(L, 3, out _access);
                System.Collections.Generic.IEnumerable<System.Reflection.Emit.CustomAttributeBuilder> _assemblyAttributes = (System.Collections.Generic.IEnumerable<System.Reflection.Emit.CustomAttributeBuilder>)translator.GetObject(L, 4, typeof(System.Collections.Generic.IEnumerable<System.Reflection.Emit.CustomAttributeBuilder>));
                
                    System.Reflection.Emit.AssemblyBuilder gen_ret = obj.DefineDynamicAssembly( _name, _access, _assemblyAttributes );
                translator.Push(L, gen_ret);
                
                
                    
                    return 1;
                
                
            }
            // SecurityContextSource at slot 5 is an enum, read through Get once its Assignable
            // test passes.
            if(_argc == 5 && translator.Assignable<System.Reflection.AssemblyName>(L, 2)&& translator.Assignable<System.Reflection.Emit.AssemblyBuilderAccess>(L, 3)&& translator.Assignable<System.Collections.Generic.IEnumerable<System.Reflection.Emit.CustomAttributeBuilder>>(L, 4)&& translator.Assignable<System.Security.SecurityContextSource>(L, 5)) 
            {
                System.Reflection.AssemblyName _name = (System.Reflection.AssemblyName)translator.GetObject(L, 2, typeof(System.Reflection.AssemblyName));
                System.Reflection.Emit.AssemblyBuilderAccess _access;        translator.Get(L, 3, out _access);
                System.Collections.Generic.IEnumerable<System.Reflection.Emit.CustomAttributeBuilder> _assemblyAttributes = (System.Collections.Generic.IEnumerable<System.Reflection.Emit.CustomAttributeBuilder>)translator.GetObject(L, 4, typeof(System.Collections.Generic.IEnumerable<System.Reflection.Emit.CustomAttributeBuilder>));
                System.Security.SecurityContextSource _securityContextSource;        translator.Get(L, 5, out _securityContextSource);
                
                    System.Reflection.Emit.AssemblyBuilder gen_ret = obj.DefineDynamicAssembly( _name, _access, _assemblyAttributes, _securityContextSource );
                translator.Push(L, gen_ret);
                
                
                    
                    return 1;
                
                
            }
            // The 6-argument form mixes kinds: a directory string or nil at 4, a real boolean at
            // 5, and the attribute sequence at 6.
            if(_argc == 6 && translator.Assignable<System.Reflection.AssemblyName>(L, 2)&& translator.Assignable<System.Reflection.Emit.AssemblyBuilderAccess>(L, 3)&& (XLua.LuaDLL.Lua.lua_isnil(L, 4) || XLua.LuaDLL.Lua.lua_type(L, 4) == LuaTypes.LUA_TSTRING)&& XLua.LuaDLL.Lua.lua_type(L, 5) == LuaTypes.LUA_TBOOLEAN&& translator.Assignable<System.Collections.Generic.IEnumerable<System.Reflection.Emit.CustomAttributeBuilder>>(L, 6)) 
            {
                System.Reflection.AssemblyName _name = (System.Reflection.AssemblyName)translator.GetObject(L, 2, typeof(System.Reflection.AssemblyName));
                System.Reflection.Emit.AssemblyBuilderAccess _access;        translator.Get(L, 3, out _access);
                string _dir = XLua.LuaDLL.Lua.lua_tostring(L, 4);
                bool _isSynchronized = XLua.LuaDLL.Lua.lua_toboolean(L, 5);
                System.Collections.Generic.IEnumerable<System.Reflection.Emit.CustomAttributeBuilder> _assemblyAttributes = (System.Collections.Generic.IEnumerable<System.Reflection.Emit.CustomAttributeBuilder>)translator.GetObject(L, 6, typeof(System.Collections.Generic.IEnumerable<System.Reflection.Emit.CustomAttributeBuilder>));
                
                    System.Reflection.Emit.AssemblyBuilder gen_ret = obj.DefineDynamicAssembly( _name, _access, _dir, _isSynchronized, _assemblyAttributes );
                translator.Push(L, gen_ret);
                
                
                    
                    return 1;
                
                
            }
            
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to System.AppDomain.DefineDynamicAssembly!");
            
            } catch(System.Exception e) {
			    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_DoCallBack(System.IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.AppDomain obj = (System.AppDomain)translator.FastGetCSObj(L, 1);
                // The translator turns the value at slot 2 into a CrossAppDomainDelegate. No count
                // or type test is made first, and values beyond slot 2 are never read.
                System.CrossAppDomainDelegate _theDelegate = translator.GetDelegate<System.CrossAppDomainDelegate>(L, 2);
                
                	obj.DoCallBack( _theDelegate );
                
                
                
                // Returns 0 because DoCallBack is void and leaves nothing on the stack for Lua.
                return 0;
                
            } catch(System.Exception e) {
			    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ExecuteAssembly(System.IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.AppDomain obj = (System.AppDomain)translator.FastGetCSObj(L, 1);
            
            // Counts 2, 3 and 5 select the path-only, path-with-arguments and hashed overloads. A
            // 4-argument call matches none of them.
            int _argc = XLua.LuaDLL.Lua.lua_gettop(L);
            if(_argc == 2 && (XLua.LuaDLL.Lua.lua_isnil(L, 2) || XLua.LuaDLL.Lua.lua_type(L, 2) == LuaTypes.LUA_TSTRING)) 
            {
                string _assemblyFile = XLua.LuaDLL.Lua.lua_tostring(L, 2);
                
                    int gen_ret = obj.ExecuteAssembly( _assemblyFile );
                // The int the executed assembly returns is pushed with xlua_pushinteger, so the
                // script receives a Lua integer.
                XLua.LuaDLL.Lua.xlua_pushinteger(L, gen_ret);
                
                
                    
                    return 1;
                
                
            }
            if(_argc == 3 && (XLua.LuaDLL.Lua.lua_isnil(L, 2) || XLua.LuaDLL.Lua.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& translator.Assignable<string[]>(L, 3)) 
            {
                string _assemblyFile = XLua.LuaDLL.Lua.lua_tostring(L, 2);
                // The string array comes from slot 3 through the translator, after
                // Assignable<string[]> has accepted it.
                string[] _args = (string[])translator.GetObject(L, 3, typeof(string[]));
                
                    int gen_ret = obj.ExecuteAssembly( _assemblyFile, _args );
                XLua.LuaDLL.Lua.xlua_pushinteger(L, gen_ret);
                
                
                    
                    return 1;
                
                
            }
            if(_argc == 5 && (XLua.LuaDLL.Lua.lua_isnil(L, 2) || XLua.LuaDLL.Lua.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& translator.Assignable<string[]>(L, 3)&& (XLua.LuaDLL.Lua.lua_isnil(L, 4) || XLua.LuaDLL.Lua.lua_type(L, 4) == LuaTypes.LUA_TSTRING)&& translator.Assignable<System.Configuration.Assemblies.AssemblyHashAlgorithm>(L, 5)) 
            {
                string _assemblyFile = XLua.LuaDLL.Lua.lua_tostring(L, 2);
                string[] _args = (string[])translator.GetObject(L, 3, typeof(string[]));
                // As in CreateComInstanceFrom, the hash bytes at slot 4 come from a Lua string,
                // and the algorithm at 5 is an enum.
                byte[] _hashValue = XLua.LuaDLL.Lua.lua_tobytes(L, 4);
                System.Configuration.Assemblies.AssemblyHashAlgorithm _hashAlgorithm;        translator.Get(L, 5, out _hashAlgorithm);
                
                    int gen_ret = obj.ExecuteAssembly( _assemblyFile, _args, _hashValue, _hashAlgorithm );
                XLua.LuaDLL.Lua.xlua_pushinteger(L, gen_ret);
                
                
                    
                    return 1;
                
                
            }
            
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to System.AppDomain.ExecuteAssembly!");
            
            } catch(System.Exception e) {
			    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetAssemblies(System.IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.AppDomain obj = (System.AppDomain)translator.FastGetCSObj(L, 1);
            
            
                
                    // Takes no arguments beyond self. Any extra values on the stack are ignored.
                    System.Reflection.Assembly[] gen_ret = obj.GetAssemblies(  );
                // The whole Assembly array is pushed as a single result.
                translator.Push(L, gen_ret);
                
                
                
                    
                    return 1;
                
            
        } catch(System.Exception e) {
			    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
        }
        }
        
        
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetData(System.IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.AppDomain obj = (System.AppDomain)translator.FastGetCSObj(L, 1);
                // Slot 2 is read with no type test. lua_tostring yields text for both Lua strings
                // and numbers, so domain:GetData(1) looks up the key "1".
                string _name = XLua.LuaDLL.Lua.lua_tostring(L, 2);
                
                    object gen_ret = obj.GetData( _name );
                // GetData returns object, so PushAny chooses the Lua form at run time. A name that
                // was never set gives null from GetData.
                translator.PushAny(L, gen_ret);
                    
                
                
                
                return 1;
            } catch(System.Exception e) {
			    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetType(System.IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.AppDomain obj = (System.AppDomain)translator.FastGetCSObj(L, 1);
            
            
                
                    // Calls GetType on the domain object itself, so the result is that object's
                    // run-time type. No type is looked up by name here.
                    System.Type gen_ret = obj.GetType(  );
                translator.Push(L, gen_ret);
                
                
                
                    
                    return 1;
                
            
        } catch(System.Exception e) {
			    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
        }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_InitializeLifetimeService(System.IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.AppDomain obj = (System.AppDomain)translator.FastGetCSObj(L, 1);
            
            
                
                    // The cast to MarshalByRefObject only selects the base-class method for the
                    // call. InitializeLifetimeService is virtual there, so an override on the
                    // domain's own type still runs.
                    object gen_ret = ((System.MarshalByRefObject)obj).InitializeLifetimeService(  );
                translator.PushAny(L, gen_ret);
                
                
                
                    
                    return 1;
                
            
        } catch(System.Exception e) {
			    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
        }
        }
        
        
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Load(System.IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.AppDomain obj = (System.AppDomain)translator.FastGetCSObj(L, 1);
            
            // Overloads are tried in order: an AssemblyName at slot 2, then a string or nil at
            // slot 2, then two strings taken as raw image and symbol bytes.
            int _argc = XLua.LuaDLL.Lua.lua_gettop(L);
            // An AssemblyName object at slot 2 takes priority. Any other value there falls through
            // to the string tests below.
            if(_argc == 2 && translator.Assignable<System.Reflection.AssemblyName>(L, 2)) 
            {
                System.Reflection.AssemblyName _assemblyRef = (System.Reflection.AssemblyName)translator.GetObject(L, 2, typeof(System.Reflection.AssemblyName));
                
                    System.Reflection.Assembly gen_ret = obj.Load( _assemblyRef );
                translator.Push(L, gen_ret);
                
                
                    
                    return 1;
                
                
            }
            if(_argc == 2 && (XLua.LuaDLL.Lua.lua_isnil(L, 2) || XLua.LuaDLL.Lua.lua_type(L, 2) == LuaTypes.LUA_TSTRING)) 
            {
                // A string at slot 2 is passed on as the assembly's display name. A nil also
                // passes the test above.
                string _assemblyString = XLua.LuaDLL.Lua.lua_tostring(L, 2);
                
                    System.Reflection.Assembly gen_ret = obj.Load( _assemblyString );
                translator.Push(L, gen_ret);
                
                
                    
                    return 1;
                
                
            }
            if(_argc == 2 && (XLua.LuaDLL.Lua.lua_isnil(L, 2) || XLua.LuaDLL.Lua.lua_type(L, 2) == LuaTypes.LUA_TSTRING)) 
            {
                byte[] _rawAssembly = XLua.LuaDLL.Lua.lua_tobytes(L, 2);
                
                    System.Reflection.Assembly gen_ret = obj.Load( _rawAssembly );
                translator.Push(L, gen_ret);
                
                
                    
                    return 1;
                
                
            }
            // Three arguments mean raw image bytes at slot 2 and symbol-store bytes at slot 3.
            // Both are read from Lua strings, and nil is accepted in either slot.
            if(_argc == 3 && (XLua.LuaDLL.Lua.lua_isnil(L, 2) || XLua.LuaDLL.Lua.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& (XLua.LuaDLL.Lua.lua_isnil(L, 3) || XLua.LuaDLL.Lua.lua_type(L, 3) == LuaTypes.LUA_TSTRING)) 
            {
                byte[] _rawAssembly = XLua.LuaDLL.Lua.lua_tobytes(L, 2);
                byte[] _rawSymbolStore = XLua.LuaDLL.Lua.lua_tobytes(L, 3);
                
                    System.Reflection.Assembly gen_ret = obj.Load( _rawAssembly, _rawSymbolStore );
                translator.Push(L, gen_ret);
                
                
                    
                    return 1;
                
                
            }
            
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to System.AppDomain.Load!");
            
            } catch(System.Exception e) {
			    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        
        
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetPrincipalPolicy(System.IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.AppDomain obj = (System.AppDomain)translator.FastGetCSObj(L, 1);
                // No count or type test is made. The enum at slot 2 is read directly with Get, and
                // any exception from that conversion or from the call becomes a Lua error through
                // the catch.
                System.Security.Principal.PrincipalPolicy _policy;        translator.Get(L, 2, out _policy);
                
                	obj.SetPrincipalPolicy( _policy );
                
                
                
                return 0;
                
            } catch(System.Exception e) {
			    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetThreadPrincipal(System.IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.AppDomain obj = (System.AppDomain)translator.FastGetCSObj(L, 1);
                // IPrincipal is an interface, so GetObject is asked for that type and the result
                // is cast. An object whose type does not implement it fails the cast and ends in
                // the catch.
                System.Security.Principal.IPrincipal _principal = (System.Security.Principal.IPrincipal)translator.GetObject(L, 2, typeof(System.Security.Principal.IPrincipal));
                
                	obj.SetThreadPrincipal( _principal );
                
                
                
                return 0;
                
            } catch(System.Exception e) {
			    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        
        
        
        
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_CreateDomain_xlua_st_(System.IntPtr L)
        {
            try {
            
                // Static method: there is no self slot, so the friendly name is at stack index 1
                // and the count covers only the script's own arguments.
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            // Branches are tried in the order 1, 2, 3, 5, four-or-more, 7. In every one, the
            // friendly name at slot 1 must be a string or nil.
            int _argc = XLua.LuaDLL.Lua.lua_gettop(L);
            if(_argc == 1 && (XLua.LuaDLL.Lua.lua_isnil(L, 1) || XLua.LuaDLL.Lua.lua_type(L, 1) == LuaTypes.LUA_TSTRING)) 
            {
                string _friendlyName = XLua.LuaDLL.Lua.lua_tostring(L, 1);
                
                    System.AppDomain gen_ret = System.AppDomain.CreateDomain( _friendlyName );
                translator.Push(L, gen_ret);
                    
                
                
                
                return 1;
            }
            if(_argc == 2 && (XLua.LuaDLL.Lua.lua_isnil(L, 1) || XLua.LuaDLL.Lua.lua_type(L, 1) == LuaTypes.LUA_TSTRING)) 
            {
                string _friendlyName = XLua.LuaDLL.Lua.lua_tostring(L, 1);
                System.Security.Policy.Evidence _securityInfo;
                // The Evidence test is nested inside the count test. A two-argument call whose
                // second value is not Evidence falls through the later branches, none of which
                // takes 2 arguments, and ends in the error.
                if(translator.Assignable<System.Security.Policy.Evidence>(L, 2)) 
                {
                    _securityInfo = (System.Security.Policy.Evidence)translator.GetObject(L, 2, typeof(System.Security.Policy.Evidence));
                    
                        System.AppDomain gen_ret = System.AppDomain.CreateDomain( _friendlyName, _securityInfo );
                    translator.Push(L, gen_ret);
                        
                    
                    
                    
                    
                    
                    return 1;
                }
            }
            if(_argc == 3 && (XLua.LuaDLL.Lua.lua_isnil(L, 1) || XLua.LuaDLL.Lua.lua_type(L, 1) == LuaTypes.LUA_TSTRING)) 
            {
                string _friendlyName = XLua.LuaDLL.Lua.lua_tostring(L, 1);
                System.Security.Policy.Evidence _securityInfo;
                System.AppDomainSetup _info;
                // Three arguments need Evidence at 2 and an AppDomainSetup at 3. Otherwise no
                // later branch fits, because they all need 4, 5 or 7 values.
                if(translator.Assignable<System.Security.Policy.Evidence>(L, 2)&& translator.Assignable<System.AppDomainSetup>(L, 3)) 
                {
                    _securityInfo = (System.Security.Policy.Evidence)translator.GetObject(L, 2, typeof(System.Security.Policy.Evidence));
                    _info = (System.AppDomainSetup)translator.GetObject(L, 3, typeof(System.AppDomainSetup));
                    
                        System.AppDomain gen_ret = System.AppDomain.CreateDomain( _friendlyName, _securityInfo, _info );
                    translator.Push(L, gen_ret);
                        
                    
                    
                    
                    
                    
                    return 1;
                }
            }
            if(_argc == 5 && (XLua.LuaDLL.Lua.lua_isnil(L, 1) || XLua.LuaDLL.Lua.lua_type(L, 1) == LuaTypes.LUA_TSTRING)) 
            {
                string _friendlyName = XLua.LuaDLL.Lua.lua_tostring(L, 1);
                System.Security.Policy.Evidence _securityInfo;
                string _appBasePath;
                string _appRelativeSearchPath;
                bool _shadowCopyFiles;
                // Five arguments are first tried as the path form: Evidence, base path, relative
                // search path, and a real boolean for shadow copying. If that fails, the
                // four-or-more branch below gets the same call.
                if(translator.Assignable<System.Security.Policy.Evidence>(L, 2)&& (XLua.LuaDLL.Lua.lua_isnil(L, 3) || XLua.LuaDLL.Lua.lua_type(L, 3) == LuaTypes.LUA_TSTRING)&& (XLua.LuaDLL.Lua.lua_isnil(L, 4) || XLua.LuaDLL.Lua.lua_type(L, 4) == LuaTypes.LUA_TSTRING)&& XLua.LuaDLL.Lua.lua_type(L, 5) == LuaTypes.LUA_TBOOLEAN) 
                {
                    _securityInfo = (System.Security.Policy.Evidence)translator.GetObject(L, 2, typeof(System.Security.Policy.Evidence));
                    _appBasePath = XLua.LuaDLL.Lua.lua_tostring(L, 3);
                    _appRelativeSearchPath = XLua.LuaDLL.Lua.lua_tostring(L, 4);
                    _shadowCopyFiles = XLua.LuaDLL.Lua.lua_toboolean(L, 5);
                    
                        System.AppDomain gen_ret = System.AppDomain.CreateDomain( _friendlyName, _securityInfo, _appBasePath, _appRelativeSearchPath, _shadowCopyFiles );
                    translator.Push(L, gen_ret);
                        
                    
                    
                    
                    
                    
                    return 1;
                }
            }
            // Variadic form: Evidence, AppDomainSetup and PermissionSet at slots 2 to 4, then any
            // number of StrongName values from slot 5 on. Only slot 5 is type-tested; with four
            // arguments it is LUA_TNONE and the list is empty.
            if(_argc >= 4 && (XLua.LuaDLL.Lua.lua_isnil(L, 1) || XLua.LuaDLL.Lua.lua_type(L, 1) == LuaTypes.LUA_TSTRING)) 
            {
                string _friendlyName = XLua.LuaDLL.Lua.lua_tostring(L, 1);
                System.Security.Policy.Evidence _securityInfo;
                System.AppDomainSetup _info;
                System.Security.PermissionSet _grantSet;
                System.Security.Policy.StrongName[] _fullTrustAssemblies;
                if(translator.Assignable<System.Security.Policy.Evidence>(L, 2)&& translator.Assignable<System.AppDomainSetup>(L, 3)&& translator.Assignable<System.Security.PermissionSet>(L, 4)&& (XLua.LuaDLL.Lua.lua_type(L, 5) == LuaTypes.LUA_TNONE || translator.Assignable<System.Security.Policy.StrongName>(L, 5))) 
                {
                    _securityInfo = (System.Security.Policy.Evidence)translator.GetObject(L, 2, typeof(System.Security.Policy.Evidence));
                    _info = (System.AppDomainSetup)translator.GetObject(L, 3, typeof(System.AppDomainSetup));
                    _grantSet = (System.Security.PermissionSet)translator.GetObject(L, 4, typeof(System.Security.PermissionSet));
                    // GetParams gathers every value from slot 5 up to the top into one array. For
                    // example, six arguments give a two-element StrongName array.
                    _fullTrustAssemblies = translator.GetParams<System.Security.Policy.StrongName>(L, 5);
                    
                        System.AppDomain gen_ret = System.AppDomain.CreateDomain( _friendlyName, _securityInfo, _info, _grantSet, _fullTrustAssemblies );
                    translator.Push(L, gen_ret);
                        
                    
                    
                    
                    
                    
                    return 1;
                }
            }
            // A seven-argument call is tested against the variadic branch first and only lands
            // here if that branch rejects it. This form adds an AppDomainInitializer at slot 6 and
            // its string array at slot 7.
            if(_argc == 7 && (XLua.LuaDLL.Lua.lua_isnil(L, 1) || XLua.LuaDLL.Lua.lua_type(L, 1) == LuaTypes.LUA_TSTRING)&& translator.Assignable<System.Security.Policy.Evidence>(L, 2)&& (XLua.LuaDLL.Lua.lua_isnil(L, 3) || XLua.LuaDLL.Lua.lua_type(L, 3) == LuaTypes.LUA_TSTRING)&& (XLua.LuaDLL.Lua.lua_isnil(L, 4) || XLua.LuaDLL.Lua.lua_type(L, 4) == LuaTypes.LUA_TSTRING)&& XLua.LuaDLL.Lua.lua_type(L, 5) == LuaTypes.LUA_TBOOLEAN&& translator.Assignable<System.AppDomainInitializer>(L, 6)&& translator.Assignable<string[]>(L, 7)) 
            {
                string _friendlyName = XLua.LuaDLL.Lua.lua_tostring(L, 1);
                System.Security.Policy.Evidence _securityInfo = (System.Security.Policy.Evidence)translator.GetObject(L, 2, typeof(System.Security.Policy.Evidence));
                string _appBasePath = XLua.LuaDLL.Lua.lua_tostring(L, 3);
                string _appRelativeSearchPath = XLua.LuaDLL.Lua.lua_tostring(L, 4);
                bool _shadowCopyFiles = XLua.LuaDLL.Lua.lua_toboolean(L, 5);
                // The initializer is built as a delegate from the value at slot 6, which its
                // Assignable test has already accepted.
                System.AppDomainInitializer _adInit = translator.GetDelegate<System.AppDomainInitializer>(L, 6);
                string[] _adInitArgs = (string[])translator.GetObject(L, 7, typeof(string[]));
                
                    System.AppDomain gen_ret = System.AppDomain.CreateDomain( _friendlyName, _securityInfo, _appBasePath, _appRelativeSearchPath, _shadowCopyFiles, _adInit, _adInitArgs );
                translator.Push(L, gen_ret);
                
                
                
                
                
                return 1;
            }
            
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to System.AppDomain.CreateDomain!");
            
            } catch(System.Exception e) {
			    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_IsFinalizingForUnload(System.IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.AppDomain obj = (System.AppDomain)translator.FastGetCSObj(L, 1);
            
            
                
                    // The result is a plain bool, pushed as a Lua boolean.
                    bool gen_ret = obj.IsFinalizingForUnload(  );
                XLua.LuaDLL.Lua.lua_pushboolean(L, gen_ret);
                
                
                
                    
                    return 1;
                
            
        } catch(System.Exception e) {
			    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
        }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Unload_xlua_st_(System.IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Static method: the domain to unload is an ordinary argument at slot 1. It is
                // fetched with GetObject by type, not read as self through FastGetCSObj.
                System.AppDomain _domain = (System.AppDomain)translator.GetObject(L, 1, typeof(System.AppDomain));
                
                	System.AppDomain.Unload( _domain );
                
                
                
                // Unload is void, so no result is pushed and 0 is returned.
                return 0;
                
            } catch(System.Exception e) {
			    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetData(System.IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.AppDomain obj = (System.AppDomain)translator.FastGetCSObj(L, 1);
            
            int _argc = XLua.LuaDLL.Lua.lua_gettop(L);
            // Two overloads by count: 3 for name and data, and 4 adding an IPermission at slot 4.
            // The data slot is tested only for being assignable to object.
            if(_argc == 3 && (XLua.LuaDLL.Lua.lua_isnil(L, 2) || XLua.LuaDLL.Lua.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& translator.Assignable<object>(L, 3)) 
            {
                string _name = XLua.LuaDLL.Lua.lua_tostring(L, 2);
                // The value at slot 3 is converted as object, so the translator decides its C#
                // form. GetData later hands that stored value back through PushAny.
                object _data = translator.GetObject(L, 3, typeof(object));
                
                obj.SetData( _name, _data );
                
                
                return 0;
            }
            if(_argc == 4 && (XLua.LuaDLL.Lua.lua_isnil(L, 2) || XLua.LuaDLL.Lua.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& translator.Assignable<object>(L, 3)&& translator.Assignable<System.Security.IPermission>(L, 4)) 
            {
                string _name = XLua.LuaDLL.Lua.lua_tostring(L, 2);
                object _data = translator.GetObject(L, 3, typeof(object));
                System.Security.IPermission _permission = (System.Security.IPermission)translator.GetObject(L, 4, typeof(System.Security.IPermission));
                
                // The permission overload passes the IPermission from slot 4 along with the name
                // and data.
                obj.SetData( _name, _data, _permission );
                
                
                return 0;
            }
            
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to System.AppDomain.SetData!");
            
            } catch(System.Exception e) {
			    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ToString(System.IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.AppDomain obj = (System.AppDomain)translator.FastGetCSObj(L, 1);
            
            
                
                    string gen_ret = obj.ToString(  );
                // The domain's ToString text is returned to Lua as a string.
                XLua.LuaDLL.Lua.lua_pushstring(L, gen_ret);
                
                
                
                    
                    return 1;
                
            
        } catch(System.Exception e) {
			    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
        }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ApplyPolicy(System.IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.AppDomain obj = (System.AppDomain)translator.FastGetCSObj(L, 1);
                // No count or type test is made. Slot 2 goes through lua_tostring directly, so a
                // number there becomes its text.
                string _assemblyName = XLua.LuaDLL.Lua.lua_tostring(L, 2);
                
                    string gen_ret = obj.ApplyPolicy( _assemblyName );
                // The name produced by ApplyPolicy comes back as a single string result.
                XLua.LuaDLL.Lua.lua_pushstring(L, gen_ret);
                    
                
                
                
                return 1;
            } catch(System.Exception e) {
			    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ExecuteAssemblyByName(System.IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.AppDomain obj = (System.AppDomain)translator.FastGetCSObj(L, 1);
            
            // Three forms: a lone name, a name followed by variadic string arguments, or an
            // AssemblyName followed by variadic strings.
            int _argc = XLua.LuaDLL.Lua.lua_gettop(L);
            if(_argc == 2 && (XLua.LuaDLL.Lua.lua_isnil(L, 2) || XLua.LuaDLL.Lua.lua_type(L, 2) == LuaTypes.LUA_TSTRING)) 
            {
                string _assemblyName = XLua.LuaDLL.Lua.lua_tostring(L, 2);
                
                    int gen_ret = obj.ExecuteAssemblyByName( _assemblyName );
                XLua.LuaDLL.Lua.xlua_pushinteger(L, gen_ret);
                    
                
                
                
                return 1;
            }
            // The first branch already takes every two-argument string call, so in practice this
            // branch sees three or more values. Slot 3 is the only variadic value tested, and it
            // may be nil or a string.
            if(_argc >= 2 && (XLua.LuaDLL.Lua.lua_isnil(L, 2) || XLua.LuaDLL.Lua.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& (XLua.LuaDLL.Lua.lua_type(L, 3) == LuaTypes.LUA_TNONE || XLua.LuaDLL.Lua.lua_isnil(L, 3) || XLua.LuaDLL.Lua.lua_type(L, 3) == LuaTypes.LUA_TSTRING)) 
            {
                string _assemblyName = XLua.LuaDLL.Lua.lua_tostring(L, 2);
                // GetParams<string> collects slot 3 through the top. For example,
                // domain:ExecuteAssemblyByName("App", "a", "b") passes {"a", "b"}.
                string[] _args = translator.GetParams<string>(L, 3);
                
                    int gen_ret = obj.ExecuteAssemblyByName( _assemblyName, _args );
                XLua.LuaDLL.Lua.xlua_pushinteger(L, gen_ret);
                    
                
                
                
                
                
                return 1;
            }
            // With an AssemblyName at slot 2 and only two arguments, slot 3 is LUA_TNONE, so the
            // call arrives with an empty argument array.
            if(_argc >= 2 && translator.Assignable<System.Reflection.AssemblyName>(L, 2)&& (XLua.LuaDLL.Lua.lua_type(L, 3) == LuaTypes.LUA_TNONE || XLua.LuaDLL.Lua.lua_isnil(L, 3) || XLua.LuaDLL.Lua.lua_type(L, 3) == LuaTypes.LUA_TSTRING)) 
            {
                System.Reflection.AssemblyName _assemblyName = (System.Reflection.AssemblyName)translator.GetObject(L, 2, typeof(System.Reflection.AssemblyName));
                string[] _args = translator.GetParams<string>(L, 3);
                
                    int gen_ret = obj.ExecuteAssemblyByName( _assemblyName, _args );
                XLua.LuaDLL.Lua.xlua_pushinteger(L, gen_ret);
                    
                
                
                
                
                
                return 1;
            }
            
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to System.AppDomain.ExecuteAssemblyByName!");
            
            } catch(System.Exception e) {
			    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_IsDefaultAppDomain(System.IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.AppDomain obj = (System.AppDomain)translator.FastGetCSObj(L, 1);
            
            
                
                    // The result is pushed as a Lua boolean.
                    bool gen_ret = obj.IsDefaultAppDomain(  );
                XLua.LuaDLL.Lua.lua_pushboolean(L, gen_ret);
                
                
                
                    
                    return 1;
                
            
        } catch(System.Exception e) {
			    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
        }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ReflectionOnlyGetAssemblies(System.IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.AppDomain obj = (System.AppDomain)translator.FastGetCSObj(L, 1);
            
            
                
                    // Like GetAssemblies, the whole array is pushed as one result.
                    System.Reflection.Assembly[] gen_ret = obj.ReflectionOnlyGetAssemblies(  );
                translator.Push(L, gen_ret);
                
                
                
                    
                    return 1;
                
            
        } catch(System.Exception e) {
			    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
        }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_IsCompatibilitySwitchSet(System.IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.AppDomain obj = (System.AppDomain)translator.FastGetCSObj(L, 1);
                string _value = XLua.LuaDLL.Lua.lua_tostring(L, 2);
                
                    // The result is a bool?, which may hold no value at all.
                    System.Nullable<bool> gen_ret = obj.IsCompatibilitySwitchSet( _value );
                // PushAny is used rather than lua_pushboolean because a nullable bool can be
                // empty, which a plain boolean push cannot express.
                translator.PushAny(L, gen_ret);
                
                
                
                
                return 1;
            } catch(System.Exception e) {
			    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        
        
        
        
        
        
        
        
        
        
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_SetupInformation(System.IntPtr L)
        {
            // Instance getters read the domain from slot 1 just as methods do. The property value
            // becomes the single result.
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                System.AppDomain obj = (System.AppDomain)translator.FastGetCSObj(L, 1);
                // SetupInformation is a C# object, so it is pushed through the translator rather
                // than as a Lua primitive.
                translator.Push(L, obj.SetupInformation);
            } catch(System.Exception e) {
			    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            
            // The return after the try block reports one result. On an exception, the catch
            // returns early with the Lua error instead.
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_ApplicationTrust(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                System.AppDomain obj = (System.AppDomain)translator.FastGetCSObj(L, 1);
                translator.Push(L, obj.ApplicationTrust);
            } catch(System.Exception e) {
			    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_BaseDirectory(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                System.AppDomain obj = (System.AppDomain)translator.FastGetCSObj(L, 1);
                // String-typed properties go straight to lua_pushstring.
                XLua.LuaDLL.Lua.lua_pushstring(L, obj.BaseDirectory);
            } catch(System.Exception e) {
			    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_RelativeSearchPath(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                System.AppDomain obj = (System.AppDomain)translator.FastGetCSObj(L, 1);
                XLua.LuaDLL.Lua.lua_pushstring(L, obj.RelativeSearchPath);
            } catch(System.Exception e) {
			    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_DynamicDirectory(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                System.AppDomain obj = (System.AppDomain)translator.FastGetCSObj(L, 1);
                XLua.LuaDLL.Lua.lua_pushstring(L, obj.DynamicDirectory);
            } catch(System.Exception e) {
			    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_ShadowCopyFiles(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                System.AppDomain obj = (System.AppDomain)translator.FastGetCSObj(L, 1);
                // Bool-typed properties are pushed with lua_pushboolean.
                XLua.LuaDLL.Lua.lua_pushboolean(L, obj.ShadowCopyFiles);
            } catch(System.Exception e) {
			    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_FriendlyName(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                System.AppDomain obj = (System.AppDomain)translator.FastGetCSObj(L, 1);
                XLua.LuaDLL.Lua.lua_pushstring(L, obj.FriendlyName);
            } catch(System.Exception e) {
			    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Evidence(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                System.AppDomain obj = (System.AppDomain)translator.FastGetCSObj(L, 1);
                translator.Push(L, obj.Evidence);
            } catch(System.Exception e) {
			    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_PermissionSet(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                System.AppDomain obj = (System.AppDomain)translator.FastGetCSObj(L, 1);
                translator.Push(L, obj.PermissionSet);
            } catch(System.Exception e) {
			    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_CurrentDomain(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // CurrentDomain is static, so no self is read. It gives a script a domain without
                // calling CreateDomain.
                translator.Push(L, System.AppDomain.CurrentDomain);
            } catch(System.Exception e) {
			    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_IsHomogenous(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                System.AppDomain obj = (System.AppDomain)translator.FastGetCSObj(L, 1);
                XLua.LuaDLL.Lua.lua_pushboolean(L, obj.IsHomogenous);
            } catch(System.Exception e) {
			    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_IsFullyTrusted(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                System.AppDomain obj = (System.AppDomain)translator.FastGetCSObj(L, 1);
                XLua.LuaDLL.Lua.lua_pushboolean(L, obj.IsFullyTrusted);
            } catch(System.Exception e) {
			    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_DomainManager(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                System.AppDomain obj = (System.AppDomain)translator.FastGetCSObj(L, 1);
                translator.Push(L, obj.DomainManager);
            } catch(System.Exception e) {
			    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_ActivationContext(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                System.AppDomain obj = (System.AppDomain)translator.FastGetCSObj(L, 1);
                translator.Push(L, obj.ActivationContext);
            } catch(System.Exception e) {
			    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_ApplicationIdentity(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                System.AppDomain obj = (System.AppDomain)translator.FastGetCSObj(L, 1);
                translator.Push(L, obj.ApplicationIdentity);
            } catch(System.Exception e) {
			    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Id(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                System.AppDomain obj = (System.AppDomain)translator.FastGetCSObj(L, 1);
                // Id is an int and is pushed as a Lua integer.
                XLua.LuaDLL.Lua.xlua_pushinteger(L, obj.Id);
            } catch(System.Exception e) {
			    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_MonitoringIsEnabled(System.IntPtr L)
        {
            try {
                // Static getter that needs no translator, because a bool is pushed directly.
                XLua.LuaDLL.Lua.lua_pushboolean(L, System.AppDomain.MonitoringIsEnabled);
            } catch(System.Exception e) {
			    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_MonitoringSurvivedMemorySize(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                System.AppDomain obj = (System.AppDomain)translator.FastGetCSObj(L, 1);
                // The long value is pushed with lua_pushint64, not the xlua_pushinteger used for
                // the int-valued Id.
                XLua.LuaDLL.Lua.lua_pushint64(L, obj.MonitoringSurvivedMemorySize);
            } catch(System.Exception e) {
			    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_MonitoringSurvivedProcessMemorySize(System.IntPtr L)
        {
            try {
                // Static counterpart of the per-domain sizes. It reads the process-wide value and
                // needs no self.
                XLua.LuaDLL.Lua.lua_pushint64(L, System.AppDomain.MonitoringSurvivedProcessMemorySize);
            } catch(System.Exception e) {
			    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_MonitoringTotalAllocatedMemorySize(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                System.AppDomain obj = (System.AppDomain)translator.FastGetCSObj(L, 1);
                XLua.LuaDLL.Lua.lua_pushint64(L, obj.MonitoringTotalAllocatedMemorySize);
            } catch(System.Exception e) {
			    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_MonitoringTotalProcessorTime(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                System.AppDomain obj = (System.AppDomain)translator.FastGetCSObj(L, 1);
                // The TimeSpan is pushed through the translator; it is not turned into a number
                // here.
                translator.Push(L, obj.MonitoringTotalProcessorTime);
            } catch(System.Exception e) {
			    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            
            return 1;
        }
        
        
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_MonitoringIsEnabled(System.IntPtr L)
        {
            try {
                // The new value is at slot 1, because this static setter receives only the value.
                // lua_toboolean treats nil and false as false and every other value as true, so
                // assigning 0 turns monitoring on.
                System.AppDomain.MonitoringIsEnabled = XLua.LuaDLL.Lua.lua_toboolean(L, 1);
            } catch(System.Exception e) {
			    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            
            // Setters leave no results on the stack.
            return 0;
        }
        
        
        
        
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _e_AssemblyLoad(System.IntPtr L)
        {

            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // The count is read here but tested only after the handler. A missing or
                // unconvertible handler therefore reports the "#3 need" message even when the
                // count is also wrong.
                int __argc = XLua.LuaDLL.Lua.lua_gettop(L);
                System.AppDomain obj = (System.AppDomain)translator.FastGetCSObj(L, 1);
				// Slot 3 holds the handler. Slot 2 holds the operator string that chooses between
				// adding and removing it.
				System.AssemblyLoadEventHandler _hotfix3_cs = translator.GetDelegate<System.AssemblyLoadEventHandler>(L, 3);
				if(_hotfix3_cs == null)
				{
					return XLua.LuaDLL.Lua.luaL_error(L, "#3 need System.AssemblyLoadEventHandler!");
				}
				
                if(__argc == 3)
                {
                    // xlua_is_eq_str compares slot 2 with "+" to subscribe. Any other text, or a
                    // count other than 3, skips both tests and reaches the invalid-arguments error
                    // after the try.
                    if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 2, "+"))
                    {
                        obj.AssemblyLoad += _hotfix3_cs;
                        return 0;
                    }
                    if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 2, "-"))
                    {
                        // As with any C# event, removal detaches a handler only if the delegate
                        // obtained here equals the one added earlier.
                        obj.AssemblyLoad -= _hotfix3_cs;
                        return 0;
                    }
                }
            } catch(System.Exception e) {
			    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            
            // Reached after the try when the count was not 3 or slot 2 matched neither operator.
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to System.AppDomain.AssemblyLoad!");
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _e_AssemblyResolve(System.IntPtr L)
        {

            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int __argc = XLua.LuaDLL.Lua.lua_gettop(L);
                System.AppDomain obj = (System.AppDomain)translator.FastGetCSObj(L, 1);
				// ResolveEventHandler returns an Assembly, so a handler attached here must hand
				// one back when the event is raised.
				System.ResolveEventHandler _hotfix3_cs = translator.GetDelegate<System.ResolveEventHandler>(L, 3);
				if(_hotfix3_cs == null)
				{
					return XLua.LuaDLL.Lua.luaL_error(L, "#3 need System.ResolveEventHandler!");
				}
				
                if(__argc == 3)
                {
                    if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 2, "+"))
                    {
                        obj.AssemblyResolve += _hotfix3_cs;
                        return 0;
                    }
                    if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 2, "-"))
                    {
                        obj.AssemblyResolve -= _hotfix3_cs;
                        return 0;
                    }
                }
            } catch(System.Exception e) {
			    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to System.AppDomain.AssemblyResolve!");
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _e_DomainUnload(System.IntPtr L)
        {

            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int __argc = XLua.LuaDLL.Lua.lua_gettop(L);
                System.AppDomain obj = (System.AppDomain)translator.FastGetCSObj(L, 1);
				// DomainUnload uses the plain EventHandler type, with the same add-and-remove
				// protocol through slot 2.
				System.EventHandler _hotfix3_cs = translator.GetDelegate<System.EventHandler>(L, 3);
				if(_hotfix3_cs == null)
				{
					return XLua.LuaDLL.Lua.luaL_error(L, "#3 need System.EventHandler!");
				}
				
                if(__argc == 3)
                {
                    if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 2, "+"))
                    {
                        obj.DomainUnload += _hotfix3_cs;
                        return 0;
                    }
                    if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 2, "-"))
                    {
                        obj.DomainUnload -= _hotfix3_cs;
                        return 0;
                    }
                }
            } catch(System.Exception e) {
			    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to System.AppDomain.DomainUnload!");
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _e_ProcessExit(System.IntPtr L)
        {

            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int __argc = XLua.LuaDLL.Lua.lua_gettop(L);
                System.AppDomain obj = (System.AppDomain)translator.FastGetCSObj(L, 1);
				// A handler added to ProcessExit stays in the event's invocation list until a
				// matching "-" call removes it.
				System.EventHandler _hotfix3_cs = translator.GetDelegate<System.EventHandler>(L, 3);
				if(_hotfix3_cs == null)
				{
					return XLua.LuaDLL.Lua.luaL_error(L, "#3 need System.EventHandler!");
				}
				
                if(__argc == 3)
                {
                    if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 2, "+"))
                    {
                        obj.ProcessExit += _hotfix3_cs;
                        return 0;
                    }
                    if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 2, "-"))
                    {
                        obj.ProcessExit -= _hotfix3_cs;
                        return 0;
                    }
                }
            } catch(System.Exception e) {
			    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to System.AppDomain.ProcessExit!");
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _e_ResourceResolve(System.IntPtr L)
        {

            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int __argc = XLua.LuaDLL.Lua.lua_gettop(L);
                System.AppDomain obj = (System.AppDomain)translator.FastGetCSObj(L, 1);
				// Uses the same ResolveEventHandler type as AssemblyResolve and TypeResolve; only
				// the target event differs.
				System.ResolveEventHandler _hotfix3_cs = translator.GetDelegate<System.ResolveEventHandler>(L, 3);
				if(_hotfix3_cs == null)
				{
					return XLua.LuaDLL.Lua.luaL_error(L, "#3 need System.ResolveEventHandler!");
				}
				
                if(__argc == 3)
                {
                    if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 2, "+"))
                    {
                        obj.ResourceResolve += _hotfix3_cs;
                        return 0;
                    }
                    if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 2, "-"))
                    {
                        obj.ResourceResolve -= _hotfix3_cs;
                        return 0;
                    }
                }
            } catch(System.Exception e) {
			    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to System.AppDomain.ResourceResolve!");
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _e_TypeResolve(System.IntPtr L)
        {

            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int __argc = XLua.LuaDLL.Lua.lua_gettop(L);
                System.AppDomain obj = (System.AppDomain)translator.FastGetCSObj(L, 1);
				// The handler is converted before the operator is looked at, so a bad handler
				// errors even for an unknown operator.
				System.ResolveEventHandler _hotfix3_cs = translator.GetDelegate<System.ResolveEventHandler>(L, 3);
				if(_hotfix3_cs == null)
				{
					return XLua.LuaDLL.Lua.luaL_error(L, "#3 need System.ResolveEventHandler!");
				}
				
                if(__argc == 3)
                {
                    if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 2, "+"))
                    {
                        obj.TypeResolve += _hotfix3_cs;
                        return 0;
                    }
                    if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 2, "-"))
                    {
                        obj.TypeResolve -= _hotfix3_cs;
                        return 0;
                    }
                }
            } catch(System.Exception e) {
			    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to System.AppDomain.TypeResolve!");
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _e_UnhandledException(System.IntPtr L)
        {

            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int __argc = XLua.LuaDLL.Lua.lua_gettop(L);
                System.AppDomain obj = (System.AppDomain)translator.FastGetCSObj(L, 1);
				// A value at slot 3 that cannot be converted to UnhandledExceptionEventHandler
				// triggers the "#3 need" error before the count is checked.
				System.UnhandledExceptionEventHandler _hotfix3_cs = translator.GetDelegate<System.UnhandledExceptionEventHandler>(L, 3);
				if(_hotfix3_cs == null)
				{
					return XLua.LuaDLL.Lua.luaL_error(L, "#3 need System.UnhandledExceptionEventHandler!");
				}
				
                if(__argc == 3)
                {
                    if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 2, "+"))
                    {
                        obj.UnhandledException += _hotfix3_cs;
                        return 0;
                    }
                    if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 2, "-"))
                    {
                        obj.UnhandledException -= _hotfix3_cs;
                        return 0;
                    }
                }
            } catch(System.Exception e) {
			    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to System.AppDomain.UnhandledException!");
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _e_FirstChanceException(System.IntPtr L)
        {

            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int __argc = XLua.LuaDLL.Lua.lua_gettop(L);
                System.AppDomain obj = (System.AppDomain)translator.FastGetCSObj(L, 1);
				// The handler type is the generic EventHandler closed over
				// FirstChanceExceptionEventArgs, and the error message names that full type.
				System.EventHandler<System.Runtime.ExceptionServices.FirstChanceExceptionEventArgs> _hotfix3_cs = translator.GetDelegate<System.EventHandler<System.Runtime.ExceptionServices.FirstChanceExceptionEventArgs>>(L, 3);
				if(_hotfix3_cs == null)
				{
					return XLua.LuaDLL.Lua.luaL_error(L, "#3 need System.EventHandler<System.Runtime.ExceptionServices.FirstChanceExceptionEventArgs>!");
				}
				
                if(__argc == 3)
                {
                    if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 2, "+"))
                    {
                        obj.FirstChanceException += _hotfix3_cs;
                        return 0;
                    }
                    if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 2, "-"))
                    {
                        obj.FirstChanceException -= _hotfix3_cs;
                        return 0;
                    }
                }
            } catch(System.Exception e) {
			    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to System.AppDomain.FirstChanceException!");
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _e_ReflectionOnlyAssemblyResolve(System.IntPtr L)
        {

            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int __argc = XLua.LuaDLL.Lua.lua_gettop(L);
                System.AppDomain obj = (System.AppDomain)translator.FastGetCSObj(L, 1);
				// Reflection-only resolution also takes a ResolveEventHandler, so its handler must
				// likewise return an Assembly.
				System.ResolveEventHandler _hotfix3_cs = translator.GetDelegate<System.ResolveEventHandler>(L, 3);
				if(_hotfix3_cs == null)
				{
					return XLua.LuaDLL.Lua.luaL_error(L, "#3 need System.ResolveEventHandler!");
				}
				
                if(__argc == 3)
                {
                    if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 2, "+"))
                    {
                        obj.ReflectionOnlyAssemblyResolve += _hotfix3_cs;
                        return 0;
                    }
                    if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 2, "-"))
                    {
                        obj.ReflectionOnlyAssemblyResolve -= _hotfix3_cs;
                        return 0;
                    }
                }
            } catch(System.Exception e) {
			    return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            
            // Same fallback as the other events: the wrong count or an unknown operator string
            // ends here.
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to System.AppDomain.ReflectionOnlyAssemblyResolve!");
        }
        
		
		
    }
}

// Stand-in for xLua's LuaBase, LuaTable, LuaFunction and DelegateBridgeBase: C# handles on Lua
// values, each holding a registry reference of the Lua state.
using System;
using System.Collections.Generic;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public abstract class LuaBase : IDisposable
    {
        public int luaReference;
        public LuaEnv luaEnv;
        private bool disposed;

        protected LuaBase(int reference, LuaEnv luaenv)
        {
            luaReference = reference;
            luaEnv = luaenv;
        }

        internal void Push(IntPtr L)
        {
            LuaAPI.lua_getref(L, luaReference);
        }

        /// <summary>
        /// This stub has no finalizer, so a handle that is never disposed keeps its registry slot.
        /// xLua's LuaBase also releases the slot from a finalizer through its LuaEnv.
        /// </summary>
        public virtual void Dispose()
        {
            if (!disposed && luaEnv.rawL != IntPtr.Zero)
            {
                LuaAPI.lua_unref(luaEnv.rawL, luaReference);
            }
            disposed = true;
        }
    }

    public class LuaTable : LuaBase
    {
        public LuaTable(int reference, LuaEnv luaenv) : base(reference, luaenv) { }

        internal object GetValue(object key, Type type)
        {
            IntPtr L = luaEnv.rawL;
            int oldTop = LuaAPI.lua_gettop(L);
            Push(L);
            luaEnv.translator.PushAny(L, key);
            LuaAPI.lua_gettable(L, -2);
            object value = luaEnv.translator.GetObject(L, -1, type);
            LuaAPI.lua_settop(L, oldTop);
            return value;
        }

        public T Get<T>(object key)
        {
            object value = GetValue(key, typeof(T));
            return value == null ? default(T) : (T)value;
        }

        public void Get<TKey, TValue>(TKey key, out TValue value)
        {
            value = Get<TValue>(key);
        }

        public void Set<TKey, TValue>(TKey key, TValue value)
        {
            IntPtr L = luaEnv.rawL;
            int oldTop = LuaAPI.lua_gettop(L);
            Push(L);
            luaEnv.translator.PushAny(L, key);
            luaEnv.translator.PushAny(L, value);
            LuaAPI.lua_settable(L, -3);
            LuaAPI.lua_settop(L, oldTop);
        }

        /// <summary>Follows a dotted path such as "a.b.c"; a missing step gives the default.</summary>
        public T GetInPath<T>(string path)
        {
            IntPtr L = luaEnv.rawL;
            int oldTop = LuaAPI.lua_gettop(L);
            Push(L);
            foreach (string part in path.Split('.'))
            {
                if (LuaAPI.lua_type(L, -1) != LuaTypes.LUA_TTABLE)
                {
                    LuaAPI.lua_settop(L, oldTop);
                    return default(T);
                }
                LuaAPI.lua_getfield(L, -1, part);
                LuaAPI.lua_rotate(L, -2, -1);
                LuaAPI.lua_pop(L, 1);
            }
            object value = luaEnv.translator.GetObject(L, -1, typeof(T));
            LuaAPI.lua_settop(L, oldTop);
            return value == null ? default(T) : (T)value;
        }

        /// <summary>The entries whose key fits its type, each value converted, read before any is handed on.</summary>
        private List<KeyValuePair<object, object>> Entries(Type keyType, Type valueType)
        {
            IntPtr L = luaEnv.rawL;
            ObjectTranslator translator = luaEnv.translator;
            var entries = new List<KeyValuePair<object, object>>();
            int oldTop = LuaAPI.lua_gettop(L);
            Push(L);
            LuaAPI.lua_pushnil(L);
            while (LuaAPI.lua_next(L, -2) != 0)
            {
                if (translator.Assignable(L, -2, keyType))
                {
                    entries.Add(new KeyValuePair<object, object>(translator.GetObject(L, -2, keyType), translator.GetObject(L, -1, valueType)));
                }
                LuaAPI.lua_pop(L, 1);
            }
            LuaAPI.lua_settop(L, oldTop);
            return entries;
        }

        public IEnumerable<T> GetKeys<T>()
        {
            foreach (var entry in Entries(typeof(T), typeof(object)))
            {
                yield return (T)entry.Key;
            }
        }

        public void ForEach<TKey, TValue>(Action<TKey, TValue> action)
        {
            foreach (var entry in Entries(typeof(TKey), typeof(TValue)))
            {
                action((TKey)entry.Key, entry.Value == null ? default(TValue) : (TValue)entry.Value);
            }
        }

        /// <summary>Maps a [CSharpCallLua] interface onto this table: each property reads or writes the key of its name.</summary>
        internal object Cast(Type interfaceType)
        {
            return new InterfaceProxy(interfaceType, this).GetTransparentProxy();
        }

        private class InterfaceProxy : RealProxy
        {
            private readonly LuaTable table;

            public InterfaceProxy(Type type, LuaTable table) : base(type)
            {
                this.table = table;
            }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                var method = (System.Reflection.MethodInfo)call.MethodBase;
                object result = null;
                if (call.MethodName.StartsWith("get_"))
                {
                    result = table.GetValue(call.MethodName.Substring(4), method.ReturnType);
                }
                else if (call.MethodName.StartsWith("set_"))
                {
                    table.Set(call.MethodName.Substring(4), call.InArgs[0]);
                }
                else
                {
                    // Any interface member other than a property accessor fails here with
                    // NotSupportedException, whereas xLua maps interface methods onto functions
                    // stored in the table.
                    return new ReturnMessage(new NotSupportedException(call.MethodName), call);
                }
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }
    }

    public class LuaFunction : LuaBase
    {
        public LuaFunction(int reference, LuaEnv luaenv) : base(reference, luaenv) { }

        /// <summary>Calls the function; a Lua error comes back as LuaException. No results give null.</summary>
        public object[] Call(params object[] args)
        {
            IntPtr L = luaEnv.rawL;
            ObjectTranslator translator = luaEnv.translator;
            int oldTop = LuaAPI.lua_gettop(L);
            int errFunc = LuaAPI.pcall_prepare(L, luaEnv.errorFuncRef, luaReference);
            int count = args == null ? 0 : args.Length;
            for (int i = 0; i < count; i++)
            {
                translator.PushAny(L, args[i]);
            }
            if (LuaAPI.lua_pcall(L, count, LuaAPI.LUA_MULTRET, errFunc) != 0)
            {
                luaEnv.ThrowExceptionFromError(oldTop);
            }
            object[] results = translator.PopValues(L, errFunc);
            LuaAPI.lua_settop(L, oldTop);
            return results;
        }
    }

    public abstract class DelegateBridgeBase : LuaBase
    {
        protected int errorFuncRef;
        private readonly Dictionary<Type, Delegate> delegates = new Dictionary<Type, Delegate>();

        protected DelegateBridgeBase(int reference, LuaEnv luaenv) : base(reference, luaenv)
        {
            errorFuncRef = luaenv.errorFuncRef;
        }

        public abstract Delegate GetDelegateByType(Type type);

        /// <summary>One delegate per type, so removing a handler finds the one that was added.</summary>
        internal Delegate GetDelegate(Type type)
        {
            Delegate result;
            if (!delegates.TryGetValue(type, out result))
            {
                result = GetDelegateByType(type);
                if (result == null)
                {
                    throw new InvalidCastException("This type must add to CSharpCallLua: " + type);
                }
                delegates[type] = result;
            }
            return result;
        }
    }
}

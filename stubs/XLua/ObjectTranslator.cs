// Stand-in for the main part of xLua's ObjectTranslator: carries C# objects across the Lua stack
// as userdata with a metatable per type, served by a registered wrap where there is one and by
// reflection otherwise. The generated part lives in src/XLua.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public partial class ObjectTranslator
    {
        private class ReferenceComparer : IEqualityComparer<object>
        {
            public new bool Equals(object x, object y) { return ReferenceEquals(x, y); }
            public int GetHashCode(object obj) { return RuntimeHelpers.GetHashCode(obj); }
        }

        /// <summary>The methods of one name, callable from Lua.</summary>
        private class MethodGroup
        {
            public MethodBase[] Methods;
            public bool IsStatic;
        }

        internal LuaEnv luaEnv;
        private readonly Dictionary<int, object> objects = new Dictionary<int, object>();
        private readonly Dictionary<object, int> reverseMap = new Dictionary<object, int>(new ReferenceComparer());
        private readonly Dictionary<object, int> enumMap = new Dictionary<object, int>();
        private int nextIndex = 1;
        private int cacheRef, objMetaRef, clsMetaRef;

        private readonly Dictionary<Type, Action<IntPtr>> delayWraps = new Dictionary<Type, Action<IntPtr>>();
        private readonly Dictionary<Type, int> typeMetaRefs = new Dictionary<Type, int>();
        private readonly Dictionary<Type, int> classRefs = new Dictionary<Type, int>();
        private readonly Dictionary<Type, PushCSObject> customPush = new Dictionary<Type, PushCSObject>();
        private readonly Dictionary<Type, GetCSObject> customGet = new Dictionary<Type, GetCSObject>();
        private readonly Dictionary<IntPtr, WeakReference> bridges = new Dictionary<IntPtr, WeakReference>();
        private readonly Dictionary<string, Type> importedTypes = new Dictionary<string, Type>();
        private readonly Dictionary<(Type, string, bool), object> members = new Dictionary<(Type, string, bool), object>();

        static ObjectTranslator()
        {
        }

        public ObjectTranslator(LuaEnv luaenv, IntPtr L)
        {
            luaEnv = luaenv;
            // Userdata are cached weakly by object index, so one object keeps one userdata while alive.
            LuaAPI.lua_newtable(L);
            LuaAPI.lua_newtable(L);
            LuaAPI.lua_pushstring(L, "v");
            LuaAPI.lua_setfield(L, -2, "__mode");
            LuaAPI.lua_setmetatable(L, -2);
            cacheRef = LuaAPI.lua_ref(L);
        }

        internal void PushBootstrapFunctions(IntPtr L)
        {
            LuaAPI.lua_pushstdcallcfunction(L, ReflIndex);
            LuaAPI.lua_pushstdcallcfunction(L, ReflNewIndex);
            LuaAPI.lua_pushstdcallcfunction(L, ReflNew);
            LuaAPI.lua_pushstdcallcfunction(L, Gc);
            LuaAPI.lua_pushstdcallcfunction(L, ToStringMeta);
            LuaAPI.lua_pushstdcallcfunction(L, CallMeta);
            LuaAPI.lua_pushstdcallcfunction(L, EqMeta);
            LuaAPI.lua_pushstdcallcfunction(L, ImportType);
        }

        internal void SetMetaBuilders(IntPtr L)
        {
            clsMetaRef = LuaAPI.lua_ref(L);
            objMetaRef = LuaAPI.lua_ref(L);
        }

        public void DelayWrapLoader(Type type, Action<IntPtr> loader)
        {
            delayWraps[type] = loader;
        }

        public void RegisterPushAndGetAndUpdate<T>(Action<IntPtr, T> push, GetFunc<T> get, Action<IntPtr, int, T> update)
        {
            // The update callback is never stored in this stub, so changed value types of type T
            // are not written back through it, unlike xLua, which keeps it with the push and get
            // callbacks.
            customPush[typeof(T)] = (L, obj) => push(L, (T)obj);
            customGet[typeof(T)] = (L, idx) =>
            {
                T val;
                get(L, idx, out val);
                return val;
            };
        }

        #region registration

        /// <summary>Closes the four tables of BeginObjectRegister into the type's metatable.</summary>
        internal void EndObjectRegister(IntPtr L, Type type)
        {
            LuaAPI.lua_getref(L, objMetaRef);
            LuaAPI.lua_insert(L, -5);
            CallBuilder(L, 4);
            typeMetaRefs[type] = LuaAPI.lua_ref(L);
        }

        /// <summary>Closes the four tables of BeginClassRegister into the class table.</summary>
        internal void EndClassRegister(IntPtr L, Type type)
        {
            LuaAPI.lua_getref(L, clsMetaRef);
            LuaAPI.lua_insert(L, -5);
            PushAny(L, type);
            CallBuilder(L, 5);
            classRefs[type] = LuaAPI.lua_ref(L);
        }

        private void CallBuilder(IntPtr L, int nargs)
        {
            if (LuaAPI.lua_pcall(L, nargs, 1, 0) != 0)
            {
                throw new LuaException(LuaAPI.lua_tostring(L, -1));
            }
        }

        /// <summary>Registers a type on first use: through its wrap, or else by reflection alone.</summary>
        private void EnsureRegistered(IntPtr L, Type type)
        {
            if (typeMetaRefs.ContainsKey(type))
            {
                return;
            }
            Action<IntPtr> loader;
            if (delayWraps.TryGetValue(type, out loader))
            {
                loader(L);
            }
            else
            {
                Utils.BeginObjectRegister(type, L, this, 0, 0, 0, 0);
                Utils.EndObjectRegister(type, L, this, null, null, null, null, null);
                Utils.BeginClassRegister(type, L, null, 0, 0, 0);
                Utils.EndClassRegister(type, L, this);
            }
        }

        private void PushClass(IntPtr L, Type type)
        {
            EnsureRegistered(L, type);
            LuaAPI.lua_getref(L, classRefs[type]);
        }

        #endregion

        #region push

        public void Push(IntPtr L, object obj)
        {
            PushAny(L, obj);
        }

        public void PushAny(IntPtr L, object obj)
        {
            PushCSObject push;
            if (obj != null && customPush.TryGetValue(obj.GetType(), out push))
            {
                push(L, obj);
                return;
            }
            PushObject(L, obj);
        }

        /// <summary>Pushes a value as Lua sees it: primitives as Lua values, anything else as userdata.</summary>
        private void PushObject(IntPtr L, object obj)
        {
            switch (obj)
            {
                case null:
                    LuaAPI.lua_pushnil(L);
                    return;
                case bool b:
                    LuaAPI.lua_pushboolean(L, b);
                    return;
                case string s:
                    LuaAPI.lua_pushstring(L, s);
                    return;
                case byte[] bytes:
                    LuaAPI.lua_pushstring(L, bytes);
                    return;
                case float _:
                case double _:
                case decimal _:
                    // A decimal becomes a Lua number here, so it keeps only a double's precision,
                    // unlike xLua, which keeps a decimal whole in a userdata.
                    LuaAPI.lua_pushnumber(L, Convert.ToDouble(obj));
                    return;
                case LuaBase luaBase when !(obj is DelegateBridgeBase):
                    luaBase.Push(L);
                    return;
            }
            Type type = obj.GetType();
            if (type.IsPrimitive && type != typeof(IntPtr) && type != typeof(char))
            {
                LuaAPI.lua_pushinteger(L, Convert.ToInt64(obj));
                return;
            }
            int reference;
            if (type.IsEnum && enumMap.TryGetValue(obj, out reference))
            {
                LuaAPI.lua_getref(L, reference);
                return;
            }
            int index;
            if (!type.IsValueType && reverseMap.TryGetValue(obj, out index))
            {
                LuaAPI.lua_getref(L, cacheRef);
                LuaAPI.lua_rawgeti(L, -1, index);
                LuaAPI.lua_rotate(L, -2, -1);
                LuaAPI.lua_pop(L, 1);
                if (!LuaAPI.lua_isnil(L, -1))
                {
                    return;
                }
                LuaAPI.lua_pop(L, 1);
            }
            EnsureRegistered(L, type);
            index = nextIndex++;
            objects[index] = obj;
            IntPtr block = LuaAPI.lua_newuserdatauv(L, (UIntPtr)4, 0);
            Marshal.WriteInt32(block, index);
            LuaAPI.lua_getref(L, typeMetaRefs[type]);
            LuaAPI.lua_setmetatable(L, -2);
            if (type.IsEnum)
            {
                LuaAPI.lua_pushvalue(L, -1);
                enumMap[obj] = LuaAPI.lua_ref(L);
            }
            else if (!type.IsValueType)
            {
                reverseMap[obj] = index;
                LuaAPI.lua_getref(L, cacheRef);
                LuaAPI.lua_pushvalue(L, -2);
                LuaAPI.lua_rawseti(L, -2, index);
                LuaAPI.lua_pop(L, 1);
            }
        }

        /// <summary>Puts a changed value type back into the userdata at index.</summary>
        private void UpdateObject(IntPtr L, int index, object obj)
        {
            int objIndex = GetObjectIndex(L, index);
            if (objIndex > 0)
            {
                objects[objIndex] = obj;
            }
        }

        /// <summary>Pops the values above errFunc as objects.</summary>
        internal object[] PopValues(IntPtr L, int errFunc)
        {
            int top = LuaAPI.lua_gettop(L);
            if (top <= errFunc)
            {
                return null;
            }
            object[] results = new object[top - errFunc];
            for (int i = 0; i < results.Length; i++)
            {
                results[i] = GetObject(L, errFunc + 1 + i, typeof(object));
            }
            return results;
        }

        #endregion

        #region get

        private int GetObjectIndex(IntPtr L, int index)
        {
            if (LuaAPI.lua_type(L, index) != LuaTypes.LUA_TUSERDATA || LuaAPI.lua_getmetatable(L, index) == 0)
            {
                return 0;
            }
            LuaAPI.lua_getfield(L, -1, "__csobj");
            bool ours = LuaAPI.lua_toboolean(L, -1);
            LuaAPI.lua_pop(L, 2);
            return ours ? Marshal.ReadInt32(LuaAPI.lua_touserdata(L, index)) : 0;
        }

        public object FastGetCSObj(IntPtr L, int index)
        {
            object obj;
            objects.TryGetValue(GetObjectIndex(L, index), out obj);
            return obj;
        }

        public object GetObject(IntPtr L, int index, Type type)
        {
            GetCSObject get;
            if (customGet.TryGetValue(type, out get))
            {
                return get(L, index);
            }
            return ToType(L, index, type);
        }

        public bool Assignable<T>(IntPtr L, int index)
        {
            return Assignable(L, index, typeof(T));
        }

        public bool Assignable(IntPtr L, int index, Type type)
        {
            if (type.IsByRef)
            {
                type = type.GetElementType();
            }
            switch (LuaAPI.lua_type(L, index))
            {
                case LuaTypes.LUA_TNIL:
                case LuaTypes.LUA_TNONE:
                    return !type.IsValueType || Nullable.GetUnderlyingType(type) != null;
                case LuaTypes.LUA_TNUMBER:
                    return type == typeof(object) || type == typeof(string) || IsNumber(Nullable.GetUnderlyingType(type) ?? type) || type.IsEnum;
                case LuaTypes.LUA_TSTRING:
                    return type == typeof(object) || type == typeof(string) || type == typeof(byte[]);
                case LuaTypes.LUA_TBOOLEAN:
                    return type == typeof(object) || type == typeof(bool) || type == typeof(bool?);
                case LuaTypes.LUA_TFUNCTION:
                    return type == typeof(object) || type == typeof(LuaFunction) || typeof(Delegate).IsAssignableFrom(type);
                case LuaTypes.LUA_TTABLE:
                    return type == typeof(object) || type == typeof(LuaTable) || type.IsArray || IsCallLuaInterface(type)
                        || (type.IsValueType && !type.IsPrimitive && !type.IsEnum);
                case LuaTypes.LUA_TUSERDATA:
                    object obj = FastGetCSObj(L, index);
                    return obj != null && type.IsInstanceOfType(obj);
                case LuaTypes.LUA_TLIGHTUSERDATA:
                    return type == typeof(object) || type == typeof(IntPtr);
            }
            return false;
        }

        private static bool IsNumber(Type type)
        {
            return (type.IsPrimitive && type != typeof(bool) && type != typeof(IntPtr) && type != typeof(UIntPtr)) || type == typeof(decimal);
        }

        private static bool IsCallLuaInterface(Type type)
        {
            return type.IsInterface && type.IsDefined(typeof(CSharpCallLuaAttribute), false);
        }

        /// <summary>Converts the Lua value at index to type; nil gives null, or the default of a value type.</summary>
        private object ToType(IntPtr L, int index, Type type)
        {
            if (type.IsByRef)
            {
                type = type.GetElementType();
            }
            LuaTypes luaType = LuaAPI.lua_type(L, index);
            if (luaType == LuaTypes.LUA_TNIL || luaType == LuaTypes.LUA_TNONE)
            {
                return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
            }
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type == typeof(object))
            {
                return ToObject(L, index, luaType);
            }
            if (type == typeof(string))
            {
                // lua_tostring turns a number into its text in place, so a copy is read and a table key is left as it is.
                LuaAPI.lua_pushvalue(L, index);
                string text = LuaAPI.lua_tostring(L, -1);
                LuaAPI.lua_pop(L, 1);
                return text;
            }
            if (type == typeof(byte[]) && luaType == LuaTypes.LUA_TSTRING)
            {
                return LuaAPI.lua_tobytes(L, index);
            }
            if (type == typeof(bool))
            {
                return LuaAPI.lua_toboolean(L, index);
            }
            if (luaType == LuaTypes.LUA_TNUMBER && type.IsEnum)
            {
                return Enum.ToObject(type, LuaAPI.lua_toint64(L, index));
            }
            if (luaType == LuaTypes.LUA_TNUMBER && IsNumber(type))
            {
                return LuaAPI.lua_isinteger(L, index) != 0
                    ? Convert.ChangeType(LuaAPI.lua_tointegerx(L, index, IntPtr.Zero), type)
                    : Convert.ChangeType(LuaAPI.lua_tonumber(L, index), type);
            }
            if (typeof(Delegate).IsAssignableFrom(type) && luaType == LuaTypes.LUA_TFUNCTION)
            {
                return GetDelegate(L, index, type);
            }
            if (luaType == LuaTypes.LUA_TUSERDATA)
            {
                object obj = FastGetCSObj(L, index);
                return obj != null && IsNumber(type) ? Convert.ChangeType(obj, type) : obj;
            }
            if (luaType == LuaTypes.LUA_TTABLE && type != typeof(LuaTable))
            {
                return TableToType(L, index, type);
            }
            return IsCallLuaInterface(type) ? null : ToObject(L, index, luaType);
        }

        private object ToObject(IntPtr L, int index, LuaTypes luaType)
        {
            switch (luaType)
            {
                case LuaTypes.LUA_TNUMBER:
                    return LuaAPI.lua_isinteger(L, index) != 0 ? (object)LuaAPI.lua_tointegerx(L, index, IntPtr.Zero) : LuaAPI.lua_tonumber(L, index);
                case LuaTypes.LUA_TSTRING:
                    return LuaAPI.lua_tostring(L, index);
                case LuaTypes.LUA_TBOOLEAN:
                    return LuaAPI.lua_toboolean(L, index);
                case LuaTypes.LUA_TTABLE:
                    LuaAPI.lua_pushvalue(L, index);
                    return new LuaTable(LuaAPI.lua_ref(L), luaEnv);
                case LuaTypes.LUA_TFUNCTION:
                    LuaAPI.lua_pushvalue(L, index);
                    return new LuaFunction(LuaAPI.lua_ref(L), luaEnv);
                case LuaTypes.LUA_TUSERDATA:
                    return FastGetCSObj(L, index);
                case LuaTypes.LUA_TLIGHTUSERDATA:
                    return LuaAPI.lua_touserdata(L, index);
            }
            return null;
        }

        /// <summary>A table given for an array, a [CSharpCallLua] interface or a struct's fields.</summary>
        private object TableToType(IntPtr L, int index, Type type)
        {
            index = LuaAPI.lua_absindex(L, index);
            if (IsCallLuaInterface(type))
            {
                return ((LuaTable)ToObject(L, index, LuaTypes.LUA_TTABLE)).Cast(type);
            }
            if (type.IsArray)
            {
                Type element = type.GetElementType();
                var items = new List<object>();
                for (int i = 1; LuaAPI.lua_rawgeti(L, index, i) != (int)LuaTypes.LUA_TNIL; i++)
                {
                    items.Add(ToType(L, -1, element));
                    LuaAPI.lua_pop(L, 1);
                }
                LuaAPI.lua_pop(L, 1);
                Array array = Array.CreateInstance(element, items.Count);
                for (int i = 0; i < items.Count; i++)
                {
                    array.SetValue(items[i], i);
                }
                return array;
            }
            if (type.IsValueType)
            {
                object value = Activator.CreateInstance(type);
                foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
                {
                    if (LuaAPI.lua_getfield(L, index, field.Name) != (int)LuaTypes.LUA_TNIL)
                    {
                        field.SetValue(value, ToType(L, -1, field.FieldType));
                    }
                    LuaAPI.lua_pop(L, 1);
                }
                return value;
            }
            return ToObject(L, index, LuaTypes.LUA_TTABLE);
        }

        public T GetDelegate<T>(IntPtr L, int index) where T : class
        {
            return ToType(L, index, typeof(T)) as T;
        }

        /// <summary>The same Lua function gives the same delegate, so -= removes what += added.</summary>
        private Delegate GetDelegate(IntPtr L, int index, Type type)
        {
            IntPtr key = LuaAPI.lua_topointer(L, index);
            WeakReference weak;
            DelegateBridge bridge = null;
            if (bridges.TryGetValue(key, out weak))
            {
                bridge = weak.Target as DelegateBridge;
            }
            if (bridge == null)
            {
                LuaAPI.lua_pushvalue(L, index);
                bridge = new DelegateBridge(LuaAPI.lua_ref(L), luaEnv);
                bridges[key] = new WeakReference(bridge);
            }
            return bridge.GetDelegate(type);
        }

        public T[] GetParams<T>(IntPtr L, int index)
        {
            int top = LuaAPI.lua_gettop(L);
            T[] result = new T[Math.Max(0, top - index + 1)];
            for (int i = 0; i < result.Length; i++)
            {
                object value = GetObject(L, index + i, typeof(T));
                result[i] = value == null ? default(T) : (T)value;
            }
            return result;
        }

        #endregion

        #region reflection access

        /// <summary>The field, property, method group or nested type of that name, cached.</summary>
        private object FindMember(Type type, string name, bool isStatic)
        {
            var key = (type, name, isStatic);
            object member;
            if (members.TryGetValue(key, out member))
            {
                return member;
            }
            BindingFlags flags = BindingFlags.Public | (isStatic ? BindingFlags.Static | BindingFlags.FlattenHierarchy : BindingFlags.Instance);
            member = (object)type.GetField(name, flags)
                ?? type.GetProperties(flags).FirstOrDefault(p => p.Name == name && p.GetIndexParameters().Length == 0);
            if (member == null)
            {
                MethodBase[] methods = type.GetMethods(flags).Where(m => m.Name == name && !m.IsGenericMethodDefinition).ToArray();
                if (methods.Length > 0)
                {
                    member = new MethodGroup { Methods = methods, IsStatic = isStatic };
                }
            }
            if (member == null && isStatic)
            {
                member = type.GetNestedType(name, BindingFlags.Public);
            }
            members[key] = member;
            return member;
        }

        private static ObjectTranslator Find(IntPtr L)
        {
            return ObjectTranslatorPool.Instance.Find(L);
        }

        /// <summary>Runs a function called from Lua; a C# exception becomes a Lua error instead of crossing the native frames.</summary>
        internal static int Guarded(IntPtr L, Func<ObjectTranslator, int> body)
        {
            string error;
            try
            {
                return body(Find(L));
            }
            catch (Exception e)
            {
                error = (e.InnerException ?? e).ToString();
            }
            return LuaAPI.luaL_error(L, error);
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int ReflIndex(IntPtr L)
        {
            return Guarded(L, translator =>
            {
                object target = translator.FastGetCSObj(L, 1);
                bool isStatic = LuaAPI.lua_toboolean(L, 3);
                if (!isStatic && target is IList list && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER)
                {
                    translator.PushAny(L, list[LuaAPI.xlua_tointeger(L, 2)]);
                    return 1;
                }
                Type type = isStatic ? (Type)target : target.GetType();
                object member = translator.FindMember(type, LuaAPI.lua_tostring(L, 2), isStatic);
                switch (member)
                {
                    case FieldInfo field:
                        translator.PushAny(L, field.GetValue(isStatic ? null : target));
                        break;
                    case PropertyInfo property:
                        translator.PushAny(L, property.GetValue(isStatic ? null : target, null));
                        break;
                    case Type nested:
                        translator.PushClass(L, nested);
                        break;
                    default:
                        translator.PushAny(L, member);
                        break;
                }
                return 1;
            });
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int ReflNewIndex(IntPtr L)
        {
            return Guarded(L, translator =>
            {
                object target = translator.FastGetCSObj(L, 1);
                bool isStatic = LuaAPI.lua_toboolean(L, 4);
                Type type = isStatic ? (Type)target : target.GetType();
                string name = LuaAPI.lua_tostring(L, 2);
                object member = translator.FindMember(type, name, isStatic);
                switch (member)
                {
                    case FieldInfo field:
                        field.SetValue(isStatic ? null : target, translator.GetObject(L, 3, field.FieldType));
                        return 0;
                    case PropertyInfo property when property.GetSetMethod() != null:
                        property.SetValue(isStatic ? null : target, translator.GetObject(L, 3, property.PropertyType), null);
                        return 0;
                }
                throw new MissingMemberException(type + " has no writable member " + name);
            });
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int ReflNew(IntPtr L)
        {
            return Guarded(L, translator =>
            {
                Type type = (Type)translator.FastGetCSObj(L, 1);
                if (type.IsValueType && LuaAPI.lua_gettop(L) == 1)
                {
                    translator.PushAny(L, Activator.CreateInstance(type));
                    return 1;
                }
                return translator.Invoke(L, type.GetConstructors(), 2, null, type.Name);
            });
        }

        /// <summary>Calls a method group or a delegate held by the userdata at 1.</summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int CallMeta(IntPtr L)
        {
            return Guarded(L, translator =>
            {
                object callable = translator.FastGetCSObj(L, 1);
                if (callable is MethodGroup group)
                {
                    object target = group.IsStatic ? null : translator.FastGetCSObj(L, 2);
                    return translator.Invoke(L, group.Methods, group.IsStatic ? 2 : 3, target, group.Methods[0].Name);
                }
                if (callable is Delegate del)
                {
                    return translator.Invoke(L, new MethodBase[] { del.GetType().GetMethod("Invoke") }, 2, del, "delegate");
                }
                throw new InvalidOperationException("attempt to call " + callable);
            });
        }

        /// <summary>Picks the first overload whose parameters take the Lua arguments, and calls it.</summary>
        private int Invoke(IntPtr L, MethodBase[] candidates, int argStart, object target, string name)
        {
            int count = LuaAPI.lua_gettop(L) - argStart + 1;
            foreach (MethodBase method in candidates.OrderBy(m => m.GetParameters().Length == count ? 0 : 1))
            {
                ParameterInfo[] parameters = method.GetParameters();
                object[] args = MatchArguments(L, parameters, argStart, count);
                if (args == null)
                {
                    continue;
                }
                if (method is ConstructorInfo constructor)
                {
                    PushAny(L, constructor.Invoke(args));
                    return 1;
                }
                object result = method.Invoke(target, args);
                int pushed = 0;
                if (((MethodInfo)method).ReturnType != typeof(void))
                {
                    PushAny(L, result);
                    pushed++;
                }
                // ref and out parameters follow the return value, in parameter order.
                for (int i = 0; i < parameters.Length; i++)
                {
                    if (parameters[i].ParameterType.IsByRef)
                    {
                        PushAny(L, args[i]);
                        pushed++;
                    }
                }
                return pushed;
            }
            throw new ArgumentException("invalid arguments to " + name);
        }

        private object[] MatchArguments(IntPtr L, ParameterInfo[] parameters, int argStart, int count)
        {
            bool hasParams = parameters.Length > 0 && parameters[parameters.Length - 1].IsDefined(typeof(ParamArrayAttribute), false);
            int fixedCount = hasParams ? parameters.Length - 1 : parameters.Length;
            if (count > fixedCount && !hasParams)
            {
                return null;
            }
            for (int i = 0; i < fixedCount; i++)
            {
                if (i >= count ? !parameters[i].IsOptional && !parameters[i].IsOut : !Assignable(L, argStart + i, parameters[i].ParameterType))
                {
                    return null;
                }
            }
            Type element = hasParams ? parameters[fixedCount].ParameterType.GetElementType() : null;
            for (int i = fixedCount; i < count; i++)
            {
                if (!Assignable(L, argStart + i, element))
                {
                    return null;
                }
            }
            object[] args = new object[parameters.Length];
            for (int i = 0; i < fixedCount; i++)
            {
                args[i] = i < count ? GetObject(L, argStart + i, parameters[i].ParameterType) : parameters[i].IsOut ? null : parameters[i].DefaultValue;
            }
            if (hasParams)
            {
                Array rest = Array.CreateInstance(element, Math.Max(0, count - fixedCount));
                for (int i = 0; i < rest.Length; i++)
                {
                    rest.SetValue(GetObject(L, argStart + fixedCount + i, element), i);
                }
                args[fixedCount] = rest;
            }
            return args;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int Gc(IntPtr L)
        {
            ObjectTranslator translator = Find(L);
            if (translator == null)
            {
                return 0;
            }
            int index = translator.GetObjectIndex(L, 1);
            object obj;
            int mapped;
            if (translator.objects.TryGetValue(index, out obj))
            {
                translator.objects.Remove(index);
                if (!obj.GetType().IsValueType && translator.reverseMap.TryGetValue(obj, out mapped) && mapped == index)
                {
                    translator.reverseMap.Remove(obj);
                }
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int ToStringMeta(IntPtr L)
        {
            object obj = Find(L).FastGetCSObj(L, 1);
            LuaAPI.lua_pushstring(L, obj == null ? "null" : obj.ToString());
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int EqMeta(IntPtr L)
        {
            ObjectTranslator translator = Find(L);
            object left = translator.FastGetCSObj(L, 1);
            LuaAPI.lua_pushboolean(L, left != null && left.Equals(translator.FastGetCSObj(L, 2)));
            return 1;
        }

        /// <summary>The class table of a full type name, or nil when no loaded assembly has it.</summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int ImportType(IntPtr L)
        {
            return Guarded(L, translator =>
            {
                string name = LuaAPI.lua_tostring(L, 1);
                Type type;
                if (!translator.importedTypes.TryGetValue(name, out type))
                {
                    type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name)).FirstOrDefault(t => t != null);
                    translator.importedTypes[name] = type;
                }
                if (type == null)
                {
                    LuaAPI.lua_pushnil(L);
                }
                else
                {
                    translator.PushClass(L, type);
                }
                return 1;
            });
        }

        #endregion
    }
}

// Stand-in for xLua's LuaEnv: one Lua 5.4 state with the CS namespace, typeof, custom loaders
// and builtin modules.
using System;
using System.Collections.Generic;
using System.Text;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public class LuaEnv : IDisposable
    {
        public delegate byte[] CustomLoader(ref string filepath);

        internal static List<Action<LuaEnv, ObjectTranslator>> initers = new List<Action<LuaEnv, ObjectTranslator>>();

        public IntPtr rawL;
        public ObjectTranslator translator;
        public LuaTable Global;
        internal int errorFuncRef;
        private readonly List<CustomLoader> customLoaders = new List<CustomLoader>();

        const string Bootstrap = @"
local refl_index, refl_newindex, refl_new, cs_gc, cs_tostring, cs_call, cs_eq, import_type, searcher = ...
local rawget, rawset, setmetatable = rawget, rawset, setmetatable
local function obj_meta(meta, methods, getters, setters)
    meta.__index = function(o, k)
        local m = methods[k]
        if m ~= nil then return m end
        local g = getters[k]
        if g ~= nil then return g(o) end
        return refl_index(o, k, false)
    end
    meta.__newindex = function(o, k, v)
        local s = setters[k]
        if s ~= nil then s(o, v) else refl_newindex(o, k, v, false) end
    end
    meta.__gc, meta.__tostring, meta.__call, meta.__eq, meta.__csobj = cs_gc, cs_tostring, cs_call, cs_eq, true
    return meta
end
local function cls_meta(cls, meta, getters, setters, t)
    rawset(cls, 'UnderlyingSystemType', t)
    meta.__index = function(_, k)
        local g = getters[k]
        if g ~= nil then return g() end
        return refl_index(t, k, true)
    end
    meta.__newindex = function(_, k, v)
        local s = setters[k]
        if s ~= nil then s(v) else refl_newindex(t, k, v, true) end
    end
    if meta.__call == nil then
        meta.__call = function(_, ...) return refl_new(t, ...) end
    end
    return setmetatable(cls, meta)
end
local ns_meta = {}
ns_meta.__index = function(ns, k)
    local path = rawget(ns, '.fqn')
    local fqn = path and (path .. '.' .. k) or k
    local v = import_type(fqn) or setmetatable({['.fqn'] = fqn}, ns_meta)
    rawset(ns, k, v)
    return v
end
CS = setmetatable({}, ns_meta)
typeof = function(cls) return cls.UnderlyingSystemType end
table.insert(package.searchers, 2, searcher)
return obj_meta, cls_meta, function(e) return tostring(e) end
";

        public static void AddIniter(Action<LuaEnv, ObjectTranslator> initer)
        {
            initers.Add(initer);
        }

        public LuaEnv()
        {
            rawL = LuaAPI.luaL_newstate();
            LuaAPI.luaL_openlibs(rawL);
            translator = new ObjectTranslator(this, rawL);
            ObjectTranslatorPool.Instance.Add(rawL, translator);

            if (LuaAPI.luaL_loadbuffer(rawL, Encoding.UTF8.GetBytes(Bootstrap), "xlua_bootstrap") != 0)
            {
                ThrowExceptionFromError(0);
            }
            translator.PushBootstrapFunctions(rawL);
            LuaAPI.lua_pushstdcallcfunction(rawL, Searcher);
            if (LuaAPI.lua_pcall(rawL, 9, 3, 0) != 0)
            {
                ThrowExceptionFromError(0);
            }
            errorFuncRef = LuaAPI.lua_ref(rawL);
            translator.SetMetaBuilders(rawL);

            LuaAPI.lua_rawgeti(rawL, LuaAPI.LUA_REGISTRYINDEX, LuaAPI.LUA_RIDX_GLOBALS);
            Global = new LuaTable(LuaAPI.lua_ref(rawL), this);

            foreach (var initer in initers)
            {
                initer(this, translator);
            }
        }

        public void AddLoader(CustomLoader loader)
        {
            customLoaders.Add(loader);
        }

        /// <summary>Makes require(name) run the native opener.</summary>
        public void AddBuildin(string name, LuaDLL.lua_CSFunction initer)
        {
            LuaAPI.lua_getfield(rawL, LuaAPI.LUA_REGISTRYINDEX, "_PRELOAD");
            LuaAPI.lua_pushstdcallcfunction(rawL, initer);
            LuaAPI.lua_setfield(rawL, -2, name);
            LuaAPI.lua_pop(rawL, 1);
        }

        /// <summary>The package searcher that asks the custom loaders, in the order they were added.</summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int Searcher(IntPtr L)
        {
            return ObjectTranslator.Guarded(L, translator =>
            {
                LuaEnv env = translator.luaEnv;
                string name = LuaAPI.lua_tostring(L, 1);
                foreach (var loader in env.customLoaders)
                {
                    string path = name;
                    byte[] bytes = loader(ref path);
                    if (bytes != null)
                    {
                        if (LuaAPI.luaL_loadbuffer(L, bytes, "@" + path) != 0)
                        {
                            return LuaAPI.lua_error(L);
                        }
                        return 1;
                    }
                }
                LuaAPI.lua_pushstring(L, "\n\tno custom loader has '" + name + "'");
                return 1;
            });
        }

        /// <summary>
        /// In this stub the env argument is ignored; xLua's DoString makes that table the
        /// environment of the loaded chunk when one is given.
        /// </summary>
        public object[] DoString(string chunk, string chunkName = "chunk", LuaTable env = null)
        {
            int oldTop = LuaAPI.lua_gettop(rawL);
            LuaAPI.lua_getref(rawL, errorFuncRef);
            if (LuaAPI.luaL_loadbuffer(rawL, Encoding.UTF8.GetBytes(chunk), chunkName) != 0)
            {
                ThrowExceptionFromError(oldTop);
            }
            if (LuaAPI.lua_pcall(rawL, 0, LuaAPI.LUA_MULTRET, oldTop + 1) != 0)
            {
                ThrowExceptionFromError(oldTop);
            }
            object[] results = translator.PopValues(rawL, oldTop + 1);
            LuaAPI.lua_settop(rawL, oldTop);
            return results;
        }

        public LuaTable NewTable()
        {
            LuaAPI.lua_newtable(rawL);
            return new LuaTable(LuaAPI.lua_ref(rawL), this);
        }

        /// <summary>Runs a step of the Lua garbage collector.</summary>
        public void Tick()
        {
            // This stub's Tick only runs one step of the Lua collector, whereas xLua's Tick
            // releases the Lua references held by collected LuaTable and LuaFunction objects and
            // leaves collector steps to GcStep.
            LuaAPI.lua_gc(rawL, 5, 0);
        }

        public void ThrowExceptionFromError(int oldTop)
        {
            string message = LuaAPI.lua_tostring(rawL, -1) ?? "unknown Lua error";
            LuaAPI.lua_settop(rawL, oldTop);
            throw new LuaException(message);
        }

        public void Dispose()
        {
            // This stub closes the state without checking for C# delegates still bound to Lua
            // functions, unlike xLua, whose Dispose throws InvalidOperationException in that case.
            if (rawL == IntPtr.Zero)
            {
                return;
            }
            IntPtr L = rawL;
            LuaAPI.lua_close(L);
            ObjectTranslatorPool.Instance.Remove(L);
            rawL = IntPtr.Zero;
        }
    }
}

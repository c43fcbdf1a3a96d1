// Stand-in for xLua's ObjectTranslatorPool: finds the translator of a Lua state.
using System;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public class ObjectTranslatorPool
    {
        public static ObjectTranslatorPool Instance = new ObjectTranslatorPool();

        private readonly Dictionary<IntPtr, ObjectTranslator> translators = new Dictionary<IntPtr, ObjectTranslator>();

        public void Add(IntPtr L, ObjectTranslator translator)
        {
            translators[L] = translator;
        }

        public void Remove(IntPtr L)
        {
            translators.Remove(L);
        }

        /// <summary>
        /// A coroutine runs on a state of its own, which belongs to the environment of the main
        /// state its registry holds.
        /// </summary>
        public ObjectTranslator Find(IntPtr L)
        {
            ObjectTranslator translator;
            if (!translators.TryGetValue(L, out translator))
            {
                LuaAPI.lua_rawgeti(L, LuaAPI.LUA_REGISTRYINDEX, LuaAPI.LUA_RIDX_MAINTHREAD);
                translators.TryGetValue(LuaAPI.lua_tothread(L, -1), out translator);
                LuaAPI.lua_pop(L, 1);
            }
            return translator;
        }
    }
}

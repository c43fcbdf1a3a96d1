// Stand-in for xLua's native layer (LuaDLL): a small replacement written from its callers, over
// Debian's liblua5.4. The xlua_* helpers that xLua's own native library adds are done here in C#.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace XLua
{
    public enum LuaTypes
    {
        LUA_TNONE = -1,
        LUA_TNIL = 0,
        LUA_TBOOLEAN = 1,
        LUA_TLIGHTUSERDATA = 2,
        LUA_TNUMBER = 3,
        LUA_TSTRING = 4,
        LUA_TTABLE = 5,
        LUA_TFUNCTION = 6,
        LUA_TUSERDATA = 7,
        LUA_TTHREAD = 8,
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type type) { }
    }

    namespace LuaDLL
    {
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int lua_CSFunction(IntPtr L);

        public static class Lua
        {
            const string LUADLL = "liblua5.4.so.0";
            public const int LUA_REGISTRYINDEX = -1001000;
            public const int LUA_RIDX_MAINTHREAD = 1;
            public const int LUA_RIDX_GLOBALS = 2;
            public const int LUA_MULTRET = -1;

            // Native code keeps only a pointer, so every delegate handed to Lua stays referenced.
            static readonly List<lua_CSFunction> pinned = new List<lua_CSFunction>();

            [DllImport(LUADLL)] public static extern IntPtr luaL_newstate();
            [DllImport(LUADLL)] public static extern void luaL_openlibs(IntPtr L);
            [DllImport(LUADLL)] public static extern void lua_close(IntPtr L);
            [DllImport(LUADLL)] public static extern int lua_gettop(IntPtr L);
            [DllImport(LUADLL)] public static extern void lua_settop(IntPtr L, int idx);
            [DllImport(LUADLL)] public static extern void lua_pushvalue(IntPtr L, int idx);
            [DllImport(LUADLL)] public static extern void lua_rotate(IntPtr L, int idx, int n);
            [DllImport(LUADLL)] public static extern int lua_absindex(IntPtr L, int idx);
            [DllImport(LUADLL)] public static extern LuaTypes lua_type(IntPtr L, int idx);
            [DllImport(LUADLL)] public static extern int lua_isinteger(IntPtr L, int idx);
            [DllImport(LUADLL)] public static extern double lua_tonumberx(IntPtr L, int idx, IntPtr isnum);
            [DllImport(LUADLL)] public static extern long lua_tointegerx(IntPtr L, int idx, IntPtr isnum);
            [DllImport(LUADLL, EntryPoint = "lua_toboolean")] static extern int lua_toboolean_(IntPtr L, int idx);
            [DllImport(LUADLL)] public static extern IntPtr lua_tolstring(IntPtr L, int idx, out UIntPtr len);
            [DllImport(LUADLL)] public static extern IntPtr lua_touserdata(IntPtr L, int idx);
            [DllImport(LUADLL)] public static extern IntPtr lua_topointer(IntPtr L, int idx);
            [DllImport(LUADLL)] public static extern void lua_pushnil(IntPtr L);
            [DllImport(LUADLL)] public static extern void lua_pushnumber(IntPtr L, double n);
            [DllImport(LUADLL)] public static extern void lua_pushinteger(IntPtr L, long n);
            [DllImport(LUADLL)] static extern IntPtr lua_pushlstring(IntPtr L, byte[] s, UIntPtr len);
            [DllImport(LUADLL, EntryPoint = "lua_pushboolean")] static extern void lua_pushboolean_(IntPtr L, int b);
            [DllImport(LUADLL)] static extern void lua_pushcclosure(IntPtr L, IntPtr fn, int n);
            [DllImport(LUADLL)] public static extern void lua_createtable(IntPtr L, int narr, int nrec);
            [DllImport(LUADLL)] public static extern IntPtr lua_newuserdatauv(IntPtr L, UIntPtr size, int nuvalue);
            [DllImport(LUADLL)] public static extern int lua_getfield(IntPtr L, int idx, string k);
            [DllImport(LUADLL)] public static extern void lua_setfield(IntPtr L, int idx, string k);
            [DllImport(LUADLL)] public static extern int lua_rawget(IntPtr L, int idx);
            [DllImport(LUADLL)] public static extern void lua_rawset(IntPtr L, int idx);
            [DllImport(LUADLL)] public static extern int lua_rawgeti(IntPtr L, int idx, long n);
            [DllImport(LUADLL)] public static extern IntPtr lua_tothread(IntPtr L, int idx);
            [DllImport(LUADLL)] public static extern void lua_rawseti(IntPtr L, int idx, long n);
            [DllImport(LUADLL)] public static extern int lua_gettable(IntPtr L, int idx);
            [DllImport(LUADLL)] public static extern void lua_settable(IntPtr L, int idx);
            [DllImport(LUADLL)] public static extern int lua_setmetatable(IntPtr L, int idx);
            [DllImport(LUADLL)] public static extern int lua_getmetatable(IntPtr L, int idx);
            [DllImport(LUADLL)] public static extern int lua_next(IntPtr L, int idx);
            [DllImport(LUADLL)] public static extern int lua_rawequal(IntPtr L, int idx1, int idx2);
            [DllImport(LUADLL)] static extern int luaL_loadbufferx(IntPtr L, byte[] buff, UIntPtr sz, string name, string mode);
            [DllImport(LUADLL)] static extern int lua_pcallk(IntPtr L, int nargs, int nresults, int errfunc, IntPtr ctx, IntPtr k);
            [DllImport(LUADLL)] public static extern int lua_error(IntPtr L);
            [DllImport(LUADLL)] public static extern int luaL_ref(IntPtr L, int t);
            [DllImport(LUADLL)] public static extern void luaL_unref(IntPtr L, int t, int r);
            [DllImport(LUADLL)] public static extern int lua_gc(IntPtr L, int what, int data);

            public static void lua_pop(IntPtr L, int n) { lua_settop(L, -n - 1); }
            public static void lua_insert(IntPtr L, int idx) { lua_rotate(L, idx, 1); }
            public static void lua_newtable(IntPtr L) { lua_createtable(L, 0, 0); }
            public static bool lua_isnil(IntPtr L, int idx) { return lua_type(L, idx) == LuaTypes.LUA_TNIL; }
            public static bool lua_toboolean(IntPtr L, int idx) { return lua_toboolean_(L, idx) != 0; }
            public static void lua_pushboolean(IntPtr L, bool b) { lua_pushboolean_(L, b ? 1 : 0); }
            public static double lua_tonumber(IntPtr L, int idx) { return lua_tonumberx(L, idx, IntPtr.Zero); }
            public static void lua_getref(IntPtr L, int reference) { lua_rawgeti(L, LUA_REGISTRYINDEX, reference); }

            public static int lua_ref(IntPtr L)
            {
                return luaL_ref(L, LUA_REGISTRYINDEX);
            }

            public static void lua_unref(IntPtr L, int reference)
            {
                luaL_unref(L, LUA_REGISTRYINDEX, reference);
            }

            public static void lua_pushstdcallcfunction(IntPtr L, lua_CSFunction function)
            {
                lock (pinned)
                {
                    pinned.Add(function);
                }
                lua_pushcclosure(L, Marshal.GetFunctionPointerForDelegate(function), 0);
            }

            public static void lua_pushstring(IntPtr L, string str)
            {
                if (str == null)
                {
                    lua_pushnil(L);
                    return;
                }
                byte[] bytes = Encoding.UTF8.GetBytes(str);
                lua_pushlstring(L, bytes, (UIntPtr)bytes.Length);
            }

            public static void lua_pushstring(IntPtr L, byte[] bytes)
            {
                lua_pushlstring(L, bytes, (UIntPtr)bytes.Length);
            }

            public static byte[] lua_tobytes(IntPtr L, int idx)
            {
                LuaTypes type = lua_type(L, idx);
                if (type != LuaTypes.LUA_TSTRING && type != LuaTypes.LUA_TNUMBER)
                {
                    return null;
                }
                UIntPtr len;
                IntPtr str = lua_tolstring(L, idx, out len);
                byte[] bytes = new byte[(int)len];
                Marshal.Copy(str, bytes, 0, bytes.Length);
                return bytes;
            }

            public static string lua_tostring(IntPtr L, int idx)
            {
                byte[] bytes = lua_tobytes(L, idx);
                return bytes == null ? null : Encoding.UTF8.GetString(bytes);
            }

            public static void xlua_pushinteger(IntPtr L, int n) { lua_pushinteger(L, n); }

            public static void lua_pushint64(IntPtr L, long n) { lua_pushinteger(L, n); }

            public static long lua_toint64(IntPtr L, int idx)
            {
                return lua_isinteger(L, idx) != 0 ? lua_tointegerx(L, idx, IntPtr.Zero) : (long)lua_tonumber(L, idx);
            }

            public static int xlua_tointeger(IntPtr L, int idx)
            {
                return (int)lua_toint64(L, idx);
            }

            public static bool xlua_is_eq_str(IntPtr L, int idx, string str)
            {
                return lua_type(L, idx) == LuaTypes.LUA_TSTRING && lua_tostring(L, idx) == str;
            }

            public static int luaL_loadbuffer(IntPtr L, byte[] buff, string name)
            {
                return luaL_loadbufferx(L, buff, (UIntPtr)buff.Length, name, null);
            }

            public static int lua_pcall(IntPtr L, int nArgs, int nResults, int errfunc)
            {
                return lua_pcallk(L, nArgs, nResults, errfunc, IntPtr.Zero, IntPtr.Zero);
            }

            /// <summary>Pushes the error handler and the function; returns the handler's index.</summary>
            public static int pcall_prepare(IntPtr L, int errorFuncRef, int funcRef)
            {
                lua_getref(L, errorFuncRef);
                lua_getref(L, funcRef);
                return lua_gettop(L) - 1;
            }

            /// <summary>Raises a Lua error with the message; it does not return to the caller.</summary>
            public static int luaL_error(IntPtr L, string message)
            {
                // Unlike the C library's luaL_error, the message is pushed as it is, with no
                // chunk-and-line prefix and no format expansion.
                lua_pushstring(L, message);
                return lua_error(L);
            }

            // The three native extensions xLua can build in are not part of this build.
            [MonoPInvokeCallback(typeof(lua_CSFunction))]
            public static int LoadRapidJson(IntPtr L) { return luaL_error(L, "rapidjson is not part of this build"); }

            [MonoPInvokeCallback(typeof(lua_CSFunction))]
            public static int LoadLpeg(IntPtr L) { return luaL_error(L, "lpeg is not part of this build"); }

            [MonoPInvokeCallback(typeof(lua_CSFunction))]
            public static int LoadLuaProfobuf(IntPtr L) { return luaL_error(L, "pb is not part of this build"); }
        }
    }
}

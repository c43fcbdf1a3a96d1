// Stand-in for xLua's LuaException: a Lua error that reached C#, carrying the Lua message.
using System;

namespace XLua
{
    public class LuaException : Exception
    {
        public LuaException(string message) : base(message) { }
    }
}

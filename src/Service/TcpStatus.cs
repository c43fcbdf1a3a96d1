/*
 * States of a TcpProcess connection: Connecting, then Connected or Disconnet.
 */
using XLua;

namespace Service
{
    [LuaCallCSharp(GenFlag.No)]
    public enum TcpStatus
    {
        None,
        Connecting,
        Connected,
        Disconnet,
    }
}

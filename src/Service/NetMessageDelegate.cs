/*
 * A delegate type that Lua functions can implement to receive NetCallBackMessage.
 */
using XLua;

namespace Service
{
    [CSharpCallLua]
    public delegate void NetMessageDelegate(NetCallBackMessage msg);
}

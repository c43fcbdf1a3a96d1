using XLua;

namespace Service
{
    /// <summary>
    /// Play hands the queued messages to Lua each frame; Pause keeps them queued.
    /// </summary>
    [LuaCallCSharp(GenFlag.No)]
    public enum NetMsgParseStatus
    {
        Pause,
        Play,
    }
}

namespace ValviRia.Game
{
    /// <summary>
    /// Held by LuaManager and LuaCommon; nothing in this layer calls a member of it.
    /// </summary>
    public class AES_CBCEncodeForLua
    {
    }
}

namespace ValviRia.Game
{
    public static class GameSet
    {
        /// <summary>
        /// In single play LuaManager's loader strips the STRIP_GAME_NET_CODE spans from required files.
        /// </summary>
        public static bool IsSinglePlay = false;
    }
}

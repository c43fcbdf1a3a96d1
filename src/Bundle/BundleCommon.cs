namespace Bundle
{
    /// <summary>
    /// Where the game's resources live, relative to the Resources folder.
    /// </summary>
    public class BundleCommon
    {
        private static BundleCommon mGameResData;

        public string AssetResParentPath = "ValviRia/GameResources";

        public static BundleCommon LoadGameResData()
        {
            if (mGameResData == null)
            {
                mGameResData = new BundleCommon();
            }
            return mGameResData;
        }
    }
}

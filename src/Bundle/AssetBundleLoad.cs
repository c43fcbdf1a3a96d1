using System;
using UnityEngine;

namespace Bundle
{
    /// <summary>
    /// Loads the game's assets: through the editor loader once one is registered, else from Resources.
    /// </summary>
    public class AssetBundleLoad : BaseInstance<AssetBundleLoad>
    {
        /// <summary>
        /// The game whose assets are loaded; -1 until a game is chosen.
        /// </summary>
        public static int GameID = -1;

        private Func<string, UnityEngine.Object> mEditorModelLoadResources;

        public static void SetGameID(int gameID)
        {
            GameID = gameID;
        }

        public void SetEditorModelLoadResourcesDelegate(Func<string, UnityEngine.Object> loader)
        {
            mEditorModelLoadResources = loader;
        }

        /// <summary>
        /// path is relative to the Resources folder and has no extension; the editor loader takes
        /// it relative to Application.dataPath.
        /// </summary>
        public UnityEngine.Object LoadResource(string path)
        {
            if (mEditorModelLoadResources != null)
            {
                return mEditorModelLoadResources("/Resources/" + path);
            }
            return Resources.Load(path);
        }

        public override void CleanUpData()
        {
        }
    }
}

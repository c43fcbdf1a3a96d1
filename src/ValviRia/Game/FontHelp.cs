/*
 * Loads fonts by name from the font resource folder through CommonTool.LoadResource, caching each
 * one in a dictionary so repeated requests for a name return the first result. Instance creates
 * the component lazily on a GameObject that survives scene loads.
 */
using UnityEngine;
using System.Collections.Generic;
using XLua;

namespace ValviRia.Game
{
    [LuaCallCSharp(GenFlag.No)]
    public class FontHelp : MonoBehaviour
    {
        const string basePath = "ValviRia/GameResources/Font/";

        private FontHelp() { }

        private static FontHelp _instance;
        public static FontHelp Instance
        {
            get
            {
                if (_instance == null)
                {
                    GameObject go = new GameObject("FontHelp");
                    DontDestroyOnLoad(go);
                    _instance = go.AddComponent<FontHelp>();
                }
                return _instance;
            }
        }

        private Dictionary<string, Font> _fontDic;

        public Font GetFontByName(string fontName)
        {
            if (_fontDic == null)
            {
                _fontDic = new Dictionary<string, Font>();
            }
            if (_fontDic.ContainsKey(fontName))
            {
                return _fontDic[fontName];
            }
            // The result is cast with as, so a loaded object that is not a Font is cached as null
            // and returned for that name from then on.
            Font font = CommonTool.LoadResource(basePath + fontName, LoadBundleType.Font) as Font;
            _fontDic.Add(fontName, font);
            return font;
        }

    }
}

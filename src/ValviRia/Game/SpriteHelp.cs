/*
 * Looks up sprites from a serialized array by index or by name, returning null when nothing
 * matches.
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;

namespace ValviRia.Game
{
    [LuaCallCSharp(GenFlag.No)]
    public class SpriteHelp : MonoBehaviour
    {
        public Sprite[] AllSprite;
        private Dictionary<string, Sprite> _spriteDic;

        public Sprite GetSpriteById(int id)
        {
            if (id < 0 || id >= AllSprite.Length)
            {
                return null;
            }
            return AllSprite[id];
        }

        public Sprite GetSpriteByName(string spriteName)
        {
            // The name map is built on first use, so sprites added to AllSprite later are not
            // found by name; among sprites with the same name the later one wins.
            if (_spriteDic == null)
            {
                _spriteDic = new Dictionary<string, Sprite>();
                foreach (var s in AllSprite)
                {
                    _spriteDic[s.name] = s; // 方便快速查询 不需要同名
                }
            }

            if (_spriteDic.ContainsKey(spriteName))
            {
                return _spriteDic[spriteName];
            }
            return null;
        }
    }
}

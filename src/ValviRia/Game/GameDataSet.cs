/*
 * Lets Lua store and read string, float and int values by key through PlayerPrefs. Each getter
 * returns the supplied default when the key is absent. Save forces pending writes to disk;
 * otherwise Unity writes them when the application quits.
 */
using UnityEngine;
using XLua;

namespace ValviRia.Game
{
    [LuaCallCSharp(GenFlag.No)]
    public class GameDataSet
    {

        public static void SaveString(string tag, string value)
        {
            PlayerPrefs.SetString(tag, value);
        }
        public static string GetString(string tag, string defaultValue)
        {
            return PlayerPrefs.GetString(tag, defaultValue);
        }
        public static void SaveFloat(string tag, float value)
        {
            PlayerPrefs.SetFloat(tag, value);
        }
        public static float GetFloat(string tag, float defaultValue)
        {
            return PlayerPrefs.GetFloat(tag, defaultValue);
        }
        public static void SaveInt(string tag, int value)
        {
            PlayerPrefs.SetInt(tag, value);
        }
        public static int GetInt(string tag, int defaultValue)
        {
            return PlayerPrefs.GetInt(tag, defaultValue);
        }

        //清除缓存
        public static void CleanUpGameData()
        {
            // Removes every PlayerPrefs key, including keys written elsewhere, not only those set
            // through this class.
            PlayerPrefs.DeleteAll();
        }

        public static void Save()
        {
            PlayerPrefs.Save();
        }

        public static bool HasKey(string key)
        {
            return PlayerPrefs.HasKey(key);
        }

    }
}

/*
 * Builds configuration dictionaries on first access by running Lua config modules through
 * LuaManager and copying their tables into C# collections. Each module path starts from the game
 * resource data's parent path. Results are cached in fields, so later reads reuse the first load.
 */
using System.Collections.Generic;
using XLua;

public class ConfigManager :BaseMonoInstance<ConfigManager>
{
    private Dictionary<string, LanguageConfig> languageConfigDic;
    //多语言Dictionary
    private Dictionary<string, Dictionary<string, string>> mlanguageConfigDic;
    //一般配置
    private Dictionary<int, CommonConfig> commonConfigDic;
    //一级lua文件路径
    public string ConfigParentPath
    {
        get { return Bundle.BundleCommon.LoadGameResData().AssetResParentPath; }
    }
    public Dictionary<string, Dictionary<string, string>> LanguageConfigDic
    {
        get 
        {
            if (mlanguageConfigDic == null)
            {
                mlanguageConfigDic = new Dictionary<string, Dictionary<string, string>>();

                // Lua's require caches the loaded module, and the first DoString result is the
                // table that module returns.
                LuaTable Tables = BaseMonoInstance<LuaManager>.Instance.DoString("return require'" + ConfigParentPath + "/LuaFile/GameConfig/LanguageEnglishConfig'", string.Empty)[0] as LuaTable;

                foreach (int index in Tables.GetKeys<int>())
                {
                    LuaTable ent = Tables.Get<LuaTable>(index);
                    // Each entry's Key field becomes the outer key, and all of the entry's string
                    // fields, Key included, are copied into the inner dictionary, so a repeated
                    // Key replaces the earlier entry.
                    string Key = ent.Get<string>("Key");
                    Dictionary<string, string> dicValue = new Dictionary<string, string>();
                    ent.ForEach<string, string>((key, val) =>
                    {
                        dicValue[key] = val;
                    });
                    mlanguageConfigDic[Key] = dicValue;
                }
            }         
            return mlanguageConfigDic; 
        }
    }
    
    public Dictionary<int,CommonConfig> CommonConfigDic
    {
        get 
        {
            if (commonConfigDic == null)
            {
                commonConfigDic =new Dictionary<int, CommonConfig>();
                LuaTable Tables = BaseMonoInstance<LuaManager>.Instance.DoString("return require'"+ConfigParentPath+"/LuaFile/GameConfig/CommonConfig'", string.Empty)[0] as LuaTable;
                foreach (int key in Tables.GetKeys<int>())
                {
                    CommonConfig val = null;
                    Tables.Get<int, CommonConfig>(key, out val);
                    // Entries that do not map to a CommonConfig are skipped rather than stored as
                    // null.
                    if (val!=null)
                    {
                        commonConfigDic[key] = val;
                    }
                }
            }
            return commonConfigDic; 
        }
    }
    public ConfigManager()
    {
    }

    public override void CleanUpData()
    {
    }
}

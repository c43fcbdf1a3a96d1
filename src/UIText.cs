/*
 * A Text whose text value is treated as a localization key. Assigning text, SetText or
 * SetTextTable stores the key and its format parameters. The key is then looked up in
 * ConfigManager's LanguageConfigDic for the current LanguageType and formatted with
 * CommonTool.FormatStr. The result passes through LanguageConvertTools, with a per-language cache,
 * and is written to base.text. SetLanguageKey changes the static language and raises
 * SwithLanguageEvent, and each live instance handles it by looking its key up again and swapping
 * its font. Outside play mode no lookup runs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using XLua;

[LuaCallCSharp(GenFlag.No)]
public class UIText : Text
{
    public static event Action SwithLanguageEvent;
    public static string LanguageType = "English";
    public static ValviRia.Game.FontHelp mFontHelp;
    public static bool ActiveLanguageSwith = true;
    /// <summary>
    /// Config row 1, fetched by the first instance to wake and then shared; it supplies the font
    /// name for each language.
    /// </summary>
    private static CommonConfig mCommonConfig = null;
    /// <summary>
    /// The formatted string before conversion, kept so FallBackText can restore it.
    /// </summary>
    private string mOldText = string.Empty;
    /// <summary>
    /// For each language, maps an input string to its converted form, filled the first time each
    /// string is converted.
    /// </summary>
    public static Dictionary<string, Dictionary<string, string>> ConvertDic = new Dictionary<string, Dictionary<string, string>>();



    private string defaultKey;
    private string[] param;
    public static void SetLanguageKey(string keytype)
    {
        LanguageType = keytype;
        if (SwithLanguageEvent != null)
        {
            SwithLanguageEvent();
        }
    }
    protected override void Awake()
    {
        // Best fit is turned on with the designed size as its ceiling, so long translations shrink
        // to fit the rect.
        resizeTextForBestFit = true;
        resizeTextMaxSize = this.fontSize;
        if (!Application.isPlaying)
        {
            return;
        }
        SwithLanguageEvent += SetText;
        // A key already set through the setter or SetText is kept; otherwise the serialized text
        // becomes the key.
        if (string.IsNullOrEmpty(defaultKey))
        {
            defaultKey = text;
        }

        base.Awake();
        if (mCommonConfig == null)
        {
            BaseMonoInstance<ConfigManager>.Instance.CommonConfigDic.TryGetValue(1, out mCommonConfig);
        }
    }
    protected override void OnDestroy()
    {
        SwithLanguageEvent -= SetText;
        base.OnDestroy();
    }
    public void SetText(string res, params string[] param)
    {
        defaultKey = res;
        this.param = param;
        SetText();
    }
    public void SetTextTable(string res, LuaTable parame)
    {
        if (parame != null)
        {
            List<string> parameStr = new List<string>();
            parame.ForEach<int, string>((Key, value) =>
            {
                parameStr.Add(value);
            });
            defaultKey = res;
            param = parameStr.ToArray();
            SetText();
        }
        else
        {
            // A null table goes through the params overload, which leaves param null so no
            // parameters are stored.
            this.SetText(res, null);
        }
    }
    protected override void OnEnable()
    {
        if (Application.isPlaying)
        {
            SetText();
        }
        base.OnEnable();
    }
    public override string text
    {
        get
        {
            return base.text;
        }
        set
        {
            base.text = value;
            // Whatever is assigned becomes the new key and clears earlier parameters; null is
            // stored as an empty key.
            defaultKey = value ?? string.Empty;
            param = null;
            if (Application.isPlaying)
            {
                SetText();
            }
        }
    }
    private void ChangedFont()
    {
        switch (LanguageType)
        {
            case "English":
                this.font = ValviRia.Game.FontHelp.Instance.GetFontByName(mCommonConfig.EnglishFont);
                break;
            case "Ben":
                this.font = ValviRia.Game.FontHelp.Instance.GetFontByName(mCommonConfig.BenFont);
                break;
            case "Guj":
                this.font = ValviRia.Game.FontHelp.Instance.GetFontByName(mCommonConfig.GujFont);
                break;
            case "Hin":
                this.font = ValviRia.Game.FontHelp.Instance.GetFontByName(mCommonConfig.HinFont);
                break;
            case "Mar":
                this.font = ValviRia.Game.FontHelp.Instance.GetFontByName(mCommonConfig.MarFont);
                break;
            case "Tel":
                this.font = ValviRia.Game.FontHelp.Instance.GetFontByName(mCommonConfig.TelFont);
                break;
            default:
                // Languages not listed fall back to the English font.
                this.font = ValviRia.Game.FontHelp.Instance.GetFontByName(mCommonConfig.EnglishFont);
                break;
        }
    }
    public static string GetLanguageStr(string key, string type)
    {
        var result = key;
        if (BaseMonoInstance<ConfigManager>.Instance.LanguageConfigDic.TryGetValue(key, out var value))
        {
            // A missing language entry keeps the key.
            result = value.TryGetValue(type, out var text) ? text : key;
        }
        return result;
    }
    private string GetText(string str)
    {
        string result = str;
        if (BaseMonoInstance<ConfigManager>.Instance.LanguageConfigDic.TryGetValue(result, out var value))
        {
            // A key with no entry for the current language keeps the key itself as the text.
            result = value.TryGetValue(LanguageType.ToString(), out var text) ? text : str;
        }
        // The font is switched on every lookup, so a language change updates both the text and the
        // font through this call.
        ChangedFont();
        return result;
    }
    private void SetText()
    {
        var textStr = GetText(defaultKey);
        textStr = CommonTool.FormatStr(textStr, param);
        mOldText = textStr;
        textStr = ConvertText(textStr);
        // Writing base.text rather than this.text bypasses the overridden setter, which would
        // otherwise store the translated string as the key and re-enter SetText.
        if (this.text != textStr)
        {
            base.text = textStr;
        }
    }
    public string ConvertText(string mtext)
    {
        if (ActiveLanguageSwith)
        {
            Dictionary<string, string> dic;
            if (ConvertDic.ContainsKey(LanguageType))
            {
                dic = ConvertDic[LanguageType];
            }
            else
            {
                dic = new Dictionary<string, string>();
                ConvertDic.Add(LanguageType, dic);
            }
            if (dic.ContainsKey(mtext))
            {
                mtext = dic[mtext];
            }
            else
            {
                var text = LanguageConvertTools.ConvertText(mtext);
                dic.Add(mtext, text);
                mtext = text;
            }
        }
        return mtext;
    }
    public void FallBackText()
    {
        if (this.text != mOldText)
        {
            base.text = mOldText;
        }
    }
    public float GetPreferredWidth(float scaleFactor = 1.125f)
    {
        var settings = this.GetGenerationSettings(Vector2.zero);
        settings.scaleFactor = scaleFactor;
        // Measures at the given scale and divides the scale back out, e.g. a width of 225 at the
        // default 1.125 gives 200.
        return (this.cachedTextGeneratorForLayout.GetPreferredWidth(m_Text, settings) / scaleFactor);
    }
}

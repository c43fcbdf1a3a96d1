using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using UnityEngine;
using UnityEngine.SceneManagement;
using ValviRia.Game;
using XLua;

/// <summary>
/// Static helpers for Lua and the rest of the project. Time stamps are Unix seconds in UTC (the
/// Ms variant milliseconds), shown as "yyyy-MM-dd HH:mm:ss"; lists in strings are split on ','.
/// </summary>
[LuaCallCSharp(GenFlag.No)]
public class CommonTool
{
    private const string DateFormat = "yyyy-MM-dd HH:mm:ss";
    private const string LoginTokenKey = "LoginToken";
    private static readonly DateTime UnixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
    // Emoji: the emoji planes U+1F000-U+1FAFF, the symbol blocks U+2300-U+23FF, U+2600-U+27BF and U+2B00-U+2BFF,
    // and the joiner, selector and keycap marks that glue them; all other text stays.
    private static readonly Regex EmojiRegex = new Regex(@"[\uD83C-\uD83E][\uDC00-\uDFFF]|[\u2300-\u23FF\u2600-\u27BF\u2B00-\u2BFF]|[\u200D\uFE0F\u20E3]");

    /// <summary>
    /// The XML document read by InitBaseXmlData.
    /// </summary>
    public static XmlDocument BaseXmlData;

    /// <summary>
    /// Chooses the game whose assets are loaded.
    /// </summary>
    public static void SetLoadAssetGameType(int gameType)
    {
        Bundle.AssetBundleLoad.SetGameID(gameType);
    }

    public static UnityEngine.Object LoadResource(string path, LoadBundleType loadType)
    {
        return Bundle.AssetBundleLoad.Instance.LoadResource(path);
    }

    /// <summary>
    /// abMode names a LoadBundleType. Loading is synchronous here, whatever isSync says.
    /// </summary>
    public static UnityEngine.Object LoadResource(string path, string abMode, bool isSync = true)
    {
        return LoadResource(path, (LoadBundleType)Enum.Parse(typeof(LoadBundleType), abMode));
    }

    /// <summary>
    /// path_out gives back the path that was loaded.
    /// </summary>
    public static UnityEngine.Object LoadResource(string path, string abMode, bool isSync, ref string path_out)
    {
        path_out = path;
        return LoadResource(path, abMode, isSync);
    }

    /// <summary>
    /// The text of Resources/&lt;file&gt;.lua under Application.dataPath, or null when there is none.
    /// Every Lua file lives in that one folder, so dicUseDefaultLoad changes nothing here.
    /// </summary>
    public static string LoadLuaFile(string file, bool dicUseDefaultLoad)
    {
        string path = Application.dataPath + "/Resources/" + file + ".lua";
        return File.Exists(path) ? File.ReadAllText(path) : null;
    }

    public static string GetSystemLanguage()
    {
        return Application.systemLanguage.ToString();
    }

    public static long GetTimeStamp()
    {
        return (long)(DateTime.UtcNow - UnixEpoch).TotalSeconds;
    }

    public static int GetTimeStamp(DateTime dt)
    {
        return (int)(dt.ToUniversalTime() - UnixEpoch).TotalSeconds;
    }

    public static long GetTimeStampMs()
    {
        return (long)(DateTime.UtcNow - UnixEpoch).TotalMilliseconds;
    }

    public static DateTime GetDate()
    {
        return DateTime.UtcNow;
    }

    public static string TimeStampCoveDateTime(long t)
    {
        return UnixEpoch.AddSeconds(t).ToString(DateFormat, CultureInfo.InvariantCulture);
    }

    public static string GetMD5(string pToBeEncrypted)
    {
        return MD5Utils.EncodeText(pToBeEncrypted);
    }

    /// <summary>
    /// A new GameObject carrying an AudioSource.
    /// </summary>
    public static AudioSource AddAudioSource()
    {
        return new GameObject("AudioSource").AddComponent<AudioSource>();
    }

    public static Vector3 GetVector3ByStr(string vectorStr)
    {
        float[] values = vectorStr.Split(',').Select(v => float.Parse(v, CultureInfo.InvariantCulture)).ToArray();
        return new Vector3(values[0], values[1], values[2]);
    }

    public static byte[] GetByte(string str)
    {
        return Encoding.UTF8.GetBytes(str);
    }

    public static string[] GetListStringByStr(string str)
    {
        return str.Split(',');
    }

    public static List<int> GetListIntByStr(string str)
    {
        return GetListStringByStr(str).Select(int.Parse).ToList();
    }

    public static float GetSqrDis(Vector3 pointA, Vector3 pointB)
    {
        return (pointA - pointB).sqrMagnitude;
    }

    /// <summary>
    /// Loads the XML text asset at xmlPath (under Resources) and parses it into BaseXmlData.
    /// </summary>
    public static void InitBaseXmlData(string xmlPath)
    {
        TextAsset asset = LoadResource(xmlPath, LoadBundleType.TextAsset) as TextAsset;
        BaseXmlData = new XmlDocument();
        BaseXmlData.LoadXml(asset.text);
    }

    public static bool IsActiveScene(string scenceName)
    {
        return SceneManager.GetActiveScene().name == scenceName;
    }

    public static string StringFormat(string format, string param)
    {
        return string.Format(format, param);
    }

    /// <summary>
    /// The device model and operating system, separated by '|'.
    /// </summary>
    public static string GetSystemInfo()
    {
        return SystemInfo.deviceModel + "|" + SystemInfo.operatingSystem;
    }

    public static string GetDeviceUniqueIdentifierMd5()
    {
        return MD5Utils.EncodeText(SystemInfo.deviceUniqueIdentifier);
    }

    /// <summary>
    /// Keeps the token in PlayerPrefs and returns it.
    /// </summary>
    public static string GetLoginToken(string token)
    {
        PlayerPrefs.SetString(LoginTokenKey, token);
        return token;
    }

    /// <summary>
    /// The token kept last, or empty.
    /// </summary>
    public static string GetLoginToken()
    {
        return PlayerPrefs.GetString(LoginTokenKey, string.Empty);
    }

    /// <summary>
    /// str is base64 of gzip-compressed UTF-8 text; null when it does not decompress.
    /// </summary>
    public static string Decompress(string str)
    {
        byte[] bytes = GZIPTool.DeCompress(Convert.FromBase64String(str));
        return bytes == null ? null : Encoding.UTF8.GetString(bytes);
    }

    /// <summary>
    /// The great-circle distance in metres between two points given in degrees.
    /// </summary>
    public static double GetDistance(double lat1, double lng1, double lat2, double lng2)
    {
        const double earthRadius = 6371000;
        double radLat1 = lat1 * Math.PI / 180, radLat2 = lat2 * Math.PI / 180;
        double a = Math.Pow(Math.Sin((radLat2 - radLat1) / 2), 2)
            + Math.Cos(radLat1) * Math.Cos(radLat2) * Math.Pow(Math.Sin((lng2 - lng1) * Math.PI / 360), 2);
        return 2 * earthRadius * Math.Asin(Math.Sqrt(a));
    }

    public static string ReturnStrWithoutEmoji(string str)
    {
        return SubEmojy(str);
    }

    /// <summary>
    /// The characters of str that are neither letters, digits nor '_', in order; empty when there are none.
    /// </summary>
    public static string ContainsInvalidSymbol(string str)
    {
        return new string(str.Where(c => !char.IsLetterOrDigit(c) && c != '_').ToArray());
    }

    public static string ByteToString(byte[] bytes)
    {
        return Encoding.UTF8.GetString(bytes);
    }

    /// <summary>
    /// str is a time stamp written out as text.
    /// </summary>
    public static string ConvertStringToDateTime(string str)
    {
        return TimeStampCoveDateTime(long.Parse(str));
    }

    public static string GetDateTimeByAdd(string timeStamp, int addSenconds)
    {
        return TimeStampCoveDateTime(long.Parse(timeStamp) + addSenconds);
    }

    /// <summary>
    /// Logs the hardware address of the first network interface that is up.
    /// </summary>
    public static void GetMacAddress()
    {
        NetworkInterface network = NetworkInterface.GetAllNetworkInterfaces()
            .FirstOrDefault(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback);
        Debug.Log("MacAddress:" + (network == null ? string.Empty : network.GetPhysicalAddress().ToString()));
    }

    /// <summary>
    /// Formats value with the array part of the table as {0}, {1} …
    /// </summary>
    public static string LuaFormatStr(string value, LuaTable param)
    {
        var values = new SortedDictionary<int, string>();
        param.ForEach<int, string>((index, text) => values[index] = text);
        return FormatStr(value, values.Values.ToArray());
    }

    public static int GetIntPlayerPrefs(string getName, int defaultValue)
    {
        return PlayerPrefs.GetInt(getName, defaultValue);
    }

    public static int GetIntPlayerPrefs(string getName)
    {
        return PlayerPrefs.GetInt(getName);
    }

    /// <summary>
    /// The length of the animator's clip of that name, or 0 when it has none.
    /// </summary>
    public static float GetClipLength(Animator anim, string clipName)
    {
        AnimationClip clip = anim.runtimeAnimatorController.animationClips.FirstOrDefault(c => c.name == clipName);
        return clip == null ? 0 : clip.length;
    }

    /// <summary>
    /// Bit b of a, as 0 or 1.
    /// </summary>
    public static int DecodeBitOperation(int a, int b)
    {
        return (a >> b) & 1;
    }

    public static void SetParticleRateOverTime(ParticleSystem parentParticle, float burstTime)
    {
        var emission = parentParticle.emission;
        emission.rateOverTime = burstTime;
    }

    public static void SetParticleDurationTime(ParticleSystem parentParticle, float DurationTime)
    {
        var main = parentParticle.main;
        main.duration = DurationTime;
    }

    public static string SubEmojy(string descriptionName)
    {
        return EmojiRegex.Replace(descriptionName, string.Empty);
    }

    /// <summary>
    /// Fills {0}, {1} … of text with param; without parameters the text comes back as it is.
    /// </summary>
    public static string FormatStr(string text, params string[] param)
    {
        if (text == null || param == null || param.Length == 0)
        {
            return text;
        }
        return string.Format(text, param);
    }
}

/*
 * Singleton that owns the one xLua environment. Awake builds the environment first: it adds the
 * file loader used by require and the native libraries, then requires the common Lua script. The
 * loader reads script text, and in single-player mode it cuts out every block between the strip
 * markers. Update polls a few keys that trigger Lua code and calls the environment's Tick every
 * ten seconds. The other methods are thin wrappers over the environment and need Awake to have
 * run.
 */
using UnityEngine;
using System;
using XLua;
using ValviRia.Game;

/// <summary>
/// Lua虚拟机
/// </summary>
[LuaCallCSharp(XLua.GenFlag.No)]
public class LuaManager : BaseMonoInstance<LuaManager>
{
    /// <summary>
    /// Created in Awake; every wrapper below dereferences it, so none can be used before Awake or
    /// after Close.
    /// </summary>
    internal LuaEnv mLuaEnv;

    //lua垃圾回收
    internal float mPreGCTime = 0;
    /// <summary>
    /// Seconds between Tick calls; with mPreGCTime 0, the first tick happens on the first frame
    /// after Time.time passes 10.
    /// </summary>
    internal const float mGCInterval = 10;

    private AES_CBCEncodeForLua mAES_CBCEncodeForLua = new AES_CBCEncodeForLua();

    /// <summary>
    /// The markers are matched as plain text, and each removed block includes both markers.
    /// </summary>
    private string StartIgnoreCode = "STRIP_GAME_NET_CODE.START()";
    private string EndIgnoreCode = "STRIP_GAME_NET_CODE.END()";

    public override void CleanUpData()
    {
    }

    /// <summary>
    ///  Mono Awake调用
    /// </summary>
    protected override void Awake()
    {
        Debug.Log("LuaManagerAwake");
        base.Awake();
        mLuaEnv = new LuaEnv();
        // The loader and the built-in libraries must be registered before the require below, or
        // the common script could not be found or could not load them.
        mLuaEnv.AddLoader(LoadLuaFileCallback);
        OpenLibs();
        string luaManagerScriptFile = "ValviRia/GameResources/LuaFile/LuaCommon/LuaCommon";
        DoString(@"require'" + luaManagerScriptFile + "'");
    }

    public void DisPoseSelf()
    {
        GameObject.Destroy(this.gameObject);
        instance = null;
    }

    private byte[] LoadLuaFileCallback(ref string filename)
    {
        // Module loads always pass true here, unlike DoFile, which passes the caller's flag.
        var fileData = CommonTool.LoadLuaFile(filename, true);
        if (GameSet.IsSinglePlay)
        {
            fileData = ReplaceNetCode(fileData);
        }

        // Returning null reports that this loader could not supply the file.
        if (string.IsNullOrEmpty(fileData))
        {
            Debug.LogError("Lua文件不存在：" + filename);
        }
        else
        {
            return System.Text.Encoding.UTF8.GetBytes(fileData);
        }
        return null;
    }

    private string ReplaceNetCode(string resCode)
    {
        // Example: "a STRIP_GAME_NET_CODE.START() x STRIP_GAME_NET_CODE.END() b" becomes "a  b".
        // The loop stops when no start marker remains or no end marker follows it, so an unmatched
        // start leaves the rest unchanged.
        while (true)
        {
            int beginIndex = resCode.IndexOf(StartIgnoreCode);
            int endIndex = 0;
            if (beginIndex >= 0)
            {
                endIndex = resCode.IndexOf(EndIgnoreCode, beginIndex);
            }

            if (beginIndex >= 0 && endIndex > 0)
            {
                string curCode = resCode.Substring(beginIndex, endIndex - beginIndex + EndIgnoreCode.Length);
                // Replace removes every identical copy of the block, not only the one just found.
                resCode = resCode.Replace(curCode, string.Empty);
            }
            else
            {
                break;
            }
        }
        return resCode;
    }

    /// <summary>
    /// 加载Lua扩展库
    /// </summary>
    private void OpenLibs()
    {
        mLuaEnv.AddBuildin("rapidjson", XLua.LuaDLL.Lua.LoadRapidJson);
        mLuaEnv.AddBuildin("lpeg", XLua.LuaDLL.Lua.LoadLpeg);
        mLuaEnv.AddBuildin("pb", XLua.LuaDLL.Lua.LoadLuaProfobuf);
    }

    private void Update()
    {
        // These strings call Lua globals that the common script loaded in Awake must define.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            BaseMonoInstance<LuaManager>.Instance.DoString("LuaEventMgr.TriggerEventToLastOneTarget(LuaEventType.APPLICATION_EXIT)");
        }

        if (Input.GetKeyDown(KeyCode.Space))
        {
            BaseMonoInstance<LuaManager>.Instance.DoString("LuaEventMgr.TriggerEventToLastOneTarget(LuaEventType.APPLICATION_BREAK_NETWORK)");
        }

        if (Input.GetKeyDown(KeyCode.Keypad1))
        {
            BaseMonoInstance<LuaManager>.Instance.DoString("GameServerLogic.SetMsgQueueProcess(1)");
        }

        if (Input.GetKeyDown(KeyCode.Keypad2))
        {
            BaseMonoInstance<LuaManager>.Instance.DoString("GameServerLogic.SetMsgQueueProcess(10)");
        }

        if (Time.time - mPreGCTime > mGCInterval)
        {
            mLuaEnv.Tick();
            mPreGCTime = Time.time;
        }
    }


    public object[] DoFile(string fileName, bool isLoadWithGameType)
    {
        string fileData = CommonTool.LoadLuaFile(fileName, isLoadWithGameType);
        // This reads the text directly and skips the loader, so no marker stripping happens; the
        // file name becomes the chunk name in errors.
        return mLuaEnv.DoString(fileData, fileName);
    }

    public object[] DoString(string str, string tag = "")
    {
        return mLuaEnv.DoString(str, tag);
    }

    public LuaTable NewLuaTable()
    {
        return mLuaEnv.NewTable();
    }

    public T GetLuaValue<T>(string funcName)
    {
        // Looks up only a top-level global, without dotted paths.
        return mLuaEnv.Global.Get<T>(funcName);
    }

    public void Close()
    {
        mLuaEnv.Dispose();
    }
}

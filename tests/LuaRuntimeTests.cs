/*
 * Tests that drive the game's Lua layer through the shared TestGame harness. TestGame.Run executes
 * Lua and returns its first result, TestGame.Frames advances the engine, and each test reads back
 * the Lua globals its scripts fill in. All tests share one Lua state and its singletons, so each
 * test resets the globals it records into, and static switches are restored in finally blocks.
 * Captured collects console output so the text of a logged error can be checked.
 */
using System;
using System.IO;
using UnityEngine;
using ValviRia.Game;
using XLua;
using Xunit;

public class LuaRuntimeTests
{
    /// <summary>
    /// Swaps Console.Out for a StringWriter while the action runs and returns everything written to
    /// it.
    /// </summary>
    private static string Captured(Action action)
    {
        TextWriter original = Console.Out;
        var writer = new StringWriter();
        Console.SetOut(writer);
        try
        {
            action();
        }
        finally
        {
            // Restoring in finally keeps later tests writing to the real console even when the
            // action throws.
            Console.SetOut(original);
        }
        return writer.ToString();
    }

    [Fact]
    public void LuaManagerRunsStringsFilesTablesAndGlobals()
    {
        LuaManager lua = TestGame.Lua;
        // DoString returns an array of results, and a Lua integer result arrives as a long, hence
        // 3L.
        Assert.Equal(3L, lua.DoString("return 1 + 2")[0]);
        Assert.Equal("kept net", lua.DoFile("Tests/NetCode", false)[0]);
        LuaTable table = lua.NewLuaTable();
        table.Set("answer", 42);
        Assert.Equal(42, table.Get<int>("answer"));
        lua.DoString("ManagerGlobal = 'global'");
        Assert.Equal("global", lua.GetLuaValue<string>("ManagerGlobal"));
    }

    [Fact]
    public void SinglePlayStripsTheNetCodeOfRequiredFiles()
    {
        try
        {
            GameSet.IsSinglePlay = true;
            // Clearing package.loaded makes require load the file again instead of returning the
            // cached module; in single play the stripped file yields "kept" instead of "kept net".
            Assert.Equal("kept", TestGame.Run("package.loaded['Tests/NetCode'] = nil return require 'Tests/NetCode'"));
        }
        finally
        {
            // The flag is static, so it is reset here for the tests that follow.
            GameSet.IsSinglePlay = false;
        }
        Assert.Equal("kept net", TestGame.Run("package.loaded['Tests/NetCode'] = nil return require 'Tests/NetCode'"));
    }

    [Fact]
    public void KeysReachTheLastLuaTarget()
    {
        TestGame.Run(@"Events = {}
            First = function(e) table.insert(Events, 'first ' .. e) end
            Last = function(e) table.insert(Events, 'last ' .. e) end
            LuaEventMgr.AddTarget(First) LuaEventMgr.AddTarget(Last)");
        // Both targets are registered, but the expected result holds only "last APPLICATION_EXIT",
        // so a key reaches just the most recently added target.
        Input.PressKey(KeyCode.Escape);
        TestGame.Frames(1);
        TestGame.Run("LuaEventMgr.RemoveTarget(Last)");
        Input.PressKey(KeyCode.Space);
        TestGame.Frames(1);
        TestGame.Run("LuaEventMgr.RemoveTarget(First)");
        // With both targets removed, Keypad2 adds no entry to Events.
        Input.PressKey(KeyCode.Keypad2);
        TestGame.Frames(1);
        Assert.Equal("last APPLICATION_EXIT|first APPLICATION_BREAK_NETWORK", TestGame.Run("return table.concat(Events, '|')"));
        Assert.Equal(10L, TestGame.Run("return GameServerLogic.MsgQueueProcess"));
        // Keypad1 changes the pace from 10 to 1 even though no Lua target is registered.
        Input.PressKey(KeyCode.Keypad1);
        TestGame.Frames(1);
        Assert.Equal(1L, TestGame.Run("return GameServerLogic.MsgQueueProcess"));
    }

    [Fact]
    public void LuaModuleFollowsItsComponent()
    {
        TestGame.Run("Lifecycle = nil");
        var go = new GameObject("module");
        // The object is inactive when the component is added, so LuaFilePath is set before Awake
        // runs on activation.
        go.SetActive(false);
        go.AddComponent<LuaComponentWithUpdate>().LuaFilePath = "Tests/Lifecycle";
        go.SetActive(true);
        TestGame.Frames(2);
        go.SetActive(false);
        go.SetActive(true);
        UnityEngine.Object.Destroy(go);
        // Destroy takes effect at the end of the frame, which is why one more OnUpdate appears
        // before OnDisable and OnDestroy in the expected sequence.
        TestGame.Frames(1);
        Assert.Equal("Awake module true|OnEnable|Start|OnUpdate|OnUpdate|OnDisable|OnEnable|OnUpdate|OnDisable|OnDestroy",
            TestGame.Run("return table.concat(Lifecycle, '|')"));
    }

    [Fact]
    public void ModuleWithoutTableIsLoggedAndNothingRuns()
    {
        var go = new GameObject("no table");
        go.SetActive(false);
        var component = go.AddComponent<LuaComponentWithUpdate>();
        component.LuaFilePath = "Tests/NoTable";
        string log = Captured(() =>
        {
            go.SetActive(true);
            TestGame.Frames(1);
        });
        // The logged message says that the Lua script did not return a table, followed by the file
        // path.
        Assert.Contains("Lua脚本没有返回Table对象：Tests/NoTable", log);
        Assert.Null(component.LuaModule);
    }

    [Fact]
    public void LuaHandlersRunAtTheComponentsPoints()
    {
        TestGame.Run(@"Calls = {}
            local go = CS.UnityEngine.GameObject('handlers')
            CS.LuaMonoBehaviourCall.AddStartCall(go, function() table.insert(Calls, 'Start') end)
            CS.LuaMonoBehaviourCall.AddEnableCall(go, function() table.insert(Calls, 'Enable') end)
            CS.LuaMonoBehaviourCall.AddDisableCall(go, function() table.insert(Calls, 'Disable') end)
            CS.LuaMonoBehaviourCall.AddDistroyCall(go, function() table.insert(Calls, 'Destroy') end)
            HandlerGo = go");
        // The object is already active when the Enable handler is added, so no first Enable is
        // recorded; Start arrives on this frame.
        TestGame.Frames(1);
        TestGame.Run("HandlerGo:SetActive(false) HandlerGo:SetActive(true) CS.ValviRia.Game.LuaCommon.DestroyGameObj(HandlerGo)");
        TestGame.Frames(1);
        // Toggling the object gives Disable and Enable, and DestroyGameObj gives Disable and then,
        // after the frame, Destroy.
        Assert.Equal("Start|Disable|Enable|Disable|Destroy", TestGame.Run("return table.concat(Calls, '|')"));
    }

    [Fact]
    public void CoroutinesCallBackAfterTheWait()
    {
        TestGame.Run(@"Waited = {}
            local function nested() coroutine.yield() end
            CS.LuaCoroutineComponent.YieldAndCallback(CS.UnityEngine.WaitForSeconds(0.1), function() table.insert(Waited, 'seconds') end, nil)
            CS.CoroutinetTool.Instance:LuaStartCoroutine(function(tb) table.insert(Waited, tb.name) end, { name = 'tool' }, 0.1)");
        var nested = new GameObject("nested");
        // This wait is bound to the "nested" GameObject, while the Lua call above passes nil as
        // the owner.
        LuaCoroutineComponent.YieldAndCallback(Steps(3), TestGame.Run("return function() table.insert(Waited, 'nested') end") as LuaFunction, nested);
        // Two frames of 0.03 s make 0.06 s, which is shorter than either 0.1 s wait and fewer than
        // the three steps.
        TestGame.Frames(2, 0.03f);
        Assert.Equal("", TestGame.Run("return table.concat(Waited, '|')"));
        // After five frames in total (0.15 s), all three waits are over.
        TestGame.Frames(3, 0.03f);
        // Sorting removes the dependence on the order in which the callbacks finish.
        Assert.Equal("nested|seconds|tool", TestGame.Run("table.sort(Waited) return table.concat(Waited, '|')"));
    }

    /// <summary>
    /// Each yield of null lasts one frame, so the enumerator finishes after count frames.
    /// </summary>
    private static System.Collections.IEnumerator Steps(int count)
    {
        for (int i = 0; i < count; i++)
        {
            yield return null;
        }
    }

    [Fact]
    public void LuaCommonHelpers()
    {
        TestGame.Run("Deep = { path = { value = 'found' } }");
        Assert.Equal("found", LuaCommon.GetLuaValue<string>("Deep.path.value"));
        // The same arguments must produce the same number.
        Assert.Equal(LuaCommon.GetRandomNum(7, 0, 1000), LuaCommon.GetRandomNum(7, 0, 1000));
        Assert.Equal("a-1", LuaCommon.SubString("{0}-{1}", "a", 1));
        for (int i = 0; i < 100; i++)
        {
            // 100 samples must all lie in the ring with radius 2 to 5; the 0.001 margin allows for
            // float rounding.
            Assert.InRange(LuaCommon.GetRandomCircle(2, 5).magnitude, 1.999f, 5.001f);
        }
        var prefab = new GameObject("prefab");
        GameObject copy = LuaCommon.NewGameObject(prefab);
        Assert.Equal("prefab(Clone)", copy.name);
        LuaCommon.DestroyGameObj(copy);
        TestGame.Frames(1);
        // Unity's overloaded == reports a destroyed object as null, which Assert.Null would not
        // detect; the destroy only lands after a frame.
        Assert.True(copy == null);
    }

    [Fact]
    public void ConfigManagerReadsTheShippedConfigs()
    {
        ConfigManager config = BaseMonoInstance<ConfigManager>.Instance;
        Assert.Equal("Latin", config.CommonConfigDic[1].EnglishFont);
        // LanguageConfigDic is indexed by entry key and then by column, and the ID column is kept
        // as the string "2".
        Assert.Equal("किताब", config.LanguageConfigDic["Book"]["Hin"]);
        Assert.Equal("2", config.LanguageConfigDic["Book"]["ID"]);
    }

    [Fact]
    public void FontsLoadThroughTheEditorLoaderAndMissesAreKept()
    {
        TestGame.Run("return 0");
        Assert.IsType<Font>(CommonTool.LoadResource("ValviRia/GameResources/Font/Latin", LoadBundleType.Font));
        FontHelp fonts = FontHelp.Instance;
        Font font = fonts.GetFontByName("Devanagari");
        Assert.Equal("Devanagari", font.name);
        // A second lookup returns the same Font instance.
        Assert.Same(font, fonts.GetFontByName("Devanagari"));
        string path = Application.dataPath + "/Resources/ValviRia/GameResources/Font/Later.ttf";
        Assert.Null(fonts.GetFontByName("Later"));
        File.WriteAllBytes(path, new byte[0]);
        try
        {
            // The file now exists, yet the lookup still returns null.
            Assert.Null(fonts.GetFontByName("Later"));
            // The loader itself also returns null for an empty .ttf file.
            Assert.Null(CommonTool.LoadResource("ValviRia/GameResources/Font/Later", LoadBundleType.Font));
        }
        finally
        {
            // Deleting the file keeps the Resources folder as it was for other tests.
            File.Delete(path);
        }
    }

    [Fact]
    public void InstanceManagerClearsGameTimers()
    {
        TestGame.Run("CS.GameTimer.Instance:Register('cleared', 1000, 0, false, nil, function() end)");
        Assert.True(BaseMonoInstance<GameTimer>.Instance.Contains("cleared"));
        // CleanUpData removes the timer that Lua registered, so Contains turns false.
        InstanceManager.Instance.CleanUpData();
        Assert.False(BaseMonoInstance<GameTimer>.Instance.Contains("cleared"));
    }
}

/*
 * Checks both ways Lua reaches C#, through the generated wraps and by reflection, and that Lua
 * functions can stand in for C# delegates and Lua errors reach the caller.
 */
using System;
using UnityEngine;
using XLua;
using Xunit;

public class XLuaTests
{
    [Fact]
    public void LuaReachesCSharpThroughTheGeneratedWraps()
    {
        Assert.Equal("900150983CD24FB0D6963F7D28E17F72", TestGame.Run("return CS.CommonTool.GetMD5('abc')"));
        // __CastFrom turns the name string into the enum value, which compares equal to the CS
        // constant.
        Assert.True(TestGame.Run<bool>("return CS.TweenType.__CastFrom('EasyIn') == CS.TweenType.EasyIn"));
        // The enum comes back to C# as the boxed Service.TcpStatus value, not a number.
        Assert.Equal(Service.TcpStatus.Connected, TestGame.Run("return CS.Service.TcpStatus.Connected"));
        Assert.Equal(AppDomain.CurrentDomain.FriendlyName, TestGame.Run("return CS.System.AppDomain.CurrentDomain.FriendlyName"));

        // Work queued from Lua isn't run at once; it waits for the next frame.
        TestGame.Run("WrapCalled = false; CS.CallByMainThird.Instance:AddProcessToMainThread(function() WrapCalled = true end)");
        Assert.False(TestGame.Run<bool>("return WrapCalled"));
        TestGame.Frames(1);
        Assert.True(TestGame.Run<bool>("return WrapCalled"));
    }

    [Fact]
    public void LuaReachesOtherTypesByReflection()
    {
        Assert.Equal("900150983CD24FB0D6963F7D28E17F72", TestGame.Run("return CS.ValviRia.Game.MD5Utils.EncodeText('abc')"));
        // The stored 7 comes back as a Lua integer, which Run returns as a long.
        Assert.Equal(7L, TestGame.Run("CS.ValviRia.Game.GameDataSet.SaveInt('xlua', 7) return CS.ValviRia.Game.GameDataSet.GetInt('xlua', 0)"));
        Assert.False(TestGame.Run<bool>("return CS.GameTimer.Instance:Contains('no such timer')"));
        Assert.Equal("made", TestGame.Run("return CS.UnityEngine.GameObject('made').name"));
    }

    [Fact]
    public void LuaFunctionsBecomeDelegates()
    {
        TestGame.Run(@"local go = CS.UnityEngine.GameObject('timer')
            CS.TimerBehaviour.SetTimer(go, 10, function(arg) TimerArg = arg end, 'hello')
            Drag = go:AddComponent(typeof(CS.OnDrag))
            Drag.effectiveDrag = function(page) DragPage = page end");
        // A timer with a wait of 10 has fired by the end of one default 0.02 s frame, calling the
        // Lua function with 'hello'.
        TestGame.Frames(1);
        Assert.Equal("hello", TestGame.Run("return TimerArg"));
        TestGame.Run("Drag.effectiveDrag(3)");
        Assert.Equal(3L, TestGame.Run("return DragPage"));

        TestGame.Run("Switches = 0 Switched = function() Switches = Switches + 1 end");
        // '+' subscribes Switched and '-' unsubscribes it, so only the first SetLanguageKey is
        // counted.
        TestGame.Run("CS.UIText.SwithLanguageEvent('+', Switched)");
        UIText.SetLanguageKey("English");
        TestGame.Run("CS.UIText.SwithLanguageEvent('-', Switched)");
        UIText.SetLanguageKey("English");
        Assert.Equal(1L, TestGame.Run("return Switches"));
    }

    [Fact]
    public void LuaErrorsReachTheCaller()
    {
        // pcall's first result is false both for a call with the wrong arguments and for an
        // unknown enum name.
        Assert.Equal(false, TestGame.Run("return pcall(CS.CommonTool.GetTimeStamp, 1, 2)"));
        Assert.Equal(false, TestGame.Run("return pcall(function() CS.TweenType.__CastFrom('Nope') end)"));

        TestGame.Run("local go = CS.UnityEngine.GameObject('err') CS.TimerBehaviour.SetTimer(go, 0, function() error('inside callback') end) ErrGo = go");
        // An error raised inside a timer callback escapes PlayAllWaitTimer and is caught by pcall,
        // whose second result is the message.
        var caught = TestGame.Run("return select(2, pcall(CS.TimerBehaviour.PlayAllWaitTimer, ErrGo))") as string;
        Assert.Contains("inside callback", caught);

        Assert.Contains("rapidjson is not part of this build", TestGame.Run("return select(2, pcall(require, 'rapidjson'))") as string);

        // Outside pcall, a Lua error surfaces from DoString as a LuaException carrying the Lua
        // message.
        var e = Assert.Throws<LuaException>(() => TestGame.Lua.DoString("error('from lua')"));
        Assert.Contains("from lua", e.Message);
    }
}

/*
 * Drives tweens and timers by stepping the engine a fixed time per frame and checks values and
 * callbacks at chosen frame counts. Frame is 0.125 s, so a 0.5 s tween needs exactly four frames
 * and two frames put it at its midpoint.
 */
using System.Collections.Generic;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TweenTimerTests
{
    private const float Frame = 0.125f;

    [Fact]
    public void TweensReachTheirEndValuesAndFinishOnce()
    {
        var finished = new List<string>();
        var go = new GameObject("tweens");
        go.AddComponent<Image>();
        TweenPosition.Begin(go, Vector3.zero, new Vector3(10, 0, 0), 0.5f, "Line", TweenLoopType.Once, () => finished.Add("position"));
        TweenRotation.Begin(go, Vector3.zero, new Vector3(0, 90, 0), 0.5f, "Line", TweenLoopType.Once, () => finished.Add("rotation"));
        TweenScale.Begin(go, Vector3.one, new Vector3(3, 3, 3), 0.5f, "Line", TweenLoopType.Once, () => finished.Add("scale"));
        TestGame.SetGlobal("TweenGo", go);
        TestGame.Run(@"TweenFinished = {}
            CS.TweenFloat.Begin(TweenGo, 2, 10, 0.5, function(v) FloatValue = v end, function() table.insert(TweenFinished, 'float') end)
            CS.TweenAlpha.Begin(TweenGo, 0.5, 1, 0.25, CS.TweenType.Line, function() table.insert(TweenFinished, 'alpha') end)");
        // Two frames are 0.25 s of a 0.5 s linear move from 0 to 10, so x is 5 and no tween has
        // finished yet.
        TestGame.Frames(2, Frame);
        Assert.Equal(5f, go.transform.localPosition.x, 3);
        Assert.Empty(finished);
        // Six frames in all are 0.75 s, past every duration, so each tween sits at its end value
        // and has finished exactly once, in the order they were begun.
        TestGame.Frames(4, Frame);
        Assert.Equal(10f, go.transform.localPosition.x, 3);
        Assert.Equal(90f, go.transform.localRotation.eulerAngles.y, 2);
        Assert.Equal(3f, go.transform.localScale.x, 3);
        Assert.Equal(10.0, TestGame.Run<double>("return FloatValue"), 3);
        Assert.Equal(0.25f, go.GetComponent<Image>().color.a, 3);
        Assert.Equal(new[] { "position", "rotation", "scale" }, finished);
        Assert.Equal("float,alpha", TestGame.Run("return table.concat(TweenFinished, ',')"));
    }

    /// <summary>
    /// Tweens 0 to 1 over 0.5 s on a fresh object and returns the last value the update callback
    /// reported after the given number of frames.
    /// </summary>
    private static float Halfway(string type, TweenLoopType loop, int frames)
    {
        float value = 0;
        TweenFloat.Begin(new GameObject(type), 0, 1, 0.5f, type, loop, v => value = v, null);
        TestGame.Frames(frames, Frame);
        return value;
    }

    [Fact]
    public void EasingLoopAndPingPongShapeTheProgress()
    {
        Assert.Equal(0.5f, Halfway("Line", TweenLoopType.Once, 2), 3);
        // At t = 0.5, EasyIn lags the linear 0.5 by 0.25 and EasyOut leads it by 0.25.
        Assert.Equal(0.25f, Halfway("EasyIn", TweenLoopType.Once, 2), 3);
        Assert.Equal(0.75f, Halfway("EasyOut", TweenLoopType.Once, 2), 3);
        // Five frames are 0.625 s: Loop has restarted and is 0.125 s into the next pass (0.25),
        // while PingPong is 0.125 s into the return leg (1 - 0.25 = 0.75).
        Assert.Equal(0.25f, Halfway("Line", TweenLoopType.Loop, 5), 3);
        Assert.Equal(0.75f, Halfway("Line", TweenLoopType.PingPong, 5), 3);
        // Ten frames are 1.25 s, one full out-and-back plus 0.25 s, so PingPong is halfway up
        // again.
        Assert.Equal(0.5f, Halfway("Line", TweenLoopType.PingPong, 10), 3);
    }

    [Fact]
    public void StopHaltsAndQuickPlayJumpsToTheEnd()
    {
        int finished = 0;
        var stopped = new GameObject("stopped");
        TweenPosition.Begin(stopped, Vector3.zero, new Vector3(10, 0, 0), 0.5f, "Line", TweenLoopType.Once, () => finished++);
        TestGame.Frames(1, Frame);
        // One frame moved it to 2.5; after Stop, neither more frames nor QuickPlayAllAnim change
        // it, and its completion callback never runs.
        TweenPosition.Stop(stopped);
        TestGame.Frames(4, Frame);
        Assert.Equal(2.5f, stopped.transform.localPosition.x, 3);
        TweenPosition.QuickPlayAllAnim(stopped);
        Assert.Equal(2.5f, stopped.transform.localPosition.x, 3);

        var quick = new GameObject("quick");
        TweenScale.Begin(quick, Vector3.one, new Vector3(2, 2, 2), 0.5f, "Line", TweenLoopType.Once, () => finished++);
        TestGame.Frames(1, Frame);
        // QuickPlayAllAnim jumps the running scale tween to its end at once; later frames don't
        // fire its completion again, so finished ends at 1 across both objects.
        TweenScale.QuickPlayAllAnim(quick);
        Assert.Equal(2f, quick.transform.localScale.x, 3);
        TestGame.Frames(4, Frame);
        Assert.Equal(1, finished);
    }

    [Fact]
    public void TimerBehaviourCallsBackAfterTheWait()
    {
        var calls = new List<object>();
        var go = new GameObject("timers");
        // With 0.125 s frames the repeat count of 2 is met: nothing fires after one frame, and
        // both calls have fired by six.
        TimerBehaviour.SetTimer(go, 250, args => calls.Add(args), "twice", 2);
        TestGame.Frames(1, Frame);
        Assert.Empty(calls);
        TestGame.Frames(5, Frame);
        Assert.Equal(new object[] { "twice", "twice" }, calls);

        TimerBehaviour.SetTimer(go, 250, args => calls.Add(args), "dropped");
        TimerBehaviour.StopTimer(go);
        TestGame.Frames(4, Frame);
        Assert.Equal(2, calls.Count);

        TimerBehaviour.SetTimer(go, 5000, args => calls.Add(args), "first");
        TimerBehaviour.SetTimer(go, 1000, args => calls.Add(args), "second");
        // PlayAllWaitTimer fires the waiting timers at once in the order they were set, not by
        // wait length, and 50 later frames (6.25 s) fire neither again.
        TimerBehaviour.PlayAllWaitTimer(go);
        TestGame.Frames(50, Frame);
        Assert.Equal(new object[] { "twice", "twice", "first", "second" }, calls);
    }

    [Fact]
    public void GameTimerFiresEveryIntervalAndUnregisters()
    {
        TestGame.Run(@"Ticks = {}
            local timer = CS.GameTimer.Instance
            Registered = timer:Register('tick', 40, 3, true, 'p', function(p, count, elapsed) table.insert(Ticks, p .. count .. ':' .. elapsed) end)
            Again = timer:Register('tick', 40, 3, false, 'q', function() end)
            Empty = timer:Register('', 40, 3, false, 'e', function() end)
            Fast = 0
            timer:Register('fast', 10, 2, false, 'f', function() Fast = Fast + 1 end)");
        Assert.Equal(true, TestGame.Run("return Registered"));
        // A second registration under an existing name and one under an empty name both return
        // false.
        Assert.Equal(false, TestGame.Run("return Again"));
        Assert.Equal(false, TestGame.Run("return Empty"));
        // Passing true fires the callback once at registration with count 0 and elapsed 0, which
        // is the "p0:0" entry read before any frame.
        Assert.Equal("p0:0", TestGame.Run("return table.concat(Ticks, ',')"));
        TestGame.Frames(10, 0.02f);
        // Ten 0.02 s frames cover the three ticks, each reporting 40.0 elapsed; after the third
        // the timer removes itself, and the "fast" timer stops after its 2 calls.
        Assert.Equal("p0:0,p1:40.0,p2:40.0,p3:40.0", TestGame.Run("return table.concat(Ticks, ',')"));
        Assert.False(BaseMonoInstance<GameTimer>.Instance.Contains("tick"));
        Assert.Equal(2, TestGame.Run<int>("return Fast"));
    }

    [Fact]
    public void CallByMainThirdRunsQueuedWorkOnTheNextFrame()
    {
        var order = new List<string>();
        CallByMainThird main = BaseMonoInstance<CallByMainThird>.Instance;
        CallByMainThird.CallBackFun update = () => order.Add("update");
        main.UpdateCallback += update;
        var worker = new Thread(() =>
        {
            for (int i = 1; i <= 3; i++)
            {
                int n = i;
                main.AddProcessToMainThread(() => order.Add("work" + n));
            }
        });
        worker.Start();
        worker.Join();
        Assert.Empty(order);
        // One frame runs the queued work in enqueue order before UpdateCallback; Join earlier made
        // sure all three were queued, and the handler is removed because the instance is shared
        // with later tests.
        TestGame.Frames(1);
        main.UpdateCallback -= update;
        Assert.Equal(new[] { "work1", "work2", "work3", "update" }, order);
    }
}

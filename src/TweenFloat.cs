/*
 * Tweens a single float between two values and hands each interpolated value to a callback instead
 * of writing it to any component. Static Begin reuses or adds a TweenFloat on the target object
 * and calls Do. Do stores the range, sets timing, loop and easing fields of BaseTween, reports the
 * start value at once and calls Go. The UpdateProgress override maps a progress value to the
 * float.
 */
using UnityEngine;
using XLua;
[LuaCallCSharp(GenFlag.No)]
public class TweenFloat : BaseTween
{
	[CSharpCallLua]
	public delegate void SetFloatCallBackDelegate(float value);

	public float		FromFloat;
	public float		ToFloat;
	private float		FloatDis;
	private SetFloatCallBackDelegate UpdateFloatCallBack;

    public static void Begin(GameObject go, float from, float to, float time, SetFloatCallBackDelegate updateFloatCallBack, TweenCallbackDelegate finishCallBack = null)
    {
        // The short form uses linear easing, plays once and defaults to no finish callback.
        Begin(go, from, to, time, TweenType.Line.ToString(), TweenLoopType.Once, updateFloatCallBack, finishCallBack);
    }

    public static void Begin(GameObject go, float from, float to, float time, string type, TweenLoopType loopType, SetFloatCallBackDelegate updateFloatCallBack, TweenCallbackDelegate finishCallBack)
    {
        // Reusing the existing component means a second Begin on the same object replaces the
        // range and callbacks of the one already running.
        TweenFloat comp = go.GetComponent<TweenFloat>();
        if (comp == null)
        {
            comp = go.AddComponent<TweenFloat>();
        }

        comp.Do(from, to,time, type, loopType, updateFloatCallBack, finishCallBack);
    }

    public static void Stop(GameObject go)
    {
        TweenFloat comp = go.GetComponent<TweenFloat>();
        if (comp != null)
        {
            comp.Stop();
        }
    }

    public void Do(float from, float to, float time, string type, TweenLoopType loopType, SetFloatCallBackDelegate updateFloatCallBack, TweenCallbackDelegate finishCallBack)
    {
        this.FromFloat = from;
        this.ToFloat = to;
        // Caching the span leaves UpdateProgress one multiply-add per step.
        this.FloatDis = to - from;
        this.TweenTime = time;
        this.mLoopType = loopType;
        this.UpdateFloatCallBack = updateFloatCallBack;
        this.FinishCallBack = finishCallBack;
        this.InitTweenType(type);
        // Progress 0 hands the callback FromFloat before Go runs.
        this.UpdateProgress(0);
        this.Go();
    }

    protected override void UpdateProgress(float progress)
    {
        // Example: from 10 to 30 at progress 0.25 gives 10 + 20 * 0.25 = 15.
        float value = FromFloat + FloatDis * progress;
        if (UpdateFloatCallBack != null)
        {
            UpdateFloatCallBack(value);
        }
    }
}

/*
 * Every Begin overload funnels into the seven-argument one, which finds or adds the component and
 * calls Do. Do stores the settings, writes the start alpha at once and starts BaseTween's frame
 * loop, which feeds eased progress back into UpdateProgress.
 */
using UnityEngine;
using UnityEngine.UI;
using XLua;

/// <summary>
/// Tweens the alpha of the object's Graphic; one TweenAlpha per object, reused by Begin.
/// </summary>
[LuaCallCSharp(GenFlag.No)]
public class TweenAlpha : BaseTween
{
    public float FromAlphaValue;
    public float ToAlphaValue;

    private Graphic mGraphic;

    public static void Begin(GameObject go, float duration, float alpha)
    {
        Begin(go, duration, alpha, null);
    }

    public static void Begin(GameObject go, float duration, float alpha, TweenCallbackDelegate onFinished)
    {
        // Starts from the alpha the graphic has now.
        Begin(go, duration, go.GetComponent<Graphic>().color.a, alpha, TweenType.Line, onFinished);
    }

    public static void Begin(GameObject go, float duration, float from, float to, TweenType type)
    {
        Begin(go, duration, from, to, type, null);
    }

    public static void Begin(GameObject go, float duration, float from, float to, TweenType type, TweenCallbackDelegate onFinished)
    {
        // The enum's own name always parses in InitTweenType; these overloads play once.
        Begin(go, duration, from, to, type.ToString(), TweenLoopType.Once, onFinished);
    }

    public static void Begin(GameObject go, float duration, float from, float to, string animationName, TweenLoopType loopType, TweenCallbackDelegate onFinished)
    {
        TweenAlpha comp = go.GetComponent<TweenAlpha>();
        if (comp == null)
        {
            comp = go.AddComponent<TweenAlpha>();
        }

        comp.Do(duration, from, to, animationName, loopType, onFinished);
    }

    /// <summary>
    /// A null object, or one without a TweenAlpha, is left alone.
    /// </summary>
    public static void Stop(GameObject go)
    {
        if (null == go)
        {
            return;
        }

        TweenAlpha comp = go.GetComponent<TweenAlpha>();
        if (comp != null)
        {
            comp.Stop();
        }
    }

    public void Do(float duration, float from, float to, string aniName, TweenLoopType loopType, TweenCallbackDelegate onFinished)
    {
        this.FromAlphaValue = from;
        this.ToAlphaValue = to;
        this.TweenTime = duration;
        this.mLoopType = loopType;
        this.FinishCallBack = onFinished;
        this.InitTweenType(aniName);
        // Must be set before UpdateProgress(0) below, which reads it.
        this.mGraphic = GetComponent<Graphic>();
        // Shows the from alpha right away, before the first Update runs.
        this.UpdateProgress(0);
        this.Go();
    }

    protected override void UpdateProgress(float progress)
    {
        Color color = this.mGraphic.color;
        // From 1 to 0.2 at progress 0.5 gives 1 + (0.2 - 1) * 0.5 = 0.6; the back easings can push
        // progress outside 0..1, carrying alpha past the from-to range.
        color.a = this.FromAlphaValue + (this.ToAlphaValue - this.FromAlphaValue) * progress;
        this.mGraphic.color = color;
    }
}

using System;
using UnityEngine;
using XLua;

/// <summary>
/// Drives a tween each frame: the elapsed share of TweenTime goes through the easing that
/// InitTweenType picked and then to UpdateProgress. The component is enabled while it plays.
/// </summary>
[LuaCallCSharp(GenFlag.No)]
public abstract class BaseTween : MonoBehaviour
{
    public float TweenTime;
    public TweenLoopType mLoopType = TweenLoopType.Once;
    public TweenCallbackDelegate FinishCallBack;

    private TweenType mTweenType = TweenType.Line;
    private float mElapsedTime;
    private bool mIsForward = true;

    /// <summary>
    /// An empty or unknown name plays linearly.
    /// </summary>
    protected void InitTweenType(string type)
    {
        if (string.IsNullOrEmpty(type) || !Enum.IsDefined(typeof(TweenType), type))
        {
            mTweenType = TweenType.Line;
            return;
        }
        mTweenType = (TweenType)Enum.Parse(typeof(TweenType), type);
    }

    protected void Go()
    {
        mElapsedTime = 0;
        mIsForward = true;
        enabled = true;
    }

    /// <summary>
    /// Halts where it is, without the finish callback.
    /// </summary>
    public void Stop()
    {
        enabled = false;
    }

    public void JumpToEnd()
    {
        UpdateProgress(1);
        Finish();
    }

    protected abstract void UpdateProgress(float progress);

    private void Finish()
    {
        enabled = false;
        if (FinishCallBack != null)
        {
            FinishCallBack();
        }
    }

    void Update()
    {
        mElapsedTime += Time.deltaTime;
        float progress = TweenTime > 0 ? Mathf.Clamp01(mElapsedTime / TweenTime) : 1;
        bool atEnd = progress >= 1;
        UpdateProgress(Ease(mIsForward ? progress : 1 - progress));
        if (!atEnd)
        {
            return;
        }
        switch (mLoopType)
        {
            case TweenLoopType.Once:
                Finish();
                break;
            case TweenLoopType.Loop:
                mElapsedTime -= TweenTime;
                break;
            case TweenLoopType.PingPong:
                mElapsedTime -= TweenTime;
                mIsForward = !mIsForward;
                break;
        }
    }

    /// <summary>
    /// Maps linear progress through the easing; each curve runs from 0 to 1.
    /// </summary>
    private float Ease(float t)
    {
        const float back = 1.70158f;
        switch (mTweenType)
        {
            case TweenType.EasyIn:
                return t * t;
            case TweenType.EasyOut:
                return t * (2 - t);
            case TweenType.EasyInOut:
                return t < 0.5f ? 2 * t * t : -1 + (4 - 2 * t) * t;
            case TweenType.OutBack:
                t -= 1;
                return t * t * ((back + 1) * t + back) + 1;
            case TweenType.ScaleBack:
                // Pulls back below the start before running to the end.
                return t * t * ((back + 1) * t - back);
            default:
                return t;
        }
    }
}

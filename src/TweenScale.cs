/*
 * Scales a GameObject's local scale from one vector to another. Begin overloads reuse or add one
 * TweenScale per object, defaulting to the current scale as start, linear easing, once-only
 * looping and no callback. Do stores both ends, sets BaseTween's timing and easing, and applies
 * the start scale before calling Go.
 */
using UnityEngine;
using XLua;
[LuaCallCSharp(GenFlag.No)]
public class TweenScale : BaseTween 
{
	public Vector3 		FromScale;
	public Vector3 		ToScale;
	
	private Transform	mTran;

	public static void Begin(GameObject go, Vector3 to, float time)
	{
		TweenScale.Begin (go, go.transform.localScale, to, time, TweenType.Line.ToString ());
	}
	

	public static void Begin (GameObject go, Vector3 from, Vector3 to, float time, string type)
	{
        Begin(go, from, to, time, type, TweenLoopType.Once, null);
	}
	/// <summary>
	/// The type is a name string for InitTweenType; a repeated call overwrites the running tween's
	/// ends and callback.
	/// </summary>
	public static void Begin (GameObject go, Vector3 from, Vector3 to, float time, string type, TweenLoopType loopType = TweenLoopType.Once, TweenCallbackDelegate finishCallBack = null)
	{
		TweenScale tweenScale = go.GetComponent<TweenScale> ();
		if (tweenScale == null) {
			tweenScale = go.AddComponent<TweenScale> ();
		}

		tweenScale.Do (from, to, time, type, loopType, finishCallBack);
		
	}

	public static void Stop(GameObject go)
	{
		if (null == go)
		{
			return;
		}
		
		TweenScale comp = go.GetComponent<TweenScale>();
		if (comp != null)
		{
			comp.Stop();
		}
	}

	public static void QuickPlayAllAnim(GameObject go)
	{
		if (null == go)
		{
			return;
		}
		
		TweenScale comp = go.GetComponent<TweenScale>();
		if (comp != null && comp.enabled)
		{
			comp.JumpToEnd();
		}
	}
	public void Do(Vector3 from, Vector3 to , float time, string type, TweenLoopType loopType, TweenCallbackDelegate finishCallBack)
	{
		this.FromScale = from;
		this.ToScale = to;
		this.TweenTime = time;
		this.mLoopType = loopType;
		this.FinishCallBack = finishCallBack;
		InitTweenType (type);
		mTran = transform;
		this.mTran.localScale = this.FromScale;
		UpdateProgress (0);
		Go ();
	}

	protected override void UpdateProgress(float progress)
	{	
		// The difference is recomputed on each call. Example: from (1,1,1) to (2,2,2) at progress
		// 0.5 gives (1.5,1.5,1.5).
		Vector3 currentDir = (this.ToScale - this.FromScale) * progress;
		this.mTran.localScale = this.FromScale + currentDir;
	}
}

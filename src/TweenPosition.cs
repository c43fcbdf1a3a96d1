/*
 * Moves a GameObject's transform from one position to another in local or world space. The Begin
 * overloads fill in defaults, taking the start from the current position, linear or eased types,
 * and once-only looping. They all reach the full overload, which reuses or adds one TweenPosition
 * per object and calls Do. Do stores the endpoints and space, sets BaseTween's timing and easing,
 * and places the object at the start before Go. Stop and QuickPlayAllAnim forward to BaseTween's
 * Stop and JumpToEnd.
 */
using UnityEngine;
using XLua;
[LuaCallCSharp(GenFlag.No)]
public class TweenPosition : BaseTween
{
    public Vector3 FromPosition;
    public Vector3 ToPosition;

    private Transform	mTran;
    private Vector3		Dir;
    private bool isLocal = true;

    /// <summary>
    /// The start is the local position, and the EasyIn enum is turned into a string by the
    /// TweenType overload below.
    /// </summary>
    public static void Begin(GameObject go, Vector3 to ,float time) 
    {
        Begin(go, go.transform.localPosition, to, time, TweenType.EasyIn);
    }

    public static void Begin(GameObject go, Vector3 to, float time, TweenCallbackDelegate finishCallBack, bool isLocalPos)
    {
        // The start is read in the space that isLocalPos writes to.
        Begin(go, isLocalPos ? go.transform.localPosition : go.transform.position, to, time, TweenType.EasyInOut.ToString(), TweenLoopType.Once, finishCallBack, isLocalPos);
    }

    public static void Begin(GameObject go, Vector3 to, float time, string type, TweenCallbackDelegate finishCallBack, bool isLocalPos)
    {
        Begin(go, isLocalPos ? go.transform.localPosition : go.transform.position, to, time , type, TweenLoopType.Once, finishCallBack, isLocalPos);
    }

    /// <summary>
    /// Linear and in local space; the start is read from localPosition to match.
    /// </summary>
    public static void Begin(GameObject go, Vector3 to, float time, TweenCallbackDelegate finishCallBack)
    {
        Begin(go, go.transform.localPosition, to, time, TweenType.Line.ToString(), TweenLoopType.Once, finishCallBack, true);
    }

    public static void Begin(GameObject go, Vector3 from, Vector3 to, float time, TweenType type)
    {
        Begin(go, from, to, time, type.ToString(), TweenLoopType.Once, null, true);
    }

    /// <summary>
    /// The type is passed as a name string, which InitTweenType receives. A new call on an object
    /// that already has the component overwrites its endpoints and callback.
    /// </summary>
    public static void Begin(GameObject go, Vector3 from, Vector3 to, float time, string type, TweenLoopType loopType, TweenCallbackDelegate finishCallBack, bool isLocalPos = true)
    {
        TweenPosition comp = go.GetComponent<TweenPosition>();
        if (comp == null)
        {
            comp = go.AddComponent<TweenPosition>();
        }

        comp.Do(from, to, time, type, loopType, finishCallBack, isLocalPos);
    }

    public static void Stop(GameObject go)
    {
        if (null == go)
        {
            return;
        }

        TweenPosition comp = go.GetComponent<TweenPosition>();
        if (comp != null)
        {
            comp.Stop();
        }
    }

    /// <summary>
    /// A disabled component is left as it is; only an enabled one is jumped to its end.
    /// </summary>
    public static void QuickPlayAllAnim(GameObject go)
    {
        if (null == go)
        {
            return;
        }

        TweenPosition comp = go.GetComponent<TweenPosition>();
        if (comp != null && comp.enabled)
        {
            comp.JumpToEnd();
        }
    }

    public void Do(Vector3 from, Vector3 to, float time, string type, TweenLoopType loopType, TweenCallbackDelegate finishCallBack, bool isLocalPos = true)
    {
        this.isLocal        = isLocalPos;
        this.FromPosition   = from;
        this.ToPosition     = to;

        // Dir is the full displacement, so UpdateProgress only scales it.
        this.Dir            = this.ToPosition - this.FromPosition;
        this.TweenTime      = time;
        this.mLoopType      = loopType;
        this.FinishCallBack = finishCallBack;
        this.InitTweenType(type);
        this.mTran = transform;
        this.UpdateProgress(0);
        this.Go();
    }

    /// <summary>
    /// Example: from (0,0,0) to (100,50,0) at progress 0.5 writes (50,25,0). FromPosition must be
    /// in the space that isLocal selects.
    /// </summary>
    protected override void UpdateProgress(float progress)
    {
        if (this.isLocal)
        {
            Vector3 currentDix = this.Dir * progress;
            this.mTran.localPosition = this.FromPosition + currentDix;
        }
        else
        {
            Vector3 currentDix = this.Dir * progress;
            this.mTran.position = this.FromPosition + currentDix;
        }
    }
}

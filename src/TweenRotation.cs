/*
 * Turns a GameObject's local rotation from one Euler orientation to another. It converts both to
 * quaternions and spherically interpolates between them. Begin overloads without a start read the
 * current localRotation and default to linear easing played once. All of them reach the full
 * overload, which reuses or adds one TweenRotation per object and calls Do before Go.
 */
using UnityEngine;
using XLua;
[LuaCallCSharp(GenFlag.No)]
public class TweenRotation : BaseTween
{
    public Quaternion FromRotator;
    public Quaternion ToRotator;
    private Transform mTran;

    public static void Begin(GameObject go, Vector3 to, float time)
    {
        // Reading the start from localRotation keeps it in the same space that UpdateProgress
        // writes.
        Begin(go, go.transform.localRotation.eulerAngles, to, time, TweenType.Line.ToString());
    }

    public static void Begin(GameObject go, Vector3 to, float time, TweenCallbackDelegate finishCallBack)
    {
        Begin(go, go.transform.localRotation.eulerAngles, to, time, TweenType.Line.ToString(), TweenLoopType.Once, finishCallBack);
    }

    public static void Begin(GameObject go, Vector3 to, float time, string type, TweenCallbackDelegate finishCallBack)
    {
        Begin(go, go.transform.localRotation.eulerAngles, to, time, type, TweenLoopType.Once, finishCallBack);
    }

    public static void Begin(GameObject go, Vector3 from, Vector3 to, float time, string type)
    {
        Begin(go, from, to, time, type, TweenLoopType.Once, null);
    }

    public static void Begin(GameObject go, Vector3 from, Vector3 to, float time, string type, TweenLoopType loopType, TweenCallbackDelegate finishCallBack)
    {
        TweenRotation comp = go.GetComponent<TweenRotation>();
        if (comp == null)
        {
            comp = go.AddComponent<TweenRotation>();
        }

        comp.Do(from, to, time, type, loopType, finishCallBack);
    }

    public static void Stop(GameObject go)
    {
        if (null == go)
        {
            return;
        }

        TweenRotation comp = go.GetComponent<TweenRotation>();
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

        TweenRotation comp = go.GetComponent<TweenRotation>();
        if (comp != null && comp.enabled)
        {
            comp.JumpToEnd();
        }
    }

    public void Do(Vector3 from, Vector3 to, float time, string type, TweenLoopType loopType, TweenCallbackDelegate finishCallBack)
    {   
        // Storing quaternions means the turn follows the shortest arc. A target of 350° from 0°
        // about one axis turns back 10°, and an extra full 360° in the target adds no motion.
        this.FromRotator    = Quaternion.Euler(from);
        this.ToRotator      = Quaternion.Euler(to);

        this.TweenTime      = time;
        this.mLoopType      = loopType;
        this.FinishCallBack = finishCallBack;
        this.InitTweenType(type);
        this.mTran = transform;
        this.UpdateProgress(0);
        this.Go();
    }

    protected override void UpdateProgress(float progress)
    {
        // Progress 0.5 gives the orientation halfway along that arc.
        Quaternion quaternion = Quaternion.Slerp(this.FromRotator, this.ToRotator, progress);
        this.mTran.localRotation = quaternion;
    }
}

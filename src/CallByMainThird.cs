/*
 * Runs delegates posted from other threads on Unity's main thread. AddProcessToMainThread enqueues
 * under a lock on the queue, and each Update drains the queue, invoking each call outside the
 * lock, then invokes UpdateCallback once per frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using XLua;

/// <summary>
/// 在主线程 执行跨线程的数据操作
/// </summary>
[LuaCallCSharp(XLua.GenFlag.No)]
public class CallByMainThird : BaseMonoInstance<CallByMainThird>
{
    public delegate void CallBackFun();

    /// <summary>
    /// 其他线程 缓存要在主线程处理的函数
    /// </summary>
    Queue<CallBackFun> CallMainAction = new Queue<CallBackFun>();
    /// <summary>
    /// Per-frame hook, invoked after the queue is drained; NetMsgProcess subscribes to it with +=.
    /// </summary>
    public CallBackFun UpdateCallback;

    protected override void Awake()
    {
        base.Awake();
    } 

    public void AddProcessToMainThread(CallBackFun call)
    {
        lock (CallMainAction)
        {
            CallMainAction.Enqueue(call);
        }
    }

    public void Update()
    {
        while(CallMainAction.Count > 0)
        {
            CallBackFun call;
            lock (CallMainAction)
            {
                call = CallMainAction.Dequeue();
            }
            call();
        }

        if( UpdateCallback != null)
        {
            UpdateCallback();
        }
    }


    public override void CleanUpData()
    {
        
    }

}

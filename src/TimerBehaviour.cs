/*
 * Per-GameObject timers with C# or Lua delegates. SetTimer attaches the component when missing and
 * queues a TimerItem (the nested class, not the global one), and Update counts each item down and
 * calls due callbacks. StopTimer drops all pending items, and PlayAllWaitTimer runs every pending
 * item at once.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class TimerBehaviour : MonoBehaviour
{

    [XLua.CSharpCallLua]
    public delegate void TimerDelegate(object args);

    private bool IsIgoneTimeWait = false;
    List<TimerItem> mTimberItemGroup = new List<TimerItem>();
    List<TimerItem> mActiveItemGroup = new List<TimerItem>();
    private int TimeIndex = 0;


    public static TimerBehaviour SetTimer(GameObject go, float wait, TimerDelegate callBack, object args = null, int invokeCount = 1)
    {
        if (go == null)
        {
            return null;
        }

        TimerBehaviour timer = go.GetComponent<TimerBehaviour>();
        if (timer == null)
        {
           timer = go.AddComponent<TimerBehaviour>();
        }
        // wait arrives in milliseconds and is stored in seconds, so 500 becomes 0.5.
        timer.SetTime(wait/1000.0f, callBack, args, invokeCount);
        return timer;
    }

    public static void StopTimer(GameObject go)
    {
        TimerBehaviour timer = go.GetComponent<TimerBehaviour>();
        if (timer != null)
        {
            timer.OnDisable();
        }
    }

    public static void PlayAllWaitTimer(GameObject go)
    {
        TimerBehaviour timer = go.GetComponent<TimerBehaviour>();
        if (timer != null)
        {
            // While the flag is set, SetTime calls new callbacks immediately, so timers created by
            // the flushed callbacks run at once instead of being queued.
            timer.IsIgoneTimeWait = true;
            timer.mTimberItemGroup.Sort(delegate (TimerItem left, TimerItem right)
            {
                if (left.CreatIndex < right.CreatIndex)
                {
                    return -1;
                }
                else if (left.CreatIndex > right.CreatIndex)
                {
                    return 1;
                }
                else
                {
                    return 0;
                };
            });
            // Each pending item runs once, oldest first by CreatIndex, whatever invokes it had
            // left, and then all are cleared.
            for(int i = 0; i < timer.mTimberItemGroup.Count; i++)
            {
                timer.mTimberItemGroup[i].CallBackFun();
            }
            timer.mTimberItemGroup.Clear();
            timer.IsIgoneTimeWait = false;
        }
    }

    void SetTime(float wait, TimerDelegate callBack, object args, int invokeCount)
    {
        if (IsIgoneTimeWait)
        {
            callBack(args);
        }
        else
        {
            TimeIndex++;
            mTimberItemGroup.Add(new TimerItem(wait, callBack, args,invokeCount, TimeIndex));
        }
    }

    /// <summary>
    /// Unity also calls this when the component or its GameObject is disabled, so disabling drops
    /// every pending timer.
    /// </summary>
    void OnDisable()
    {
        mTimberItemGroup.Clear();
    }

    void Update()
    {
        if (mTimberItemGroup.Count > 0)
        {
            for (int i = mTimberItemGroup.Count - 1; i >= 0; i--)
            {
                if (i >= mTimberItemGroup.Count)
                {
                    continue;
                }

                TimerItem item = mTimberItemGroup[i];
                bool isinvoke = false;
                bool remove = false;
                item.Tick(ref isinvoke, ref remove);
                if (remove)
                {
                    // Removal and invocation are decided in the backward scan, and callbacks run
                    // only in the second loop, so callbacks that add or stop timers do not disturb
                    // the scan.
                    mTimberItemGroup.RemoveAt(i);
                }
                if (isinvoke)
                {
                    mActiveItemGroup.Add(item);
                }
            }

            for(int i = 0; i < mActiveItemGroup.Count; i++)
            {
                mActiveItemGroup[i].CallBackFun();
            }

            mActiveItemGroup.Clear();
        }
    }


    public class TimerItem 
    {
        float WaitTime;
        float TempTime;
        public int CreatIndex;
        public int InvokeCount;
        TimerDelegate CallBack;
        object Args;
        
        public TimerItem(float time, TimerDelegate callBack, object args,int invokeCount, int itemIndex)
        {
            WaitTime = time;
            TempTime = time;
            CallBack = callBack;
            CreatIndex = itemIndex;
            InvokeCount = invokeCount;
            Args = args;
        }


        public void Tick(ref bool isInvoke, ref bool remove)
        {
            // Example: wait 0.5 s with invokeCount 3 fires at about 0.5, 1.0 and 1.5 s and is then
            // removed, and the reset to WaitTime drops any overshoot. An invokeCount of 0 or less
            // never hits exactly 0, so it repeats every period.
            TempTime -= Time.deltaTime;
            if (TempTime <= 0.0f)
            {
                TempTime = WaitTime;
                InvokeCount--;
                isInvoke = true;
                remove = InvokeCount == 0;
            }
            else
            {
                remove = false;
            }
        }

        public bool IsRemove()
        {
            return InvokeCount <= 1;
        }

        public void CallBackFun()
        {
            if (CallBack != null)
            {
                CallBack(Args);
            }
        }
    }
}

/*
 * Keeps named timers whose callbacks are Lua functions. Register adds a TimerItem keyed by name
 * and enables the component when the first one arrives. Each FixedUpdate adds the physics step, in
 * milliseconds, to every timer and lets it fire. UnRegister removes a timer and disables the
 * component when none remain. m_listKey mirrors the dictionary keys to give an index-based order
 * that tolerates removal.
 */
using System;
using System.Collections.Generic;
using XLua;

[LuaCallCSharp(GenFlag.No)]
public class GameTimer: BaseMonoInstance<GameTimer>
{
    private Dictionary<string, TimerItem> m_dicTimer;
    private List<string> m_listKey;

    protected override void Awake()
    {
        base.Awake();

        m_dicTimer = new Dictionary<string, TimerItem>();
        m_listKey = new List<string>();
    }

    /// <summary>
    /// 判断给定的key是否已被注册了timer
    /// </summary>
    /// <param name="name">Name.</param>
    public bool Contains(string name)
    {
        if (m_dicTimer.ContainsKey(name)) {
            return true;
        }
        return false;
    }

    /// <summary>
    /// ms is the interval in milliseconds, and repeatCount 0 repeats until UnRegister. With
    /// IsInvokeAtFirst the callback is called once with (param, 0, 0) before the name check, so it
    /// runs even when a duplicate name makes this return false.
    /// </summary>
    public bool Register(string name, float ms, int repeatCount, bool IsInvokeAtFirst,
        object param, LuaFunction callback)
    {
        if (string.IsNullOrEmpty(name)) {
            return false;
        }

        if (IsInvokeAtFirst && callback != null) {
            callback.Call(new object[] { param, 0, 0 });
        }

        if (!m_dicTimer.ContainsKey(name)) {
            m_listKey.Add(name);
            m_dicTimer.Add(name, new TimerItem(name, ms, repeatCount, param, callback));

            // The component is enabled on the first timer added after the list was empty.
            if (m_listKey.Count == 1) {
                //需要打开计数器
                StartTick();
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// 删除一个定时器
    /// </summary>
    /// <param name="name">唯一的key值</param>
    public void UnRegister(string name)
    {
        if (string.IsNullOrEmpty(name)) {
            return;
        }
        if (m_dicTimer != null && m_dicTimer.ContainsKey(name)) {
            m_listKey.Remove(name);
            m_dicTimer.Remove(name);

            if (m_dicTimer.Count == 0) {
                StopTick();
            }
        }
    }
    #region "Update"
    /// <summary>
    /// Update this instance.
    /// </summary>
    public void FixedUpdate()
    {
        if (m_listKey == null || m_listKey.Count == 0) {
            return;
        }
        // Iterates from the end so that UnRegister removing the current key does not shift entries
        // not yet visited; the bound check stops the pass if a Lua callback removed several
        // timers.
        for (int i = m_listKey.Count - 1; i >= 0; i--) {
            //如果递归过程中数量发生改变了，跳出
            if (i >= m_listKey.Count) {
                break;
            }
            TimerItem timer = null;
            if (m_dicTimer.TryGetValue(m_listKey[i], out timer)) {
                // Example: with fixedDeltaTime 0.02 each step adds 20 ms, so a 100 ms timer fires
                // on its fifth step.
                timer.TimeElapse += UnityEngine.Time.fixedDeltaTime * 1000;
                //执行完所有次数，自动注销
                if (timer.RepeatCount != 0 && timer.CurrCount == timer.RepeatCount) {
                    UnRegister(timer.Name);
                    continue;
                }
                timer.Handler();
            }
        }
    }
    #endregion

    #region "Tick"
    /// <summary>
    /// 打开计时器
    /// </summary>
    void StartTick()
    {
        //启动逻辑定时器
        enabled = true;
    }

    /// <summary>
    /// 关闭计时器
    /// </summary>
    void StopTick()
    {
        //关闭逻辑定时器
        enabled = false;
    }
    #endregion

    #region "for lua"

    public TimerItem TryGetTimerItem(string key)
    {
        TimerItem timer = null;
        if (m_dicTimer.ContainsKey(key))
        {
            timer = m_dicTimer[key];
        }

        return timer;
    }
    #endregion

    public override void CleanUpData()
    {
        m_listKey.Clear();
        m_dicTimer.Clear();
    }
     
}
public class TimerItem
{
    public TimerItem(string name, float interval,
        int repeatCount, object param, LuaFunction callback)
    {
        m_param = param;
        m_name = name;
        m_interval = interval;
        m_repeatCount = repeatCount;
        m_callback = callback;
        m_timeElapse = 0;
    }

    public void Handler()
    {
        // Fires once the accumulated time reaches the interval and passes the real elapsed
        // milliseconds as dt. Elapsed time then resets to 0, dropping overshoot: with interval 100
        // and 30 ms steps it fires at 120 with dt 120 and restarts from 0.
        if (m_interval <= m_timeElapse) {
            float dt = m_timeElapse;
            m_timeElapse = 0;
            ++m_currCount;
            if (m_callback != null) {
                m_callback.Call(new object[] { m_param, m_currCount, dt});
            }
        }
    }

    public float TimeElapse
    {
        get
        {
            return m_timeElapse;
        }
        set
        {
             m_timeElapse = value;
        }
    }

    public int CurrCount
    {
        get
        {
            return m_currCount;
        }
    }

    public int RepeatCount
    {
        get
        {
            return m_repeatCount;
        }
    }

    public string Name
    {
        get
        {
            return m_name;
        }
    }

    private string m_name;
    private int m_repeatCount;
    private int m_currCount;
    private float m_timeElapse;
    private float m_interval;
    private LuaFunction m_callback;
    private object m_param;
}

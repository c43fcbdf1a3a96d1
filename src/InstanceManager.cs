using System.Collections.Generic;

/// <summary>
/// Keeps every singleton that registered itself, so their data can be cleared together.
/// </summary>
public class InstanceManager
{
    private static InstanceManager instance;
    public static InstanceManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new InstanceManager();
            }
            return instance;
        }
    }

    private List<InstanceInterFace> mInstanceGroup = new List<InstanceInterFace>();

    public void AddInstance(InstanceInterFace item)
    {
        if (!mInstanceGroup.Contains(item))
        {
            mInstanceGroup.Add(item);
        }
    }

    /// <summary>
    /// Calls CleanUpData on every registered instance, in registration order.
    /// </summary>
    public void CleanUpData()
    {
        foreach (InstanceInterFace item in mInstanceGroup.ToArray())
        {
            item.CleanUpData();
        }
    }
}

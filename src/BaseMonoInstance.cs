/*
 * Gives MonoBehaviour subclasses a lazily created singleton that survives scene loads and
 * registers itself with InstanceManager.
 */
using UnityEngine;

public interface InstanceInterFace
{
    void CleanUpData();
}

[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public abstract class BaseMonoInstance<T> : MonoBehaviour ,InstanceInterFace where T : Component
{
    protected static T instance;
    public static T Instance
    {
        get
        {
            if (instance == null)
            {
                // AddComponent runs Awake at once, which sets instance, so the getter returns the
                // new component.
                new GameObject(typeof(T).ToString()).AddComponent<T>();
            }
            return instance;
        }
    }
    protected virtual void Awake()
    {
        instance = this as T;
        DontDestroyOnLoad(gameObject);
        InstanceManager.Instance.AddInstance(this);
    }
	
	public abstract void CleanUpData();
}

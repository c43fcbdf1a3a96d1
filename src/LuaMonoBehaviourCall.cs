/*
 * Lets Lua attach lifecycle callbacks to any GameObject. The static Add methods find or add one
 * component on the object and append a delegate to it. Unity's lifecycle messages then invoke
 * whatever delegates have been registered. Callbacks for an event that has already fired for that
 * component are not replayed.
 */
using UnityEngine;
using XLua;
using ValviRia.Game;

[LuaCallCSharp(XLua.GenFlag.No)]
public class LuaMonoBehaviourCall : MonoBehaviour
{
    /// <summary>
    /// Only this callback gets an argument, the GameObject; the others take none.
    /// </summary>
    public GoLuaCallDelegate AwakeCall;
    public VoidLuaCallDelegate StartCall;
    public VoidLuaCallDelegate OnEnableCall;
    public VoidLuaCallDelegate OnDisableCall;
    public VoidLuaCallDelegate OnDestroyCall;

    public static void AddAwakeCall(GameObject go, GoLuaCallDelegate call)
    {
        GetInstance(go).AwakeCall += call;
    }

    public static void AddStartCall(GameObject go, VoidLuaCallDelegate call)
    {
        GetInstance(go).StartCall += call;
    }

    public static void AddEnableCall(GameObject go, VoidLuaCallDelegate call)
    {
        GetInstance(go).OnEnableCall += call;
    }

    public static void AddDisableCall(GameObject go, VoidLuaCallDelegate call)
    {
        GetInstance(go).OnDisableCall += call;
    }

    public static void AddDistroyCall(GameObject go, VoidLuaCallDelegate call)
    {
        GetInstance(go).OnDestroyCall += call;
    }

    private static LuaMonoBehaviourCall GetInstance(GameObject go)
    {
        // An existing component is reused, so repeated registrations on one object combine into
        // multicast delegates.
        LuaMonoBehaviourCall instance = go.GetComponent<LuaMonoBehaviourCall>();
        if (instance == null)
            instance = go.AddComponent<LuaMonoBehaviourCall>();

        return instance;
    }

    void Awake()
    {
        // On an active object, AddComponent runs Awake immediately, before the += in AddAwakeCall,
        // so the first registration misses this call.
        if (AwakeCall != null)
            AwakeCall(gameObject);
    }

    void Start()
    {
        if (StartCall != null)
            StartCall();
    }

    void OnEnable()
    {
        if (OnEnableCall != null)
            OnEnableCall();
    }

    void OnDisable()
    {
        if (OnDisableCall != null)
            OnDisableCall();
    }

    void OnDestroy()
    {
        if (OnDestroyCall != null)
            OnDestroyCall();
    }
}

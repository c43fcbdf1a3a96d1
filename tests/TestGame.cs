using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The one scene all tests share, built as the host builds it, and the frame driver.
/// </summary>
static class TestGame
{
    private static GameObject scene;

    public static LuaManager Lua
    {
        get
        {
            if (scene == null)
            {
                scene = Program.BuildScene("Tests/Idle");
            }
            return BaseMonoInstance<LuaManager>.Instance;
        }
    }

    /// <summary>Runs a chunk and gives back its first result.</summary>
    public static object Run(string chunk)
    {
        object[] results = Lua.DoString(chunk);
        return results == null ? null : results[0];
    }

    public static T Run<T>(string chunk)
    {
        return (T)System.Convert.ChangeType(Run(chunk), typeof(T));
    }

    public static void SetGlobal(string name, object value)
    {
        ValviRia.Game.LuaCommon.GetLuaValue<XLua.LuaTable>("_G").Set(name, value);
    }

    /// <summary>An inactive object gets the components, then is activated, as a scene loads.</summary>
    public static GameObject Active(string name, params System.Type[] components)
    {
        var go = new GameObject(name);
        go.SetActive(false);
        foreach (System.Type type in components)
        {
            go.AddComponent(type);
        }
        go.SetActive(true);
        return go;
    }

    public static void Frames(int count, float deltaTime = 0.02f)
    {
        for (int i = 0; i < count; i++)
        {
            EngineLoop.Step(deltaTime);
        }
    }
}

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

    public static void Frames(int count, float deltaTime = 0.02f)
    {
        for (int i = 0; i < count; i++)
        {
            EngineLoop.Step(deltaTime);
        }
    }
}

using System;
using System.Diagnostics;
using System.Threading;
using UnityEngine;

/// <summary>
/// The engine's part and no more: builds the scene and steps frames in real time, about 30 a
/// second, until the game calls Application.Quit() or the optional frame count is reached.
/// Usage: Host.exe ValviRia/GameResources/LuaFile/&lt;module&gt; [frames]
/// </summary>
public static class Program
{
    const float FrameTime = 1f / 30;

    public static int Main(string[] args)
    {
        if (args.Length < 1)
        {
            Console.Error.WriteLine("usage: Host.exe <Lua module path> [frames]");
            return 2;
        }
        BuildScene(args[0]);
        int frames = args.Length > 1 ? int.Parse(args[1]) : int.MaxValue;
        Stopwatch clock = Stopwatch.StartNew();
        for (int frame = 1; frame <= frames; frame++)
        {
            if (!EngineLoop.Step(FrameTime))
            {
                break;
            }
            int wait = (int)(frame * FrameTime * 1000 - clock.ElapsedMilliseconds);
            if (wait > 0)
            {
                Thread.Sleep(wait);
            }
        }
        return 0;
    }

    /// <summary>One inactive GameObject with GameStart and the module's component, then activated.</summary>
    public static GameObject BuildScene(string luaFilePath)
    {
        var root = new GameObject("GameStart");
        root.SetActive(false);
        root.AddComponent<GameStart>();
        root.AddComponent<LuaComponentWithUpdate>().LuaFilePath = luaFilePath;
        root.SetActive(true);
        return root;
    }
}

/*
 * Builds the StartProbe scene and steps the engine loop until Step returns false, then checks the
 * lifecycle calls the Lua module recorded and how many steps kept running.
 */
using UnityEngine;
using Xunit;

public class StartTests
{
    [Fact]
    public void HostSceneRunsTheModuleUntilItQuits()
    {
        TestGame.Run("StartProbe = nil");
        Program.BuildScene("Tests/StartProbe");
        int frames = 0;
        while (EngineLoop.Step(0.02f) && frames < 50)
        {
            frames++;
        }
        Assert.Equal("Awake GameStart|Start|OnUpdate 1|OnUpdate 2|OnUpdate 3", TestGame.Run("return table.concat(StartProbe, '|')"));
        Assert.Equal(2, frames);
    }
}

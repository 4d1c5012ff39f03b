using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on a reset engine, with no saved prefs, and sees which scenes load.
/// </summary>
public abstract class EngineTest
{
    protected readonly List<int> loads = new List<int>();

    protected EngineTest()
    {
        Reset();
    }

    protected void Reset()
    {
        EngineHost.Reset();
        loads.Clear();
        EngineHost.sceneLoaded = loads.Add;
    }

    /// <summary>
    /// Runs frames until the scene loads, at most ten.
    /// </summary>
    protected void RunUntilScene(int index)
    {
        for (int frame = 0; frame < 10 && loads.LastOrDefault(-1) != index; frame++)
        {
            EngineHost.RunFrames(1);
        }
        Assert.Equal(index, loads.LastOrDefault(-1));
    }

    /// <summary>
    /// The scene's object once a frame has started it.
    /// </summary>
    protected static T Started<T>(T scene)
    {
        EngineHost.RunFrames(1);
        return scene;
    }

    protected void PressEscape()
    {
        EngineHost.PressKey(KeyCode.Escape);
        EngineHost.RunFrames(1);
    }
}

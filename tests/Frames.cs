using UnityEngine;

// The engine stand-in keeps its scene in static state, so tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

static class Frames
{
    public const float deltaTime = 0.1f;

    public static void Run(float seconds)
    {
        for (float t = 0; t < seconds; t += deltaTime) Engine.Frame(deltaTime);
    }

    /// <summary>The scene once the vehicle has come in, started and spawned the role.</summary>
    public static Scene Started()
    {
        Scene scene = Scene.Build();
        for (int i = 0; i < 100 && scene.animator.currentState != "Idle"; i++) Engine.Frame(deltaTime);
        return scene;
    }
}

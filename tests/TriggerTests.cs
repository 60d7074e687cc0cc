using UnityEngine;
using Xunit;

// The engine stand-in keeps its scene in static state, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class TriggerTests
{
    static Collider Role(string tag)
    {
        GameObject role = new GameObject("Role") { tag = tag };
        return role.AddComponent<Collider>();
    }

    [Fact]
    public void ChangeGameModeTogglesTheModeOnThePlayerAndHides()
    {
        Engine.NewScene();
        new GameObject("LevelManger").AddComponent<LevelManger>();
        GameObject first = new GameObject("ChangeGameMode");
        first.AddComponent<ChangeGameMode>();
        GameObject second = new GameObject("ChangeGameMode");
        second.AddComponent<ChangeGameMode>();

        first.SendMessage("OnTriggerEnter", Role("Enemy"));
        Assert.Equal(GameMode.Attack, LevelManger.Instance.curGameMode);
        Assert.True(first.activeSelf);

        first.SendMessage("OnTriggerEnter", Role("Player"));
        Assert.Equal(GameMode.FlyShoot, LevelManger.Instance.curGameMode);
        Assert.False(first.activeSelf);

        second.SendMessage("OnTriggerEnter", Role("Player"));
        Assert.Equal(GameMode.Attack, LevelManger.Instance.curGameMode);
    }
}

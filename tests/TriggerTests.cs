/*
 * Fires OnTriggerEnter on the scene's triggers with either the player's collider or a collider
 * tagged "Enemy". Only the player's collider is expected to have an effect. Each trigger hides
 * itself after it fires.
 */
using UnityEngine;
using Xunit;

public class TriggerTests
{
    readonly Scene scene = Frames.Started();
    readonly Collider role = Player.Instance.GetComponent<Collider>();
    readonly Collider other = new GameObject("Enemy") { tag = "Enemy" }.AddComponent<Collider>();

    [Fact]
    public void ChangeGameModeTogglesTheModeOnThePlayerAndHides()
    {
        scene.modeTrigger.SendMessage("OnTriggerEnter", other);
        Assert.Equal(GameMode.Attack, LevelManger.Instance.curGameMode);
        Assert.True(scene.modeTrigger.activeSelf);

        // The player switches the mode from Attack to FlyShoot and hides the trigger.
        scene.modeTrigger.SendMessage("OnTriggerEnter", role);
        Assert.Equal(GameMode.FlyShoot, LevelManger.Instance.curGameMode);
        Assert.False(scene.modeTrigger.activeSelf);

        // A second, newly made trigger switches the mode back to Attack, so each firing toggles
        // the mode rather than setting a fixed one.
        new GameObject("ChangeGameMode").AddComponent<ChangeGameMode>().gameObject.SendMessage("OnTriggerEnter", role);
        Assert.Equal(GameMode.Attack, LevelManger.Instance.curGameMode);
    }

    [Fact]
    public void BridgeCostsThePlayer100HpAndHoldsTheVehicleForAWhile()
    {
        scene.bridge.SendMessage("OnTriggerEnter", other);
        // Hp stays at the starting 1000 from Frames.Started, so the enemy's contact did nothing.
        Assert.Equal(1000, Player.Instance.hp);
        Assert.True(scene.bridge.activeSelf);

        scene.bridge.SendMessage("OnTriggerEnter", role);
        Assert.Equal(900, Player.Instance.hp);
        Assert.False(scene.bridge.activeSelf);
        Assert.False(scene.vehicle.isCanMove);
        Assert.False(scene.vehicle.isWillDead);
        // Runs past the hold, after which the vehicle may move again.
        Frames.Run(1.1f);
        Assert.True(scene.vehicle.isCanMove);
    }

    [Fact]
    public void BridgeSetsTheVehicleDyingWhenHpRunsOut()
    {
        // Hp equal to the 100 cost means the hit takes it to 0, which must mark the vehicle as
        // dying.
        Player.Instance.hp = 100;
        scene.bridge.SendMessage("OnTriggerEnter", role);
        Assert.True(scene.vehicle.isWillDead);
    }
}

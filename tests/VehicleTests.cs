/*
 * Drives the vehicle's entry sequence frame by frame: approach, start animation, role spawn and
 * target placement. It also checks that the TargetMove point follows the vehicle's heading, with
 * the camera tracking it, and stops while the vehicle is held or dying. The last test checks which
 * UI sets are shown at start. Engine.Frame advances one frame and Frames.Run advances a span of
 * seconds.
 */
using UnityEngine;
using Xunit;

public class VehicleTests
{
    [Fact]
    public void VehicleComesInStartsAndSpawnsTheChosenRoleOnce()
    {
        Scene scene = Scene.Build();
        // A dummy goes at index 0 and the real role at index 1, with curPlayerI set to 1. A spawn
        // named "Role(Clone)" therefore proves that the selected index was used.
        SceneManager.Instance.roles = new[] { new GameObject("Other"), SceneManager.Instance.roles[0] };
        DataManager.Instance.curPlayerI = 1;
        Engine.Frame(Frames.deltaTime);
        float z = scene.vehicle.transform.position.z;
        // After one frame the vehicle is expected to be still behind z 0, partway through its
        // approach.
        Assert.InRange(z, -4.99f, -0.1f);
        Assert.True(scene.vehicle.StartCamera.gameObject.activeSelf);
        Engine.Frame(Frames.deltaTime);
        Assert.True(scene.vehicle.transform.position.z > z);

        // Capped at 100 frames, so a vehicle that never initialises fails the asserts below
        // instead of looping forever.
        for (int i = 0; i < 100 && !scene.vehicle.isInit; i++) Engine.Frame(Frames.deltaTime);
        Assert.Equal(0, scene.vehicle.transform.position.z);
        Assert.Equal("Start", scene.animator.currentState);
        Transform target = GameObject.Find("TargetMove").transform;
        // Expected z is (0.5 - 0.3) * 10 = 2, compared to 3 decimal places.
        Assert.Equal((0.5f - 0.3f) * 10, target.position.z, 3);
        Assert.Equal(target.position.z, scene.cameraManager.transform.position.z);

        Frames.Run(1.1f);
        Player role = Player.Instance;
        Assert.Equal("Role(Clone)", role.gameObject.name);
        Assert.Equal(0, role.transform.position.z);
        Assert.Equal("Idle", scene.animator.currentState);
        // A second run must not spawn another role, so Player.Instance stays the same object.
        Frames.Run(1.1f);
        Assert.Same(role, Player.Instance);

        // Replaying ComeIn after initialisation must keep the existing TargetMove rather than
        // create a new one.
        scene.animator.Play("ComeIn");
        Frames.Run(1.1f);
        Assert.Equal("ComeIn", scene.animator.currentState);
        Assert.Same(target, GameObject.Find("TargetMove").transform);
    }

    [Fact]
    public void TargetMovesAlongTheVehicleHeadingAndTheCameraFollows()
    {
        Scene scene = Frames.Started();
        Transform target = GameObject.Find("TargetMove").transform;
        scene.cameraManager.flyShootSpeedAddRate = 2;
        // A yaw of 90 degrees points forward along +x. With a speed rate of 2, one frame should
        // move the target 10 * 2 * deltaTime along x, leave z alone, and copy the vehicle's y of
        // 3.
        scene.vehicle.transform.eulerAngles = new Vector3(0, 90, 0);
        scene.vehicle.transform.position = new Vector3(0, 3, 0);
        Vector3 start = target.position;

        Engine.Frame(Frames.deltaTime);
        Assert.Equal(start.x + 10 * 2 * Frames.deltaTime, target.position.x, 3);
        Assert.Equal(start.z, target.position.z, 3);
        Assert.Equal(3, target.position.y);

        scene.vehicle.transform.eulerAngles = new Vector3(0, 0, 0);
        Engine.Frame(Frames.deltaTime);
        // Facing +z again, the target is expected at 2 beyond the starting z, and the camera's z
        // is expected to match it.
        Assert.Equal(start.z + 2, target.position.z, 3);
        Assert.Equal(target.position.z, scene.cameraManager.transform.position.z);
    }

    [Fact]
    public void TargetStandsStillWhileTheVehicleIsHeldOrDying()
    {
        Scene scene = Frames.Started();
        Transform target = GameObject.Find("TargetMove").transform;
        float z = target.position.z;
        // Each flag on its own must freeze the target; isWillDead is tested with isCanMove turned
        // back on.
        scene.vehicle.isCanMove = false;
        Engine.Frame(Frames.deltaTime);
        Assert.Equal(z, target.position.z);

        scene.vehicle.isCanMove = true;
        scene.vehicle.isWillDead = true;
        Engine.Frame(Frames.deltaTime);
        Assert.Equal(z, target.position.z);
    }

    [Fact]
    public void UiSwitchesShowTheirSetByTheDataManagerFlagAtStart()
    {
        Engine.NewScene();
        // Both flags and the starting active states are set opposite to the expected results, so
        // every set must be switched at start: Strict on, Easy off, New off, Old on.
        DataManager.Instance = new DataManager { ShowBtUI = true, isjsGiftShowNewImage = false };
        GameObject[] sets = { new GameObject("Strict"), new GameObject("Easy"), new GameObject("New"), new GameObject("Old") };
        sets[0].SetActive(false);
        sets[3].SetActive(false);
        ShowBtUIControl btUI = new GameObject("BtUI").AddComponent<ShowBtUIControl>();
        btUI.StrictUITfs = new[] { sets[0].transform };
        btUI.EasyUITfs = new[] { sets[1].transform };
        ShowGiftNewImage gift = new GameObject("Gift").AddComponent<ShowGiftNewImage>();
        gift.newUITfs = new[] { sets[2].transform };
        gift.oldUITfs = new[] { sets[3].transform };

        Engine.Frame(Frames.deltaTime);

        Assert.Equal(new[] { true, false, false, true }, System.Array.ConvertAll(sets, s => s.activeSelf));
    }
}

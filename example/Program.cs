// The start: plays the engine's part (the scene, frames, triggers and clicks) and prints what the
// game's scripts did after each step.
using System;
using UnityEngine;
using UnityEngine.EventSystems;

const float frame = 0.1f;
Scene scene = Scene.Build();
Transform target = null;
void Print(string step)
{
    Console.WriteLine($"-- {step}");
    Console.WriteLine($"vehicle z {scene.vehicle.transform.position.z:0.00}, state {scene.animator.currentState}, isInit {scene.vehicle.isInit}, start camera on {scene.vehicle.StartCamera.gameObject.activeSelf}");
    if (Player.Instance != null)
        Console.WriteLine($"role {Player.Instance.gameObject.name} at z {Player.Instance.transform.position.z:0.00}, hp {Player.Instance.hp}, vehicle held {!scene.vehicle.isCanMove}");
    if (target != null)
        Console.WriteLine($"target z {target.position.z:0.00}, camera z {scene.cameraManager.transform.position.z:0.00}");
    Console.WriteLine($"mode {LevelManger.Instance.curGameMode}, coins {PlayerPrefs.GetInt("JinBi")}, gems {PlayerPrefs.GetInt("ZuanShi")}");
}
Print("scene built");

int frames = 0;
// Capped at 200 frames so a vehicle that never finishes coming in cannot hang the run. The count
// carries on into the next wait, so both printed counts are totals.
while (!scene.vehicle.isInit && frames++ < 200)
    Engine.Frame(frame);
// Looked up once the vehicle is in. Until then target stays null and Print leaves out its line.
target = GameObject.Find("TargetMove").transform;
Print($"vehicle came in after {frames} frames");
while (Player.Instance == null && frames++ < 200)
    Engine.Frame(frame);
Print($"vehicle started and spawned the role after {frames} frames");

for (int i = 0; i < 5; i++)
    Engine.Frame(frame);
Print("5 frames later");

// Needs the role to have spawned within the cap, since Player.Instance is null otherwise.
Collider roleCollider = Player.Instance.GetComponent<Collider>();
scene.modeTrigger.SendMessage("OnTriggerEnter", roleCollider);
Print("the role entered the ChangeGameMode trigger");
scene.bridge.SendMessage("OnTriggerEnter", roleCollider);
Print("the role entered the bridge");
// 11 frames of 0.1 s make 1.1 s, the same wait the trigger tests use for the bridge hold.
for (int i = 0; i < 11; i++)
    Engine.Frame(frame);
Print("1.1 seconds later");

// Buying checks reachability, so it is set before each round of clicks.
Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
foreach (ShopItem item in new[] { scene.videoItem, scene.countedItem, scene.packItem })
{
    item.btnBuy.GetComponent<EventTriggerListener>().OnPointerClick(new PointerEventData());
    Print($"clicked {item.itemId} online: buy effect on {item.objBuyEffect.activeSelf}, lastCnt '{item.lastCnt.text}'");
}
Application.internetReachability = NetworkReachability.NotReachable;
scene.videoItem.btnBuy.GetComponent<EventTriggerListener>().OnPointerClick(new PointerEventData());
Print("clicked JinBiVideo1 offline");

SoundManager.self.PlayBgAudioClip();
Console.WriteLine($"-- battle music: {SoundManager.self.bgAS.clip.name}, playing {SoundManager.self.bgAS.isPlaying}");

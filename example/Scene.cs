/*
 * Builds the level's objects afresh: Engine.NewScene first drops every object and coroutine, and
 * then each script is added in turn. A script added to an active object runs Awake at once, so
 * each singleton Instance is set inside its own AddComponent call. The fields assigned after that
 * call are seen by Start on the first Engine.Frame. The role and the shop panel are kept inactive
 * while their scripts are added, which defers those scripts' Awake: the role's until a copy is
 * made, and each ShopItem's until the panel is switched on with its fields already set.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the engine's part of loading the level: builds the objects that the scripts expect, with
/// blank placeholders for art and audio, as the scene would hold them.
/// </summary>
public class Scene
{
    public Vehicle vehicle;
    public Animator animator;
    public Transform birthPoint;
    public CameraManager cameraManager;
    public SoundManager sound;
    public GameObject bridge, modeTrigger;
    public PanelShop panelShop;
    public ShopItem videoItem, countedItem, packItem;

    public static Scene Build()
    {
        Engine.NewScene();
        Scene scene = new Scene();
        // Sets selectChapterI to 0 in place of the -1 that means no chapter is chosen. The video
        // counts are read from PlayerPrefs as this object is built, so values saved in earlier
        // runs carry over.
        DataManager.Instance = new DataManager { selectChapterI = 0, curPlayerI = 0 };
        // Awake has already set GameManager.Instance by the time gamestate is assigned.
        new GameObject("GameManager").AddComponent<GameManager>().gamestate = GameState.GameRun;
        LevelManger level = new GameObject("LevelManger").AddComponent<LevelManger>();
        // A single chapter entry with its own battle clip, so the chapter's clip is filled rather
        // than left empty.
        level.levelInfors = new[] { new LevelInfor { level_bgfight = Clip("chapter1_bgfight") } };

        scene.sound = new GameObject("SoundManager").AddComponent<SoundManager>();
        GameObject soundObject = scene.sound.gameObject;
        // There are six sources on one object; GetComponent<AudioSource>() would find only the
        // first, bgAS, so each source has to be reached through its field.
        scene.sound.bgAS = soundObject.AddComponent<AudioSource>();
        scene.sound.effectAS = soundObject.AddComponent<AudioSource>();
        scene.sound.speakAS = soundObject.AddComponent<AudioSource>();
        scene.sound.loopAS = soundObject.AddComponent<AudioSource>();
        scene.sound.teachAs = soundObject.AddComponent<AudioSource>();
        scene.sound.manSpeakAs = soundObject.AddComponent<AudioSource>();
        scene.sound.bg_fight = Clip("bg_fight");
        scene.sound.bg_PetRole = Clip("bg_PetRole");

        GameObject role = new GameObject("Role") { tag = "Player" };
        role.SetActive(false); // a prefab, out of the scene
        // The role is already inactive, so this Player runs no Awake and Player.Instance stays
        // null until Instantiate makes an active copy; that copy carries hp 1000 over.
        role.AddComponent<Player>().hp = 1000;
        role.AddComponent<Collider>();
        SceneManager sceneManager = new GameObject("SceneManager").AddComponent<SceneManager>();
        // The birth point sits at the origin, so every spawned copy starts at z 0.
        scene.birthPoint = sceneManager.playerBitthPoint = new GameObject("PlayerBirthPoint").transform;
        // InstatiateRole(i) indexes this array, so with one role only index 0 is valid.
        sceneManager.roles = new[] { role };

        scene.cameraManager = new GameObject("MainCamera").AddComponent<CameraManager>();
        // The default orthographicSize is 5, so GetCameraView gives 2 × 5 = 10 units of ground.
        scene.cameraManager.gameObject.AddComponent<Camera>();
        scene.cameraManager.flyShootSpeed = 10;

        scene.vehicle = new GameObject("Vehicle").AddComponent<Vehicle>();
        scene.vehicle.transform.position = new Vector3(0, 0, -5);
        scene.vehicle.speed = 2;
        scene.vehicle.initPositionOfScreen = 0.3f;
        // The start camera starts switched off; Program prints its activeSelf to show when it
        // changes.
        scene.vehicle.StartCamera = new GameObject("StartCamera").AddComponent<Camera>();
        scene.vehicle.StartCamera.gameObject.SetActive(false);
        // The first state added, ComeIn, is the default, and Animator.Step plays it on the first
        // frame. Each state lasts 1 second, so at 0.1 s frames its normalizedTime reaches 1 after
        // about 10 frames.
        scene.animator = scene.vehicle.gameObject.AddComponent<Animator>();
        scene.animator.AddState("ComeIn", 1, new AnimatorVehicleComeIn());
        scene.animator.AddState("Start", 1, new AnimatorVehicleStart());
        // Idle has no behaviours; Frames.Started stops stepping once the animator reaches it.
        scene.animator.AddState("Idle", 1);
        scene.animator.AddState("Run", 1, new AnimatorVehicleRun());

        scene.bridge = new GameObject("Bridge");
        scene.bridge.AddComponent<BridgeAttack>();
        scene.modeTrigger = new GameObject("ChangeGameMode");
        scene.modeTrigger.AddComponent<ChangeGameMode>();

        GameObject panel = new GameObject("PanelShop");
        panel.SetActive(false);
        scene.panelShop = panel.AddComponent<PanelShop>();
        scene.videoItem = Item(panel, ItemIdEnum.JinBiVideo1);
        scene.countedItem = Item(panel, ItemIdEnum.JinBi3);
        scene.packItem = Item(panel, ItemIdEnum.JinBi20000);
        // Activation enables PanelShop, then walks down the children and enables each ShopItem.
        panel.SetActive(true);
        return scene;
    }

    static AudioClip Clip(string name)
    {
        // 44100 samples at 44100 Hz make a 1-second mono clip.
        return AudioClip.Create(name, 44100, 1, 44100, false);
    }

    static ShopItem Item(GameObject panel, ItemIdEnum itemId)
    {
        // Each slot is named after its item id, for example JinBiVideo1.
        ShopItem item = Child(panel, itemId.ToString()).AddComponent<ShopItem>();
        item.itemId = itemId;
        item.btnBuy = Child(item.gameObject, "BtnBuy").AddComponent<Button>();
        item.lastCnt = Child(item.gameObject, "LastCnt").AddComponent<Text>();
        item.objBuyEffect = Child(item.gameObject, "BuyEffect");
        // The buy effect starts hidden, so a click is what shows it.
        item.objBuyEffect.SetActive(false);
        return item;
    }

    static GameObject Child(GameObject parent, string name)
    {
        GameObject child = new GameObject(name);
        // The child is parented before any component is added, so it already counts as being under
        // the inactive panel.
        child.transform.SetParent(parent.transform);
        return child;
    }
}

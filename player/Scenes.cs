/*
 * Builds each scene in code and registers the builders with EngineHost under the names Garage,
 * Stage1 to Stage3 and Tutorial. Make puts every parentless object on the shared roots list,
 * inactive; each builder ends with ActivateScene, which turns those roots on together and empties
 * the list, so components wake with their fields already wired. Each builder calls Managers first,
 * and Managers creates the cross-scene managers only while SaveManager.instance is still null,
 * keeping the store and the leaderboards in static fields for later Garage builds. Stage builds
 * the rocket, a camera rig carrying the spawners, the HUD, the pools and two scrolling background
 * tiles.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using EZCameraShake;
using TMPro;
using UnityEngine;
using UnityEngine.Animations;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Builds the game's scenes in code, as the engine would from the scene files: every object the
/// scripts look up, wired as the inspector would. Roots stay inactive until the whole scene is
/// built, so that Awake sees the wired fields.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Parentless objects made since the last ActivateScene; it is non-empty only while a builder
    /// is running.
    /// </summary>
    static readonly List<GameObject> roots = new List<GameObject>();
    /// <summary>
    /// Set by the Managers call that creates the managers; Garage wires its buy and leaderboard
    /// buttons to these on every build.
    /// </summary>
    static IAPPurchaser store;
    static LeaderboardsManager leaderboards;

    public static void Register()
    {
        EngineHost.RegisterScene("Garage", Garage);
        // Tutorial builds the first stage with isTutorial set, which adds the tutorial text and
        // the bonus button to the HUD.
        EngineHost.RegisterScene("Stage1", () => Stage(StageType.Stage1, false));
        EngineHost.RegisterScene("Stage2", () => Stage(StageType.Stage2, false));
        EngineHost.RegisterScene("Stage3", () => Stage(StageType.Stage3, false));
        EngineHost.RegisterScene("Tutorial", () => Stage(StageType.Stage1, true));
    }

    static GameObject Make(string name, GameObject parent = null, bool active = true)
    {
        var go = new GameObject(name);
        // Roots are built inactive and collected for ActivateScene; a child gets its active flag
        // right away, which only shows once its root is activated.
        if (parent == null)
        {
            go.SetActive(false);
            roots.Add(go);
        }
        else
        {
            // Passing false keeps the child's local position, rotation and scale as set, instead
            // of converting them from world space.
            go.transform.SetParent(parent.transform, false);
            go.SetActive(active);
        }
        return go;
    }

    static GameObject Make(string name, GameObject parent, float x, float y)
    {
        GameObject go = Make(name, parent);
        // For a root this local position is its world position, e.g. the camera rig at y 1.
        go.transform.localPosition = new Vector3(x, y);
        return go;
    }

    static void ActivateScene()
    {
        // Roots are activated in creation order; clearing the list lets the next build start from
        // empty.
        foreach (GameObject root in roots) root.SetActive(true);
        roots.Clear();
    }

    static Image Picture(string name, GameObject parent, string sprite, bool active = true)
    {
        var image = Make(name, parent, active).AddComponent<Image>();
        // Sprite paths are relative to Sprites/ inside Resources; Resources.Load returns null for
        // a missing sprite, leaving the image without one.
        image.sprite = Resources.Load<Sprite>("Sprites/" + sprite);
        return image;
    }

    static TextMeshProUGUI Label(string name, GameObject parent, string text = "")
    {
        var label = Make(name, parent).AddComponent<TextMeshProUGUI>();
        label.text = text;
        return label;
    }

    static Button Button(string name, GameObject parent, UnityAction onClick)
    {
        var button = Make(name, parent).AddComponent<Button>();
        // A null action leaves the button without a listener, for buttons that get their action
        // later or none.
        if (onClick != null) button.onClick.AddListener(onClick);
        return button;
    }

    static void HeldButton(string name, GameObject parent, UnityAction down, UnityAction up)
    {
        var trigger = Make(name, parent).AddComponent<EventTrigger>();
        // One entry calls down on PointerDown and one calls up on PointerUp; the event data is
        // ignored.
        foreach (var (id, call) in new[] { (EventTriggerType.PointerDown, down), (EventTriggerType.PointerUp, up) })
        {
            var entry = new EventTrigger.Entry { eventID = id };
            entry.callback.AddListener(data => call());
            trigger.triggers.Add(entry);
        }
    }

    /// <summary>The objects kept across scenes, made with the first scene.</summary>
    static void Managers()
    {
        // Later builds find SaveManager.instance set and skip creating the managers again.
        if (SaveManager.instance != null) return;
        Make("SaveManager").AddComponent<SaveManager>();

        GameObject audio = Make("AudioManager");
        audio.tag = "AudioManager";
        audio.AddComponent<AudioSource>();
        // Sound names are gameOver, swipe, bubblePop1 to bubblePop5 and one <class>Hit per
        // ObstacleClass value, each clip loaded from Sounds/ under the same name.
        var names = new List<string> { "gameOver", "swipe" };
        for (int i = 1; i <= 5; i++) names.Add("bubblePop" + i);
        foreach (ObstacleClass c in Enum.GetValues(typeof(ObstacleClass))) names.Add(c + "Hit");
        audio.AddComponent<AudioManager>().sounds = names
            .ConvertAll(n => new AudioManager.Sound { name = n, clip = Resources.Load<AudioClip>("Sounds/" + n) }).ToArray();

        leaderboards = Make("LeaderboardsManager").AddComponent<LeaderboardsManager>();
        Make("AdManager").AddComponent<AdManager>();
        store = Make("IAPPurchaser").AddComponent<IAPPurchaser>();
        // Only the store is marked to survive scene loads here; AudioManager marks itself in its
        // own Awake.
        UnityEngine.Object.DontDestroyOnLoad(store);
        // Activated before any scene object is made, so the managers wake and set their static
        // instances before the scene's own roots are activated.
        ActivateScene();
    }

    static void Garage()
    {
        Managers();
        Make("Main Camera").AddComponent<Camera>().gameObject.AddComponent<CameraUsageController>();
        GameObject canvas = Make("Canvas");

        Picture("Background", canvas, "Backgrounds/stage1").gameObject.AddComponent<BackgroundSpriteChange>().spriteList =
            new[] { "stage1", "stage2", "stage3" }.ToSprites("Backgrounds/");

        GameObject introManager = Make("IntroManager", canvas);
        var intros = introManager.AddComponent<IntroManager>();
        for (int i = 1; i <= 3; i++)
        {
            GameObject intro = Make("Intro" + i, introManager);
            intro.AddComponent<Animator>();
            Label("IntroText", intro, "STAGE " + i);
        }
        // Intro1 is looked up after the loop that made it; its IntroButton unlocks the first intro
        // and then hides Intro1.
        GameObject intro1 = introManager.transform.Find("Intro1").gameObject;
        Button("IntroButton", intro1, () => { intros.UnlockFirstIntro(); intro1.SetActive(false); });

        var sceneController = Make("SceneController").AddComponent<SceneController>();

        GameObject menu = Make("Menu", canvas);
        var swipe = Make("SwipeDetector", menu).AddComponent<SwipeDetector>();
        swipe.swipeAnimator = Make("Stages", menu).AddComponent<Animator>();
        swipe.paginationAnimator = Make("Pagination", menu).AddComponent<Animator>();
        swipe.boyAnimator = new Animator[3];
        // Each assignment stores a new UnityEvent in the swipe detector and also places it in the
        // array, so rebinds[i] is the event for Boy i+1.
        var rebinds = new[] { swipe.boyStage1Rebind = new UnityEvent(), swipe.boyStage2Rebind = new UnityEvent(), swipe.boyStage3Rebind = new UnityEvent() };
        for (int i = 0; i < 3; i++)
        {
            GameObject boy = Make("Boy" + (i + 1), menu);
            Animator animator = swipe.boyAnimator[i] = boy.AddComponent<Animator>();
            boy.AddComponent<RandomAnimationStart>().anim = animator;
            // Invoking a stage's rebind event rebinds that boy's Animator.
            rebinds[i].AddListener(animator.Rebind);
        }
        swipe.shopButton = Button("ShopButton", menu, null);

        var startGame = Make("StartGame", menu).AddComponent<StartGameScript>();
        startGame.sceneController = sceneController;
        startGame.swipeDetector = swipe;
        // The start button calls StartGameScript.StartGame, whose scene controller and swipe
        // detector are assigned just above.
        swipe.startMissionButton = Button("StartButton", menu, startGame.StartGame);

        var tutorial = Make("TutorialGame", menu).AddComponent<TutorialGameScript>();
        tutorial.sceneController = sceneController;
        Button("TutorialButton", menu, tutorial.LoadTutorial);

        // global:: reaches the Achievement type, which the local Achievement method would
        // otherwise hide. Each bar reads its saved value and the current unlock target through
        // these delegates.
        Achievement("DistanceAchievement", canvas, () => SaveManager.instance.GetDistanceBest(), () => global::Achievement.DistanceAchievement.currentDistanceToUnlock);
        Achievement("CoinsAchievement", canvas, () => SaveManager.instance.GetTotalCoins(), () => global::Achievement.CoinsAchievement.currentCoinsToUnlock);
        Achievement("DiamondsAchievement", canvas, () => SaveManager.instance.GetDiamonds(), () => global::Achievement.DiamondsAchievement.currentDiamondsToUnlock);

        GameObject settings = Make("SettingsToggle", canvas);
        // The settings toggle starts on; it is this scene's only Toggle.
        settings.AddComponent<Toggle>().isOn = true;
        settings.AddComponent<Animator>();
        settings.AddComponent<ToggleScript>();
        Picture("On", settings, "Buttons/on");
        Picture("Off", settings, "Buttons/off");

        GameObject shop = Make("Store", canvas);
        // The buy lambdas below read this local, which holds the store made with the first scene.
        var purchaser = store;
        var buys = new UnityAction[]
        {
            () => purchaser.BuyGemsAmount1(), () => purchaser.BuyGemsAmount2(), () => purchaser.BuyGemsAmount3(),
            () => purchaser.BuyGemsAmount4(), () => purchaser.BuyGemsAmount5(), () => purchaser.BuyCoinsAmount1(),
            () => purchaser.BuyCoinsAmount2(), () => purchaser.BuyCoinsAmount3(), () => purchaser.BuyCoinsAmount4(),
            () => purchaser.BuyCoinsAmount5()
        };
        // Indexes 0 to 4 give BuyGems1 to BuyGems5, and 5 to 9 give BuyCoins1 to BuyCoins5; e.g. i
        // = 7 gives BuyCoins3, wired to BuyCoinsAmount3.
        for (int i = 0; i < buys.Length; i++) Button((i < 5 ? "BuyGems" : "BuyCoins") + (i % 5 + 1), shop, buys[i]);

        var board = leaderboards;
        Button("LeaderboardButton", canvas, () => board.ShowLeaderboard());
        ActivateScene();
    }

    static Sprite[] ToSprites(this string[] names, string folder)
    {
        // Element i of the result is loaded from Sprites/ + folder + names[i].
        return Array.ConvertAll(names, n => Resources.Load<Sprite>("Sprites/" + folder + n));
    }

    /// <summary>An achievement bar whose value and target follow the save and the current stage every frame.</summary>
    static void Achievement(string name, GameObject parent, Func<float> value, Func<float> maxValue)
    {
        GameObject bar = Make(name, parent);
        var achievement = bar.AddComponent<AchievementBar>();
        achievement.barEmpty = Picture("BarEmpty", bar, "Bars/progress_bg");
        achievement.barFull = Picture("BarFull", bar, "Bars/achievement-full");
        achievement.progressText = Make("ProgressText", bar).AddComponent<Text>();
        achievement.checkmarkImage = Picture("Checkmark", bar, "Bars/checkmark").gameObject;
        // Registered with EngineHost, so value and target are copied into the bar on every frame,
        // not once at build time.
        EngineHost.EveryFrame(() => { achievement.value = value(); achievement.maxValue = maxValue(); });
    }

    static void Stage(StageType stage, bool isTutorial)
    {
        Managers();
        var control = Make("GameControl").AddComponent<GameControl>();
        control.isTutorial = isTutorial;
        control.currentStage = stage;

        GameObject rocketObject = Make("Rocket");
        rocketObject.tag = "Player";
        // Starting at y -2 matches the rig's starting y of 1 under its offset of 3.
        rocketObject.transform.position = new Vector3(0, -2);
        rocketObject.AddComponent<Rigidbody2D>();
        rocketObject.AddComponent<BoxCollider2D>().size = new Vector2(0.8f, 1.6f);
        rocketObject.AddComponent<AudioSource>().clip = Resources.Load<AudioClip>("Sounds/engine");
        var rocket = control.rocket = rocketObject.AddComponent<Rocket>();
        // The magnet is a child of the rocket, so its circle collider moves with it.
        rocket.coinMagnet = Make("CoinMagnet", rocketObject);
        rocket.coinMagnet.AddComponent<CircleCollider2D>();
        // The engine particles sit 0.6 below the rocket's centre.
        GameObject engine = Make("Engine", rocketObject, 0, -0.6f);
        engine.AddComponent<ParticleSystem>();
        engine.AddComponent<EngineSize>();

        // The camera follows the rocket's height only, and with it the trash below the view and the spawners above.
        // The rocket flies 3 under the camera; the trash's top edge is 5.5 under the rocket, out of reach of the
        // largest magnet (4.2) and of Rocket's default radius (5), since the trash puts away the root of all it meets.
        GameObject rig = Make("CameraRig", null, 0, 1);
        // Only the Y axis follows, so the rig's x stays 0 while the rocket steers sideways; rig y
        // = rocket y + 3.
        var follow = rig.AddComponent<PositionConstraint>();
        follow.translationAxis = Axis.Y;
        follow.translationOffset = new Vector3(0, 3);
        follow.AddSource(new ConstraintSource { sourceTransform = rocketObject.transform, weight = 1 });
        // The constraint is switched on only after its source has been added.
        follow.constraintActive = true;
        GameObject cameraObject = Make("Main Camera", rig);
        control.mainCamera = cameraObject.AddComponent<Camera>();
        cameraObject.AddComponent<CameraShaker>();
        // At local y -9 under the camera the trash's centre is 6 below the rocket; its collider is
        // 20 wide and 1 high.
        GameObject trash = Make("TrashCollection", cameraObject, 0, -9);
        trash.AddComponent<BoxCollider2D>().size = new Vector2(20, 1);
        trash.AddComponent<TrashCollection>();
        // The spawners ride with the camera at fixed heights above it: fuel and shields at 6,
        // meteors at 4, drones at 1.
        var fuel = Make("FuelSpawner", cameraObject, 0, 6).AddComponent<FuelSpawner>();
        fuel.minYPosition = 0;
        fuel.maxYPosition = 4;
        var shields = Make("ShieldSpawner", cameraObject, 0, 6).AddComponent<ShieldSpawner>();
        shields.delay = 5;
        shields.minYPosition = 0;
        shields.maxYPosition = 4;
        var drones = Make("DroneSpawner", cameraObject, 0, 1).AddComponent<DroneSpawner>();
        drones.spawningTime = 7;
        var meteors = Make("MeteorSpawner", cameraObject, 0, 4).AddComponent<MeteorSpawner>();
        meteors.spawningTime = 9;
        meteors.minYPosition = 0;
        meteors.maxYPosition = 3;

        // The HUD, the spawner, the pooler and ResourcesManager all stay inactive until
        // ActivateScene at the end of this builder.
        Hud(control, stage, isTutorial);

        GameObject spawner = control.spawner = Make("Spawner");
        spawner.AddComponent<ObstacleSpawner>();
        spawner.AddComponent<CoinSpawner>();
        spawner.AddComponent<Spawner>();
        // Pools adds only the pooler as a root; its prefab templates are kept outside the roots
        // list and are never activated.
        Pools();
        Make("ResourcesManager").AddComponent<ResourcesManager>();

        // Two tiles stacked 10 apart, each 6 by 10, move down at 1 unit a second under
        // RepeatingBackground; the frame collider is disabled, so it takes part in no collisions
        // but keeps the size.
        for (int i = 0; i < 2; i++)
        {
            GameObject tile = Make("Background" + (i + 1), null, 0, 10 * i);
            // The sprite name is stage followed by the enum value plus 1, e.g. stage1 when the
            // value is 0.
            tile.AddComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/Backgrounds/stage" + ((int)stage + 1));
            var frame = tile.AddComponent<BoxCollider2D>();
            frame.size = new Vector2(6, 10);
            frame.enabled = false;
            tile.AddComponent<Rigidbody2D>().velocity = new Vector2(0, -1);
            tile.AddComponent<RepeatingBackground>();
        }
        ActivateScene();
    }

    static void Hud(GameControl control, StageType stage, bool isTutorial)
    {
        // The HUD root is handed to GameControl as MasterCanvas; SafeArea holds the menus and bars
        // made below.
        GameObject canvas = control.MasterCanvas = Make("MasterCanvas");
        GameObject safeArea = Make("SafeArea", canvas);

        var sceneController = Make("SceneController", canvas).AddComponent<SceneController>();

        // The game over and pause menus start inactive.
        GameObject gameOver = Make("GameOverMenu", safeArea, false);
        var menu = gameOver.AddComponent<GameOverMenu>();
        GameObject box = Make("Box", gameOver);
        Label("TitleText", box);
        menu.heightText = Label("HeightText", box);
        menu.bestHeightText = Label("BestHeightText", box);
        menu.newBest = Label("NewBest", box, "NEW BEST").gameObject;
        menu.multiplierText = Label("MultiplierText", box);
        menu.coinsText = Label("CoinsText", box, "0");
        menu.diamondsText = Label("DiamondsText", box, "0");
        menu.totalText = Label("TotalText", box, "0");
        Make("Garage", gameOver).AddComponent<Animator>();
        menu.boyAnimator = Make("Boy", gameOver).AddComponent<Animator>();
        menu.crate = Picture("Crate", gameOver, "crate").gameObject;
        menu.upgradeAvailableIndicator = Picture("UpgradeAvailable", gameOver, "upgrade", false).gameObject;
        menu.doubleUpButton = Button("DoubleUpButton", gameOver, null);
        menu.doubleUpButton.interactable = false;
        var garage = Button("GarageButton", gameOver, null);
        garage.gameObject.AddComponent<GarageGameScript>().sceneController = sceneController;
        // The button is made with no listener; its action is the LoadGarage of the
        // GarageGameScript attached to the button's own object.
        garage.onClick.AddListener(garage.GetComponent<GarageGameScript>().LoadGarage);

        GameObject pauseMenu = control.pauseMenuUI = Make("PauseMenu", safeArea, false);
        Button("ResumeButton", pauseMenu, control.Resume);

        GameObject top = Make("UI_top", safeArea);
        TextMeshProUGUI height = Label("HeightText", top);
        // One height script is attached, chosen by stage, and each writes to the same label.
        if (stage == StageType.Stage1) height.gameObject.AddComponent<HeightText>().tmp = height;
        if (stage == StageType.Stage2) height.gameObject.AddComponent<HeightText2>().tmp = height;
        if (stage == StageType.Stage3) height.gameObject.AddComponent<HeightText3>().tmp = height;
        control.coinsText = Label("CoinsText", top);
        control.diamondsText = Label("DiamondsText", top);
        control.pauseButton = Button("PauseButton", top, control.Pause).gameObject;

        GameObject fuelBar = Make("FuelBar", top);
        // Fuel uses a LinearBar that is told the stage type; the shield uses a plain Bar.
        control.fuelBar = fuelBar.AddComponent<LinearBar>();
        control.fuelBar.stageType = stage;
        control.fuelBar.barEmpty = Picture("BarEmpty", fuelBar, "Bars/empty");
        control.fuelBar.barFull = Picture("BarFull", fuelBar, "Bars/full");
        // The low-fuel and low-shield indicators start hidden.
        control.fuelIndicator = Picture("FuelIndicator", top, "fuel-low", false).gameObject;

        GameObject shieldBar = Make("ShieldBar", top);
        control.shieldBar = shieldBar.AddComponent<Bar>();
        control.shieldBar.barEmpty = Picture("BarEmpty", shieldBar, "Bars/shield-empty");
        control.shieldBar.barFull = Picture("BarFull", shieldBar, "Bars/shield-full");
        control.shieldIndicator = Picture("ShieldIndicator", top, "shield-low", false).gameObject;

        GameObject bottom = Make("UI_bottom", safeArea);
        GameObject speed = Make("Speed", bottom);
        // The speed display depends on the stage: a gauge for Stage1, six images Speed1 to Speed6
        // for Stage2, and left and right bars for Stage3.
        if (stage == StageType.Stage1)
        {
            var gauge = speed.AddComponent<GaugeScript>();
            gauge.frontImage = Picture("GaugeFront", speed, "gauge-front");
            gauge.backgroundImage = Picture("GaugeBack", speed, "gauge-back");
        }
        if (stage == StageType.Stage2)
        {
            var meter = speed.AddComponent<SpeedMeterStage2>();
            meter.images = new GameObject[6];
            for (int i = 0; i < 6; i++) meter.images[i] = Picture("Speed" + (i + 1), speed, "speed" + (i + 1)).gameObject;
        }
        if (stage == StageType.Stage3)
        {
            var meter = speed.AddComponent<SpeedMeterStage3>();
            meter.barLeft = Picture("BarLeft", speed, "Bars/empty-left");
            meter.barRight = Picture("BarRight", speed, "Bars/empty-right");
        }
        // Held buttons report press and release separately, so steering can last from pointer down
        // to pointer up.
        HeldButton("LeftButton", bottom, control.LeftButtonPressed, control.LeftButtonReleased);
        HeldButton("RightButton", bottom, control.RightButtonPressed, control.RightButtonReleased);

        if (isTutorial)
        {
            GameObject text = Make("TutorialText", safeArea);
            text.AddComponent<Text>();
            text.AddComponent<TypeWriterEffect>().fullText = "Touch left or right of the rocket to steer. Collect fuel, dodge the balloons!";
            var bonus = Button("BonusButton", safeArea, null);
            // TutorialBonus is attached to the button's own object, and its AddCoinsBonus becomes
            // the click action.
            bonus.onClick.AddListener(bonus.gameObject.AddComponent<TutorialBonus>().AddCoinsBonus);
        }
    }

    /// <summary>The pooled prefabs: inactive objects that the pool copies.</summary>
    static void Pools()
    {
        var pooler = Make("ObjectPooler").AddComponent<ObjectPooler>();
        pooler.pools = new List<ObjectPooler.Pool>();
        // One pool of three copies per obstacle type, tagged with the type's name.
        foreach (ObstacleType type in Enum.GetValues(typeof(ObstacleType)))
        {
            string name = type.ToString();
            // The class is the name with its trailing digits and an optional L or R removed,
            // parsed ignoring case; e.g. Kite2L becomes Kite and HotAirBalloon3 becomes
            // HotAirBalloon. A stripped name that is no ObstacleClass member makes Enum.Parse
            // throw.
            var kind = (ObstacleClass)Enum.Parse(typeof(ObstacleClass), Regex.Replace(name, "[0-9]+[LR]?$", ""), true);
            pooler.pools.Add(new ObjectPooler.Pool { tag = name, prefab = Obstacle(name, kind), size = 3 });
        }
        // Drone and Meteor get pools of their own, with movement scripts, beside the numbered
        // obstacle pools.
        GameObject drone = Obstacle("Drone", ObstacleClass.drone);
        drone.AddComponent<DroneMovement>();
        GameObject meteor = Obstacle("Meteor", ObstacleClass.meteorit);
        meteor.AddComponent<MeteorMovement>();
        GameObject shield = Pickup("Shield", ResourcesManager.ResourceType.Shield);
        shield.AddComponent<Shield>();
        shield.AddComponent<ShieldMovement>();
        // ObjectPooler reuses copies in turn, so these counts bound how many of each can be in
        // play at once; e.g. a sixth diamond spawn reuses the first diamond.
        var prefabs = new[]
        {
            (Pickup("Coin", ResourcesManager.ResourceType.Coin).AddComponent<Fuel>().gameObject, 80),
            (Pickup("Diamond", ResourcesManager.ResourceType.Diamond).AddComponent<Fuel>().gameObject, 5),
            (Pickup("Fuel", ResourcesManager.ResourceType.Fuel).AddComponent<Fuel>().gameObject, 3),
            (shield, 3), (drone, 4), (meteor, 4)
        };
        foreach (var (prefab, size) in prefabs)
            pooler.pools.Add(new ObjectPooler.Pool { tag = prefab.name, prefab = prefab, size = size });
    }

    static GameObject Prefab(string name)
    {
        // Templates are made with new GameObject rather than Make, so they join no scene root and
        // stay inactive; their components therefore do not wake, and the copies start inactive
        // too.
        var prefab = new GameObject(name);
        prefab.SetActive(false);
        prefab.AddComponent<Rigidbody2D>();
        // The sprite is loaded from Sprites/ under the prefab's own name, e.g. Sprites/Kite2L.
        prefab.AddComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/" + name);
        return prefab;
    }

    static GameObject Obstacle(string name, ObstacleClass kind)
    {
        GameObject prefab = Prefab(name);
        var shape = prefab.AddComponent<PolygonCollider2D>();
        // Black holes get a 3 by 3 square collider centred on the object; other obstacles keep the
        // collider's default points.
        if (kind == ObstacleClass.blackhole)
            shape.points = new[] { new Vector2(-1.5f, -1.5f), new Vector2(1.5f, -1.5f), new Vector2(1.5f, 1.5f), new Vector2(-1.5f, 1.5f) };
        prefab.AddComponent<Obstacle>().classType = kind;
        return prefab;
    }

    static GameObject Pickup(string name, ResourcesManager.ResourceType type)
    {
        GameObject prefab = Prefab(name);
        prefab.tag = "Collectible";
        // Every pickup shares the Collectible tag and a circle collider of radius 0.25.
        prefab.AddComponent<CircleCollider2D>().radius = 0.25f;
        prefab.AddComponent<GameResource>().resourceType = type;
        return prefab;
    }
}

/*
 * Runs one flight of the rocket game. Each frame it turns the rocket's height into a distance
 * score, burns fuel, and copies fuel, shield, coins and diamonds onto the HUD. It ends the run
 * when fuel is used up or the shield reaches zero. Each physics step it turns the first touch, or
 * a held left or right button, into a turn command for the rocket. When the integer height
 * changes, a long table of rules for each stage spawns obstacles and coin stacks at heights that
 * are multiples of set numbers. On the frame the state first becomes over, it shows the game-over
 * menu, hides the HUD, freezes time, saves the run through SaveManager and plays a sound; Start
 * must first read the saved stage, which the score formula and the spawn table both depend on.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;
using UnityEngine.EventSystems;

/// <summary>
/// Expects every inspector reference that Update, FixedUpdate, Pause and Resume touch to be
/// assigned: rocket, camera, canvas, bars, texts and pause objects. Only spawner, fuelIndicator and
/// shieldIndicator are null-checked before use.
/// </summary>
public class GameControl : MonoBehaviour
{
    /// <summary>
    /// Claimed by the first GameControl to run Awake; a later copy destroys its own GameObject, so
    /// this keeps pointing at the first one. Unity's == treats a destroyed object as null, so once
    /// that holder is destroyed, the next controller to run Awake takes the field.
    /// </summary>
    public static GameControl instance;

    /// <summary>
    /// Picks the branch of UpdateSpawners and, by its number, the entry of
    /// formattedHeightMultiplier used for the score.
    /// </summary>
    public StageType currentStage;
    /// <summary>
    /// Projects the rocket's world position to screen pixels so touch steering can compare it with
    /// the finger.
    /// </summary>
    public Camera mainCamera;
    /// <summary>
    /// Pause and Resume swap this menu and pauseButton, so only one of the two is active at a time.
    /// </summary>
    public GameObject pauseMenuUI;
    public GameObject pauseButton;
    /// <summary>
    /// Shared with the rocket's own code. This class reads height, heightUnformatted, usedFuel,
    /// maxFuel and shield. It writes usedFuel, currentFuelCoeficient and accelerating, and steers
    /// through RocketTurning.
    /// </summary>
    public Rocket rocket;
    /// <summary>
    /// Searched by child names at game over. It must hold a SafeArea child containing GameOverMenu
    /// (with Box/TitleText), UI_top and UI_bottom. Transform.Find returns null for a name it cannot
    /// find, and the chained calls would then throw.
    /// </summary>
    public GameObject MasterCanvas;
    /// <summary>
    /// Must carry both an ObstacleSpawner and a CoinSpawner, because every spawn rule fetches one
    /// or the other from it when it matches. When left unassigned, Update skips spawning entirely
    /// but still tracks the height.
    /// </summary>
    public GameObject spawner;
    /// <summary>
    /// Optional warning object, shown while the fuel bar is at a quarter or less and hidden
    /// otherwise.
    /// </summary>
    public GameObject fuelIndicator;
    /// <summary>
    /// Optional warning object, shown while the shield bar's amount is 1 or less and hidden
    /// otherwise.
    /// </summary>
    public GameObject shieldIndicator;
    /// <summary>
    /// Rewritten every frame from the counts for this run, not from the saved totals.
    /// </summary>
    public TextMeshProUGUI coinsText;
    public TextMeshProUGUI diamondsText;
    /// <summary>
    /// Start sets its barType from the shield upgrade, and Update sets its amount to the raw
    /// rocket.shield value every frame.
    /// </summary>
    public Bar shieldBar;
    /// <summary>
    /// Update gives it a fill from 0 to 1 every frame: the fraction of fuel still unused.
    /// </summary>
    public LinearBar fuelBar;
    /// <summary>
    /// Fraction of fuel left, 1 - usedFuel / maxFuel, taken each frame before that frame's burn. It
    /// goes below zero once usedFuel passes maxFuel, and the Lerp in Update clamps that away.
    /// </summary>
    private float percent;
    /// <summary>
    /// Integer height seen by the previous change check. It starts at 0, so the rocket's first move
    /// off height 0 is the first height sent to UpdateSpawners. Height 0 itself is only tested if
    /// the rocket later comes back down to it.
    /// </summary>
    private int lastHeight = new int();
    /// <summary>
    /// Distance score for the run, recomputed every frame from heightUnformatted; SaveGameStats
    /// writes it to the saved distance totals and bests.
    /// </summary>
    public int formattedHeight = new int();
    [HideInInspector]
    public int[] formattedHeightMultiplier = new int[] { 7, 22, 80 };
    /// <summary>
    /// Account-wide totals loaded from SaveManager in Start, kept apart from the counts for this
    /// run below.
    /// </summary>
    public int collectedCoinsTotal = new int();
    public int collectedDiamondsTotal = new int();
    /// <summary>
    /// Counts for the current run only. They are shown on the HUD texts every frame and compared
    /// with the saved bests when the run ends; this class only reads them.
    /// </summary>
    public int collectedCoinsLevel = new int();
    public int collectedDiamondsLevel = new int();
    /// <summary>
    /// Current run state. Pause, Resume, GameOver and the fuel and shield checks in Update write
    /// it. Its default is started, the enum's first member.
    /// </summary>
    public GameState currentState;
    /// <summary>
    /// Holds currentState as it was at the end of the previous Update. Comparing the two makes the
    /// game-over work run once, on the frame the state turns to over, even though the fuel or
    /// shield check keeps setting over on every frame after.
    /// </summary>
    public GameState lastState;
    /// <summary>
    /// Set and cleared by the four button handlers. FixedUpdate only reads them while no finger is
    /// touching the screen.
    /// </summary>
    private bool leftButtonPressed = false;
    private bool rightButtonPressed = false;
    private float xPositionMouse = new float();
    /// <summary>
    /// Pixel x of the first touch, measured from the screen's horizontal center, so points left of
    /// center are negative.
    /// </summary>
    private float xPositionTouch = new float();
    /// <summary>
    /// The rocket's screen x, measured from the same center after projection through mainCamera;
    /// Control compares the touch against it.
    /// </summary>
    private float xPositionRocket = new float();
    /// <summary>
    /// Half-width of the dead zone around the rocket, in pixels. Screen.width / 150 is integer
    /// division done before the float conversion. A 1080-pixel-wide screen gives 7 rather than 7.2,
    /// and a screen under 150 pixels wide gives 0. The value is read once, when the component is
    /// created.
    /// </summary>
    private float centerTreshold = Screen.width / 150;
    /// <summary>
    /// Width of the full-turn band at each side, in pixels, with float division: a 1080-pixel width
    /// gives 216. Control starts full-strength turns at Screen.width / 2 - sideTreshold away from
    /// the rocket, which is 324 pixels on that screen.
    /// </summary>
    private float sideTreshold = Screen.width / 5f;
    /// <summary>
    /// When set, sending the app to the background does not open the pause menu.
    /// </summary>
    public bool isTutorial;

    /// <summary>
    /// The game enters paused only through Pause. It enters over through GameOver or through the
    /// fuel and shield checks in Update. Resume returns it to started.
    /// </summary>
    public enum GameState
    {
        started,
        paused,
        over
    }

    /// <summary>
    /// Unity calls Start before this object's first Update. It reads saved state: coin and diamond
    /// totals, the look of the shield bar, and the stage. The stage is only known from here on, and
    /// the first Update needs it for the score multiplier and the spawn branch.
    /// </summary>
    private void Start()
    {
        StartInitialSpawners();
        LoadGameStats();

        // The shield upgrade value is cast by its number to BarType. The bar's type therefore
        // follows the upgrade only while the two keep matching numbers.
        shieldBar.GetComponent<Bar>().barType = (BarType)Upgrade.ShieldUpgrade.currentShieldUpgrade;

        // Overrides whatever stage the inspector held. A stage number outside 0 to 2 would make
        // the formattedHeightMultiplier index in Update throw on the first frame.
        currentStage = (StageType)SaveManager.instance.GetCurrentStage();
    }

    /// <summary>
    /// Undoes Pause: sets the state back to started, hides the menu, shows the pause button and
    /// restores time scale 1, so Time.deltaTime and FixedUpdate steps return. It does not check
    /// which state the game was in.
    /// </summary>
    public void Resume()
    {
        currentState = GameState.started;
        pauseMenuUI.SetActive(false);
        pauseButton.SetActive(true);
        Time.timeScale = 1;
    }
    /// <summary>
    /// Time scale 0 makes Time.deltaTime 0, so Update keeps running but burns no fuel. Unity stops
    /// calling FixedUpdate, so steering input has no effect until Resume.
    /// </summary>
    public void Pause()
    {

        currentState = GameState.paused;
        pauseMenuUI.SetActive(true);
        pauseButton.SetActive(false);
        Time.timeScale = 0;
    }

    /// <summary>
    /// Only sets the state. The next Update sees the change against lastState and runs the
    /// end-of-run steps: menu, HUD, time freeze, save and sound. The menu title is changed only if
    /// a fuel or shield check also fires.
    /// </summary>
    public void GameOver()
    {
        currentState = GameState.over;
    }

    /// <summary>
    /// Unity calls this with true when the app is sent to the background. Only a running,
    /// non-tutorial game is paused, so a game that is already paused or over keeps its current
    /// menu. Nothing happens on return, when pause is false.
    /// </summary>
    void OnApplicationPause(bool pause)
    {
        if (pause && currentState == GameState.started && !isTutorial)
        {
            Pause();
        }
    }

    /// <summary>
    /// Claims the static instance for the first controller. A second controller destroys its whole
    /// GameObject, including any other components on it. Unity carries out Destroy at the end of
    /// the frame, so that object's code may still run until then.
    /// </summary>
    private void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
        else if (instance != this)
        {
            Destroy(gameObject);
        }
    }

    /// <summary>
    /// The order of steps matters: spawning and score come first, then the two end checks, then the
    /// one-time game-over handling, then the fuel burn and HUD. Because percent is taken before
    /// this frame's burn, the fuel bar shows the value from the start of the frame.
    /// </summary>
    void Update()
    {
        // Spawn rules are only tested when the integer height changes, and only for the value seen
        // now. If the height jumps by 2 or more in one frame, the heights passed over are never
        // tested, and a rule matching one of them does not fire. A height reached again after
        // falling is tested again.
        if (rocket.height != lastHeight)
        {
            if (spawner != null)
            {
                UpdateSpawners(rocket.height);
            }
            // Stored whether or not anything spawned, so a height that stays the same over many
            // frames is tested only once.
            lastHeight = rocket.height;
        }

        // The raw height is scaled by the stage's multiplier and floored. For example,
        // heightUnformatted 3.9 at stage index 0 gives floor(27.3) = 27. This runs every frame,
        // including while paused and after game over.
        formattedHeight = Mathf.FloorToInt((rocket.heightUnformatted * formattedHeightMultiplier[(int)currentStage]));

        // Checked every frame, not only on a change. Once usedFuel reaches maxFuel, the state and
        // title are set again on each frame; the menu still opens only once, on the transition
        // below.
        if (rocket.usedFuel >= rocket.maxFuel)
        {
            currentState = GameState.over;
            // Walks SafeArea/GameOverMenu/Box/TitleText by name, so the menu's children must keep
            // these exact names for this line to find the title.
            MasterCanvas.transform.Find("SafeArea").transform.Find("GameOverMenu").transform.Find("Box").transform.Find("TitleText").GetComponent<TextMeshProUGUI>().SetText("OUT OF FUEL!");
        }

        // Runs after the fuel check, so when fuel and shield both run out on the same frame, the
        // title ends as SHIELDS DOWN!. Any shield value at or below 0 counts.
        if (rocket.shield <= 0)
        {
            currentState = GameState.over;
            MasterCanvas.transform.Find("SafeArea").transform.Find("GameOverMenu").transform.Find("Box").transform.Find("TitleText").GetComponent<TextMeshProUGUI>().SetText("SHIELDS DOWN!");
        }

        // True only on the first frame the state is over. It fires whether the state before was
        // started or paused, because only the change to over matters.
        if (currentState != lastState && currentState == GameState.over)
        {
            // Opens the game-over menu and hides the top and bottom HUD groups, each found by name
            // under SafeArea.
            MasterCanvas.transform.Find("SafeArea").transform.Find("GameOverMenu").gameObject.SetActive(true);
            MasterCanvas.transform.Find("SafeArea").transform.Find("UI_top").gameObject.SetActive(false);
            MasterCanvas.transform.Find("SafeArea").transform.Find("UI_bottom").gameObject.SetActive(false);
            // Freezing time stops the fuel burn and FixedUpdate steering. Update keeps running,
            // and this block does not repeat because lastState becomes over below.
            Time.timeScale = 0;

            // Saved before the sound plays. The distance written is this frame's formattedHeight,
            // the one the game-over menu shows.
            SaveGameStats();
            // Needs an object tagged AudioManager that carries an AudioManager component.
            // FindWithTag returns null when no object has the tag.
            GameObject.FindWithTag("AudioManager").GetComponent<AudioManager>().Play("gameOver");
        }
        // Recorded every frame, so the transition test above always compares against exactly one
        // frame earlier.
        lastState = currentState;


        // Worked example: usedFuel 15 of maxFuel 20 gives 1 - 0.75 = 0.25. This is taken before
        // this frame's burn below.
        percent = (1 - (rocket.usedFuel / rocket.maxFuel));

        // The coefficient is reset to 1 every frame, which replaces any value another script wrote
        // before this line. Fuel therefore burns one unit per second of scaled time: a maxFuel of
        // 20 runs out after 20 seconds of play at time scale 1.
        rocket.currentFuelCoeficient = 1;
        // Time.deltaTime is 0 while the time scale is 0, so no fuel burns while paused or after
        // game over.
        rocket.usedFuel += Time.deltaTime * rocket.currentFuelCoeficient;

        // The counts for this run, not the saved totals, go on the HUD.
        coinsText.SetText(collectedCoinsLevel.ToString());
        diamondsText.SetText(collectedDiamondsLevel.ToString());


        // Lerp from 0 to 1 with t = percent returns percent clamped to the range 0 to 1, because
        // Mathf.Lerp clamps t. After the fuel runs out, percent is negative and the bar shows 0.
        fuelBar.GetComponent<LinearBar>().amount = Mathf.Lerp(0.0f, 1.0f, percent);

        if (fuelIndicator != null)
        {
            // Reads back the amount just written. At usedFuel 15 of 20 the amount is 0.25 and the
            // warning shows; at 14 of 20 it is 0.3 and the warning hides.
            if (fuelBar.amount <= 0.25f)
            {
                fuelIndicator.SetActive(true);
            }
            else
            {
                fuelIndicator.SetActive(false);
            }
        }

        // The bar's amount takes the raw shield value, not a fraction, so the threshold of 1 below
        // is measured in shield units.
        shieldBar.GetComponent<Bar>().amount = rocket.shield;

        if (shieldIndicator != null)
        {
            // The warning shows at a shield of 1 or less. A shield of 0 or less also ends the run
            // in Update, so the warning is still on when the game-over menu opens.
            if (shieldBar.amount <= 1)
            {
                shieldIndicator.SetActive(true);
            }
            else
            {
                shieldIndicator.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Runs at the physics rate, and Unity stops calling it while the time scale is 0, so pausing
    /// and game over end steering. Each step sends exactly one RocketTurning call, either from
    /// Control or from one of the branches below.
    /// </summary>
    void FixedUpdate()
    {
        // Only the first touch steers. With no touch, a held steering button turns fully, and
        // otherwise the rocket is told to fly straight.
        if (Input.touchCount > 0)
        {
            // Screen.width / 2 is integer division, so on an odd width the center point is rounded
            // down by half a pixel.
            xPositionTouch = Input.GetTouch(0).position.x - Screen.width / 2;
            // The rocket's world position is projected to screen pixels through mainCamera, then
            // made relative to the center the same way as the touch, so both sit on one axis.
            xPositionRocket = mainCamera.WorldToScreenPoint(rocket.gameObject.transform.position).x - Screen.width / 2;

            Control(xPositionTouch, xPositionRocket);
        }
        else if (leftButtonPressed)
        {
            // Left is tested first, so holding both buttons turns left.
            rocket.RocketTurning(TurningDirection.Left, 1, true);
        }
        else if (rightButtonPressed)
        {
            rocket.RocketTurning(TurningDirection.Right, 1, true);
        }
        else
        {
            // With no input, FixedUpdate sends the same straight, zero-strength command that
            // Control uses in its dead zone.
            rocket.RocketTurning(TurningDirection.None, 0, false);
        }
    }

    /// <summary>
    /// Compares the touch with the rocket through their offset d = positionX - rocketPositionX, in
    /// pixels from the screen center. When d is within centerTreshold either way, the rocket flies
    /// straight and accelerates. Beyond that, the turn strength rises linearly toward the touched
    /// side and reaches 1 at Screen.width / 2 - sideTreshold.
    /// </summary>
    public void Control(float positionX, float rocketPositionX)
    {
        // Dead zone: on a 1080-pixel screen (centerTreshold 7), any d from -7 to 7 lands here.
        // This is the only place in the class that sets accelerating, and it only ever sets it to
        // true; the turn branches leave the flag as it was.
        if (positionX >= -centerTreshold + rocketPositionX && positionX <= centerTreshold + rocketPositionX)
        {
            rocket.RocketTurning(TurningDirection.None, 0, false);
            rocket.accelerating = true;
        }
        else if (positionX > centerTreshold + rocketPositionX)
        {
            // Full right turn. At width 1080, 540 - 216 = 324, so a d of 324 or more turns at
            // strength 1. The band is measured from the rocket, so with the rocket at +300 it
            // starts at +624. That is beyond the screen edge at +540, so a touch there only
            // reaches the ramp below.
            if (positionX >= Screen.width / 2 - sideTreshold + rocketPositionX)
            {
                rocket.RocketTurning(TurningDirection.Right, 1, true);
            }
            else
            {
                // Linear ramp from just outside the dead zone. At width 1080 the divisor is 540 -
                // (7 + 216) = 317. A d of 100 gives (100 - 7) / 317 ≈ 0.29, and a d of 323 gives
                // 316 / 317 ≈ 1.0, which meets the full-turn band.
                rocket.RocketTurning(TurningDirection.Right, (positionX - centerTreshold - rocketPositionX) / (Screen.width / 2 - (centerTreshold + sideTreshold)), true);
            }
        }
        else if (positionX < -centerTreshold + rocketPositionX)
        {
            // Mirror of the right side: at width 1080, a d of -324 or less turns left at strength
            // 1.
            if (positionX <= -(Screen.width / 2) + sideTreshold + rocketPositionX)
            {
                rocket.RocketTurning(TurningDirection.Left, 1, true);
            }
            else
            {
                // Same ramp for the left. positionX + centerTreshold - rocketPositionX equals d +
                // 7, which is negative here, so Abs turns it into a positive strength. For
                // example, a d of -100 gives |-93| / 317 ≈ 0.29.
                rocket.RocketTurning(TurningDirection.Left, Mathf.Abs((positionX + centerTreshold - rocketPositionX) / (Screen.width / 2 - (centerTreshold + sideTreshold))), true);
            }
        }
    }

    /// <summary>
    /// The press and release handlers only flip flags. FixedUpdate sends the turn itself, and only
    /// while no finger is on the screen.
    /// </summary>
    public void LeftButtonPressed()
    {
        leftButtonPressed = true;
    }

    public void RightButtonPressed()
    {
        rightButtonPressed = true;
    }

    /// <summary>
    /// Clearing a flag lets FixedUpdate fall through to the other button, if it is held, or to
    /// flying straight.
    /// </summary>
    public void LeftButtonReleased()
    {
        leftButtonPressed = false;
    }

    public void RightButtonReleased()
    {
        rightButtonPressed = false;
    }

    /// <summary>
    /// Copies the saved coin and diamond totals into the total fields. The counts for this run keep
    /// their field values.
    /// </summary>
    private void LoadGameStats()
    {
        collectedCoinsTotal = SaveManager.instance.GetCoins();
        collectedDiamondsTotal = SaveManager.instance.GetDiamonds();
    }


    /// <summary>
    /// Adds this run's distance to the saved lifetime total and raises each saved best the run
    /// beat. Update calls it once per run, on the game-over transition. All comparisons are strict,
    /// so a tie leaves the stored best unchanged.
    /// </summary>
    private void SaveGameStats()
    {
        // Adds to the saved total: a saved total of 1,000 and a run of 275 store 1,275. A run with
        // zero distance still writes the unchanged total back.
        SaveManager.instance.SetDistanceTotal(formattedHeight + SaveManager.instance.GetDistanceTotal());
        if (formattedHeight > SaveManager.instance.GetDistanceBest())
        {
            SaveManager.instance.SetDistanceBest(formattedHeight);
        }
        // Best distance per stage, keyed by the stage number. The leaderboard hears only about a
        // run that beats the stored best for that stage, so an equal or lower run sends nothing.
        if (formattedHeight > SaveManager.instance.GetDistanceBestStage((int)currentStage))
        {
            SaveManager.instance.SetDistanceBestStage((int)currentStage, formattedHeight);
            LeaderboardsManager.instance.SetBestHeightLeaderboard((int)currentStage, formattedHeight);
        }
        // Compares this run's own counts against the best values.
        if (collectedCoinsLevel > SaveManager.instance.GetCollectedCoinsBest())
        {
            SaveManager.instance.SetCollectedCoinsBest(collectedCoinsLevel);
        }
        // Diamonds follow the same strict rule as coins, so a run with 0 never replaces a stored
        // best of 0.
        if (collectedDiamondsLevel > SaveManager.instance.GetCollectedDiamondsBest())
        {
            SaveManager.instance.SetCollectedDiamondsBest(collectedDiamondsLevel);
        }
    }


    private void StartInitialSpawners()
    {
    }

    /// <summary>
    /// Spawn table for the stage in currentStage, given the new integer height. Every rule is its
    /// own if, not else-if, so one height can fire several rules and spawn several things at once.
    /// Each rule pairs a height window with a modulus and passes spawner random values and the set
    /// of types to pick from. The lastHeight writes inside store the value Update stores after the
    /// call. A stage matching none of the three branches spawns nothing.
    /// </summary>
    private void UpdateSpawners(int height)
    {
        // Stage1 spawns balloons, lanterns, kites and drones, then coin stacks. Above 3000 only
        // the balloon rule that fires every 31 still matches, and above 5000 no rule does.
        if (currentStage == StageType.Stage1)
        {
            // Balloon rule for the whole stage, overlapping the windowed rules below. Height 341 =
            // 11 × 31 also matches the every-11 rule for 200 to 400, so two balloons spawn there.
            // The float Random.Range includes both ends. The integer Random.Range(8, 12) excludes
            // 12 and yields 8 to 11.
            if (height > 0 && height <= 5000 && (height) % 31 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.4f, 0.4f), Random.Range(0.5f, 3f), Random.Range(8, 12), new ObstacleType[] { ObstacleType.Balloon1, ObstacleType.Balloon2, ObstacleType.Balloon3, ObstacleType.Balloon4 });
                lastHeight = height;
            }

            // No lower bound, so this window includes height 0, which is tested only if the rocket
            // returns there. Matches every 9: 9, 18, up to 99.
            if (height <= 100 && (height) % 9 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.4f, 0.4f), Random.Range(0.5f, 3f), Random.Range(8, 12), new ObstacleType[] { ObstacleType.Balloon1, ObstacleType.Balloon2, ObstacleType.Balloon3, ObstacleType.Balloon4 });
                lastHeight = height;
            }

            // The balloon windows run end to end up to 3000, so each height falls in exactly one
            // of them. The spacing per window, from the first, is 9, 8, 11, 17, 16, 15, 14, 13,
            // 12, 10 and then 5 from 2000.
            if (height > 100 && height <= 200 && (height) % 8 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.4f, 0.4f), Random.Range(0.5f, 3f), Random.Range(8, 12), new ObstacleType[] { ObstacleType.Balloon1, ObstacleType.Balloon2, ObstacleType.Balloon3, ObstacleType.Balloon4 });
                lastHeight = height;
            }
            if (height > 200 && height <= 400 && (height) % 11 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.4f, 0.4f), Random.Range(0.5f, 3f), Random.Range(8, 12), new ObstacleType[] { ObstacleType.Balloon1, ObstacleType.Balloon2, ObstacleType.Balloon3, ObstacleType.Balloon4 });
                lastHeight = height;
            }
            if (height > 400 && height <= 600 && (height) % 17 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.4f, 0.4f), Random.Range(0.5f, 3f), Random.Range(8, 12), new ObstacleType[] { ObstacleType.Balloon1, ObstacleType.Balloon2, ObstacleType.Balloon3, ObstacleType.Balloon4 });
                lastHeight = height;
            }
            if (height > 600 && height <= 800 && (height) % 16 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.4f, 0.4f), Random.Range(0.5f, 3f), Random.Range(8, 12), new ObstacleType[] { ObstacleType.Balloon1, ObstacleType.Balloon2, ObstacleType.Balloon3, ObstacleType.Balloon4 });
                lastHeight = height;
            }
            if (height > 800 && height <= 1000 && (height) % 15 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.4f, 0.4f), Random.Range(0.5f, 3f), Random.Range(8, 12), new ObstacleType[] { ObstacleType.Balloon1, ObstacleType.Balloon2, ObstacleType.Balloon3, ObstacleType.Balloon4 });
                lastHeight = height;
            }
            if (height > 1000 && height <= 1200 && (height) % 14 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.4f, 0.4f), Random.Range(0.5f, 3f), Random.Range(8, 12), new ObstacleType[] { ObstacleType.Balloon1, ObstacleType.Balloon2, ObstacleType.Balloon3, ObstacleType.Balloon4 });
                lastHeight = height;
            }
            if (height > 1200 && height <= 1350 && (height) % 13 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.4f, 0.4f), Random.Range(0.5f, 3f), Random.Range(8, 12), new ObstacleType[] { ObstacleType.Balloon1, ObstacleType.Balloon2, ObstacleType.Balloon3, ObstacleType.Balloon4 });
                lastHeight = height;
            }
            if (height > 1350 && height <= 1500 && (height) % 12 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.4f, 0.4f), Random.Range(0.5f, 3f), Random.Range(8, 12), new ObstacleType[] { ObstacleType.Balloon1, ObstacleType.Balloon2, ObstacleType.Balloon3, ObstacleType.Balloon4 });
                lastHeight = height;
            }
            if (height > 1500 && height <= 2000 && (height) % 10 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.4f, 0.4f), Random.Range(0.5f, 3f), Random.Range(8, 12), new ObstacleType[] { ObstacleType.Balloon1, ObstacleType.Balloon2, ObstacleType.Balloon3, ObstacleType.Balloon4 });
                lastHeight = height;
            }
            if (height > 2000 && height <= 3000 && (height) % 5 == 0)
            {
                // The last balloon window also widens the integer range to Range(8, 15), which
                // yields 8 to 14.
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.4f, 0.4f), Random.Range(0.5f, 3f), Random.Range(8, 15), new ObstacleType[] { ObstacleType.Balloon1, ObstacleType.Balloon2, ObstacleType.Balloon3, ObstacleType.Balloon4 });
                lastHeight = height;
            }

            // Lantern rules use a narrower first value, Range(-0.2f, 0.2f), and Range(0.5f, 0.5f)
            // always returns 0.5. The windows leave gaps of ten heights: 501-510, 801-810,
            // 1001-1010, 1201-1210, 1301-1310, 1401-1410 and 1501-1510 match no lantern rule.
            if (height > 250 && height <= 500 && (height) % 14 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.2f, 0.2f), Random.Range(0.5f, 0.5f), Random.Range(8, 15), new ObstacleType[] { ObstacleType.Lantern1, ObstacleType.Lantern2, ObstacleType.Lantern3, ObstacleType.Lantern4, ObstacleType.Lantern5, ObstacleType.Lantern6 });
                lastHeight = height;
            }
            // Matches every 20 from 520 to 800; the strict > excludes 510 itself.
            if (height > 510 && height <= 800 && (height) % 20 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.2f, 0.2f), Random.Range(0.5f, 0.5f), Random.Range(8, 15), new ObstacleType[] { ObstacleType.Lantern1, ObstacleType.Lantern2, ObstacleType.Lantern3, ObstacleType.Lantern4, ObstacleType.Lantern5, ObstacleType.Lantern6 });
                lastHeight = height;
            }
            if (height > 810 && height <= 1000 && (height) % 19 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.2f, 0.2f), Random.Range(0.5f, 0.5f), Random.Range(8, 15), new ObstacleType[] { ObstacleType.Lantern1, ObstacleType.Lantern2, ObstacleType.Lantern3, ObstacleType.Lantern4, ObstacleType.Lantern5, ObstacleType.Lantern6 });
                lastHeight = height;
            }
            if (height > 1010 && height <= 1200 && (height) % 18 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.2f, 0.2f), Random.Range(0.5f, 0.5f), Random.Range(8, 15), new ObstacleType[] { ObstacleType.Lantern1, ObstacleType.Lantern2, ObstacleType.Lantern3, ObstacleType.Lantern4, ObstacleType.Lantern5, ObstacleType.Lantern6 });
                lastHeight = height;
            }
            if (height > 1210 && height <= 1300 && (height) % 17 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.2f, 0.2f), Random.Range(0.5f, 0.5f), Random.Range(8, 15), new ObstacleType[] { ObstacleType.Lantern1, ObstacleType.Lantern2, ObstacleType.Lantern3, ObstacleType.Lantern4, ObstacleType.Lantern5, ObstacleType.Lantern6 });
                lastHeight = height;
            }
            if (height > 1310 && height <= 1400 && (height) % 16 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.2f, 0.2f), Random.Range(0.5f, 0.5f), Random.Range(8, 15), new ObstacleType[] { ObstacleType.Lantern1, ObstacleType.Lantern2, ObstacleType.Lantern3, ObstacleType.Lantern4, ObstacleType.Lantern5, ObstacleType.Lantern6 });
                lastHeight = height;
            }
            if (height > 1410 && height <= 1500 && (height) % 15 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.2f, 0.2f), Random.Range(0.5f, 0.5f), Random.Range(8, 15), new ObstacleType[] { ObstacleType.Lantern1, ObstacleType.Lantern2, ObstacleType.Lantern3, ObstacleType.Lantern4, ObstacleType.Lantern5, ObstacleType.Lantern6 });
                lastHeight = height;
            }
            if (height > 1510 && height <= 1700 && (height) % 12 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.2f, 0.2f), Random.Range(0.5f, 0.5f), Random.Range(8, 15), new ObstacleType[] { ObstacleType.Lantern1, ObstacleType.Lantern2, ObstacleType.Lantern3, ObstacleType.Lantern4, ObstacleType.Lantern5, ObstacleType.Lantern6 });
                lastHeight = height;
            }
            // From above 1700, matches every 8: 1704, 1712, and so on up to 3000.
            if (height > 1700 && height <= 3000 && (height) % 8 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.2f, 0.2f), Random.Range(0.5f, 0.5f), Random.Range(8, 15), new ObstacleType[] { ObstacleType.Lantern1, ObstacleType.Lantern2, ObstacleType.Lantern3, ObstacleType.Lantern4, ObstacleType.Lantern5, ObstacleType.Lantern6 });
                lastHeight = height;
            }

            // Kite rules: Range(-0f, 0f) always returns 0, and Range(12, 20) yields 12 to 19. The
            // first window, above 500 up to 600, fires every 21: 504, 525, and so on up to 588.
            if (height > 500 && height <= 600 && (height) % 21 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0f, 0f), Random.Range(2.5f, 3f), Random.Range(12, 20), new ObstacleType[] { ObstacleType.Kite1L, ObstacleType.Kite1R, ObstacleType.Kite2L, ObstacleType.Kite2R, ObstacleType.Kite3L, ObstacleType.Kite3R, ObstacleType.Kite4L, ObstacleType.Kite4R });
                lastHeight = height;
            }
            // Rules of different kinds can meet at one height. Height 700 matches this kite rule
            // (700 = 25 × 28) and the lantern rule for 510 to 800 (700 = 35 × 20), so one of each
            // spawns.
            if (height > 600 && height <= 800 && (height) % 28 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0f, 0f), Random.Range(2.5f, 3f), Random.Range(12, 20), new ObstacleType[] { ObstacleType.Kite1L, ObstacleType.Kite1R, ObstacleType.Kite2L, ObstacleType.Kite2R, ObstacleType.Kite3L, ObstacleType.Kite3R, ObstacleType.Kite4L, ObstacleType.Kite4R });
                lastHeight = height;
            }
            if (height > 800 && height <= 1000 && (height) % 27 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0f, 0f), Random.Range(2.5f, 3f), Random.Range(12, 20), new ObstacleType[] { ObstacleType.Kite1L, ObstacleType.Kite1R, ObstacleType.Kite2L, ObstacleType.Kite2R, ObstacleType.Kite3L, ObstacleType.Kite3R, ObstacleType.Kite4L, ObstacleType.Kite4R });
                lastHeight = height;
            }
            if (height > 1000 && height <= 1100 && (height) % 26 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0f, 0f), Random.Range(2.5f, 3f), Random.Range(12, 20), new ObstacleType[] { ObstacleType.Kite1L, ObstacleType.Kite1R, ObstacleType.Kite2L, ObstacleType.Kite2R, ObstacleType.Kite3L, ObstacleType.Kite3R, ObstacleType.Kite4L, ObstacleType.Kite4R });
                lastHeight = height;
            }
            if (height > 1100 && height <= 1300 && (height) % 25 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0f, 0f), Random.Range(2.5f, 3f), Random.Range(12, 20), new ObstacleType[] { ObstacleType.Kite1L, ObstacleType.Kite1R, ObstacleType.Kite2L, ObstacleType.Kite2R, ObstacleType.Kite3L, ObstacleType.Kite3R, ObstacleType.Kite4L, ObstacleType.Kite4R });
                lastHeight = height;
            }
            if (height > 1300 && height <= 1400 && (height) % 23 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0f, 0f), Random.Range(2.5f, 3f), Random.Range(12, 20), new ObstacleType[] { ObstacleType.Kite1L, ObstacleType.Kite1R, ObstacleType.Kite2L, ObstacleType.Kite2R, ObstacleType.Kite3L, ObstacleType.Kite3R, ObstacleType.Kite4L, ObstacleType.Kite4R });
                lastHeight = height;
            }
            if (height > 1400 && height <= 1500 && (height) % 21 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0f, 0f), Random.Range(2.5f, 3f), Random.Range(12, 20), new ObstacleType[] { ObstacleType.Kite1L, ObstacleType.Kite1R, ObstacleType.Kite2L, ObstacleType.Kite2R, ObstacleType.Kite3L, ObstacleType.Kite3R, ObstacleType.Kite4L, ObstacleType.Kite4R });
                lastHeight = height;
            }
            if (height > 1500 && height <= 1700 && (height) % 18 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0f, 0f), Random.Range(2.5f, 3f), Random.Range(12, 20), new ObstacleType[] { ObstacleType.Kite1L, ObstacleType.Kite1R, ObstacleType.Kite2L, ObstacleType.Kite2R, ObstacleType.Kite3L, ObstacleType.Kite3R, ObstacleType.Kite4L, ObstacleType.Kite4R });
                lastHeight = height;
            }
            // The last kite window fires every 15 from 1710 to 3000. Those heights are also coin
            // heights, so a kite and a coin stack spawn together at each of them.
            if (height > 1700 && height <= 3000 && (height) % 15 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0f, 0f), Random.Range(2.5f, 3f), Random.Range(12, 20), new ObstacleType[] { ObstacleType.Kite1L, ObstacleType.Kite1R, ObstacleType.Kite2L, ObstacleType.Kite2R, ObstacleType.Kite3L, ObstacleType.Kite3R, ObstacleType.Kite4L, ObstacleType.Kite4R });
                lastHeight = height;
            }


            // Drone rules test height + 10, which shifts their matches off the plain multiples.
            // Here the first match above 750 is 782 (782 + 10 = 24 × 33), where a plain height %
            // 33 would give 759.
            if (height > 750 && height <= 900 && (height + 10) % 33 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0f, 0f), Random.Range(2f, 2.5f), Random.Range(8, 15), new ObstacleType[] { ObstacleType.Drone1, ObstacleType.Drone2, ObstacleType.Drone3, ObstacleType.Drone4 });
                lastHeight = height;
            }
            if (height > 900 && height <= 1000 && (height + 10) % 31 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0f, 0f), Random.Range(2f, 2.5f), Random.Range(8, 15), new ObstacleType[] { ObstacleType.Drone1, ObstacleType.Drone2, ObstacleType.Drone3, ObstacleType.Drone4 });
                lastHeight = height;
            }
            if (height > 1000 && height <= 1100 && (height + 10) % 29 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0f, 0f), Random.Range(2f, 2.5f), Random.Range(8, 15), new ObstacleType[] { ObstacleType.Drone1, ObstacleType.Drone2, ObstacleType.Drone3, ObstacleType.Drone4 });
                lastHeight = height;
            }
            if (height > 1100 && height <= 1200 && (height + 10) % 28 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0f, 0f), Random.Range(2f, 2.5f), Random.Range(8, 15), new ObstacleType[] { ObstacleType.Drone1, ObstacleType.Drone2, ObstacleType.Drone3, ObstacleType.Drone4 });
                lastHeight = height;
            }
            if (height > 1200 && height <= 1300 && (height + 10) % 27 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0f, 0f), Random.Range(2f, 2.5f), Random.Range(8, 15), new ObstacleType[] { ObstacleType.Drone1, ObstacleType.Drone2, ObstacleType.Drone3, ObstacleType.Drone4 });
                lastHeight = height;
            }
            if (height > 1300 && height <= 1400 && (height + 10) % 26 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0f, 0f), Random.Range(2f, 2.5f), Random.Range(8, 15), new ObstacleType[] { ObstacleType.Drone1, ObstacleType.Drone2, ObstacleType.Drone3, ObstacleType.Drone4 });
                lastHeight = height;
            }
            if (height > 1400 && height <= 1500 && (height + 10) % 25 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0f, 0f), Random.Range(2f, 2.5f), Random.Range(8, 15), new ObstacleType[] { ObstacleType.Drone1, ObstacleType.Drone2, ObstacleType.Drone3, ObstacleType.Drone4 });
                lastHeight = height;
            }
            // The test (height + 10) % 20 == 0 picks heights ending in 10, 30, 50, 70 or 90: 1510,
            // 1530, and so on up to 1690.
            if (height > 1500 && height <= 1700 && (height + 10) % 20 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0f, 0f), Random.Range(2f, 2.5f), Random.Range(8, 15), new ObstacleType[] { ObstacleType.Drone1, ObstacleType.Drone2, ObstacleType.Drone3, ObstacleType.Drone4 });
                lastHeight = height;
            }
            // Matches are heights 5 past a multiple of 15 (1715, 1730, ...). They never coincide
            // with the coin heights, which are exact multiples of 15.
            if (height > 1700 && height <= 3000 && (height + 10) % 15 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0f, 0f), Random.Range(2f, 2.5f), Random.Range(8, 15), new ObstacleType[] { ObstacleType.Drone1, ObstacleType.Drone2, ObstacleType.Drone3, ObstacleType.Drone4 });
                lastHeight = height;
            }

            //------CoinSpawner------

            if (height <= 20 && (height) % 15 == 0)
            {
                // The coin windows run end to end and all fire every 15, so each multiple of 15 up
                // to 3000 gets exactly one coin stack. Its shape comes from a list that shifts
                // toward larger shapes as height rises. This first window has no lower bound and
                // matches 0 and 15. Every coin rule passes the same first two arguments, 0 and 15.
                spawner.GetComponent<CoinSpawner>().SpawnCoins(0, 15, new StackType[] { StackType.Rectangle1x1 });
                lastHeight = height;
            }

            if (height > 20 && height <= 50 && (height) % 15 == 0)
            {
                // From here up, each list shares several shapes with the one before it, so a shape
                // stays available across more than one window before dropping out.
                spawner.GetComponent<CoinSpawner>().SpawnCoins(0, 15, new StackType[] { StackType.Rectangle1x2, StackType.Rectangle1x2l, StackType.Rectangle1x2r, StackType.Rectangle2x1 });
                lastHeight = height;
            }

            if (height > 50 && height <= 100 && (height) % 15 == 0)
            {
                spawner.GetComponent<CoinSpawner>().SpawnCoins(0, 15, new StackType[] { StackType.Rectangle1x2, StackType.Rectangle1x2l, StackType.Rectangle1x2r, StackType.Rectangle2x1, StackType.Triangle3, StackType.Triangle3u, StackType.Rectangle1x3 });
                lastHeight = height;
            }
            if (height > 100 && height <= 200 && (height) % 15 == 0)
            {
                spawner.GetComponent<CoinSpawner>().SpawnCoins(0, 15, new StackType[] { StackType.Rectangle1x2, StackType.Rectangle1x2l, StackType.Rectangle1x2r, StackType.Rectangle2x1, StackType.Triangle3, StackType.Triangle3u, StackType.Rectangle1x3, StackType.Rectangle1x3l, StackType.Rectangle1x3r, StackType.Rhombus4, StackType.Square2x2, StackType.Rectangle1x4, StackType.Rectangle1x4l, StackType.Rectangle1x4r });
                lastHeight = height;
            }
            if (height > 200 && height <= 350 && (height) % 15 == 0)
            {
                spawner.GetComponent<CoinSpawner>().SpawnCoins(0, 15, new StackType[] { StackType.Triangle3, StackType.Triangle3u, StackType.Rectangle1x3, StackType.Rectangle1x3l, StackType.Rectangle1x3r, StackType.Rhombus4, StackType.Square2x2, StackType.Rectangle1x4, StackType.Rectangle1x4l, StackType.Rectangle1x4r, StackType.Arrow1x3, StackType.Ring5, StackType.Arrow3x1 });
                lastHeight = height;
            }
            if (height > 350 && height <= 500 && (height) % 15 == 0)
            {
                spawner.GetComponent<CoinSpawner>().SpawnCoins(0, 15, new StackType[] { StackType.Rhombus4, StackType.Square2x2, StackType.Rectangle1x4, StackType.Rectangle1x4l, StackType.Rectangle1x4r, StackType.Arrow1x3, StackType.Ring5, StackType.Arrow3x1, StackType.Rectangle2x3, StackType.Rectangle2x3l, StackType.Rectangle2x3r, StackType.Triangle6, StackType.Triangle6u, StackType.Ring6 });
                lastHeight = height;
            }
            if (height > 500 && height <= 700 && (height) % 15 == 0)
            {
                spawner.GetComponent<CoinSpawner>().SpawnCoins(0, 15, new StackType[] { StackType.Arrow1x3, StackType.Ring5, StackType.Arrow3x1, StackType.Rectangle2x3, StackType.Rectangle2x3l, StackType.Rectangle2x3r, StackType.Triangle6, StackType.Triangle6u, StackType.Ring6, StackType.Ring7, StackType.Arrow1x4, StackType.Arrow4x1, StackType.Ring6d });
                lastHeight = height;
            }
            if (height > 700 && height <= 900 && (height) % 15 == 0)
            {
                spawner.GetComponent<CoinSpawner>().SpawnCoins(0, 15, new StackType[] { StackType.Rectangle2x3, StackType.Rectangle2x3l, StackType.Rectangle2x3r, StackType.Triangle6, StackType.Triangle6u, StackType.Ring6, StackType.Ring7, StackType.Arrow1x4, StackType.Arrow4x1, StackType.Ring6d, StackType.Square3x3e, StackType.Rhombus8, StackType.Rectangle2x4, StackType.Rectangle2x4z, StackType.Ring8, StackType.StarX8 });
                lastHeight = height;
            }
            if (height > 900 && height <= 1100 && (height) % 15 == 0)
            {
                spawner.GetComponent<CoinSpawner>().SpawnCoins(0, 15, new StackType[] { StackType.Ring7, StackType.Arrow1x4, StackType.Arrow4x1, StackType.Square3x3e, StackType.Rhombus8, StackType.Rectangle2x4, StackType.Rectangle2x4z, StackType.Ring8, StackType.StarX8, StackType.Square3x3, StackType.Rhombus9, StackType.Ring8d, StackType.StarX9 });
                lastHeight = height;
            }
            if (height > 1100 && height <= 1300 && (height) % 15 == 0)
            {
                spawner.GetComponent<CoinSpawner>().SpawnCoins(0, 15, new StackType[] { StackType.Square3x3e, StackType.Rhombus8, StackType.Rectangle2x4, StackType.Rectangle2x4z, StackType.Ring8, StackType.StarX8, StackType.Square3x3, StackType.Rhombus9, StackType.StarX9, StackType.Ring8d, StackType.Ring9, StackType.Triangle10, StackType.Triangle10u, StackType.Ring10, StackType.Rectangle2x5, StackType.Rectangle2x5r, StackType.Rectangle2x5l });
                lastHeight = height;
            }
            if (height > 1300 && height <= 1500 && (height) % 15 == 0)
            {
                spawner.GetComponent<CoinSpawner>().SpawnCoins(0, 15, new StackType[] { StackType.Square3x3, StackType.Rhombus9, StackType.StarX9, StackType.Ring10d, StackType.Ring9, StackType.Triangle10, StackType.Triangle10u, StackType.Ring10, StackType.Ring10e, StackType.Rectangle2x5, StackType.Rectangle2x5r, StackType.Rectangle2x5l });
                lastHeight = height;
            }
            if (height > 1500 && height <= 3000 && (height) % 15 == 0)
            {
                // Last Stage1 coin window; above 3000 no coin rule matches.
                spawner.GetComponent<CoinSpawner>().SpawnCoins(0, 15, new StackType[] { StackType.Ring10e, StackType.Triangle10, StackType.Triangle10u, StackType.Ring10, StackType.Ring10d, StackType.Rectangle2x5, StackType.Rectangle2x5r, StackType.Rectangle2x5l });
                lastHeight = height;
            }
        }
        else if (currentStage == StageType.Stage2)
        {
            // Stage2 spawns hot air balloons, zeppelins, aeroplanes and helicopters, then coins.
            // This balloon rule fires every 41 from 41 to 10000 and overlaps the windowed balloon
            // rules. For example, 410 = 10 × 41 also matches the every-10 rule for 360 to 700, so
            // two balloons spawn there.
            if (height > 15 && height <= 10000 && (height) % 41 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.5f, 0.5f), Random.Range(0.5f, 3.5f), Random.Range(10, 14), new ObstacleType[] { ObstacleType.HotAirBalloon1, ObstacleType.HotAirBalloon2, ObstacleType.HotAirBalloon3, ObstacleType.HotAirBalloon4, ObstacleType.HotAirBalloon5, ObstacleType.HotAirBalloon6 });
                lastHeight = height;
            }

            if (height > 15 && height <= 350 && (height) % 12 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.5f, 0.5f), Random.Range(0.5f, 3.5f), Random.Range(10, 14), new ObstacleType[] { ObstacleType.HotAirBalloon1, ObstacleType.HotAirBalloon2, ObstacleType.HotAirBalloon3, ObstacleType.HotAirBalloon4, ObstacleType.HotAirBalloon5, ObstacleType.HotAirBalloon6 });
                lastHeight = height;
            }
            // The windowed balloon rules leave gaps of ten heights: 351-360, 701-710, 1001-1010,
            // 1501-1510, 2001-2010, 2501-2510, 3001-3010, 3501-3510 and 4001-4010. There, and from
            // 8001 to 10000, only the every-41 rule spawns balloons.
            if (height > 360 && height <= 700 && (height) % 10 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.5f, 0.5f), Random.Range(0.5f, 3.5f), Random.Range(10, 14), new ObstacleType[] { ObstacleType.HotAirBalloon1, ObstacleType.HotAirBalloon2, ObstacleType.HotAirBalloon3, ObstacleType.HotAirBalloon4, ObstacleType.HotAirBalloon5, ObstacleType.HotAirBalloon6 });
                lastHeight = height;
            }
            if (height > 710 && height <= 1000 && (height) % 12 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.5f, 0.5f), Random.Range(0.5f, 3.5f), Random.Range(10, 14), new ObstacleType[] { ObstacleType.HotAirBalloon1, ObstacleType.HotAirBalloon2, ObstacleType.HotAirBalloon3, ObstacleType.HotAirBalloon4, ObstacleType.HotAirBalloon5, ObstacleType.HotAirBalloon6 });
                lastHeight = height;
            }
            if (height > 1010 && height <= 1500 && (height) % 15 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.5f, 0.5f), Random.Range(0.5f, 3.5f), Random.Range(10, 14), new ObstacleType[] { ObstacleType.HotAirBalloon1, ObstacleType.HotAirBalloon2, ObstacleType.HotAirBalloon3, ObstacleType.HotAirBalloon4, ObstacleType.HotAirBalloon5, ObstacleType.HotAirBalloon6 });
                lastHeight = height;
            }
            if (height > 1510 && height <= 2000 && (height) % 14 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.5f, 0.5f), Random.Range(0.5f, 3.5f), Random.Range(10, 14), new ObstacleType[] { ObstacleType.HotAirBalloon1, ObstacleType.HotAirBalloon2, ObstacleType.HotAirBalloon3, ObstacleType.HotAirBalloon4, ObstacleType.HotAirBalloon5, ObstacleType.HotAirBalloon6 });
                lastHeight = height;
            }
            if (height > 2010 && height <= 2500 && (height) % 13 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.5f, 0.5f), Random.Range(0.5f, 3.5f), Random.Range(10, 14), new ObstacleType[] { ObstacleType.HotAirBalloon1, ObstacleType.HotAirBalloon2, ObstacleType.HotAirBalloon3, ObstacleType.HotAirBalloon4, ObstacleType.HotAirBalloon5, ObstacleType.HotAirBalloon6 });
                lastHeight = height;
            }
            if (height > 2510 && height <= 3000 && (height) % 12 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.5f, 0.5f), Random.Range(0.5f, 3.5f), Random.Range(10, 14), new ObstacleType[] { ObstacleType.HotAirBalloon1, ObstacleType.HotAirBalloon2, ObstacleType.HotAirBalloon3, ObstacleType.HotAirBalloon4, ObstacleType.HotAirBalloon5, ObstacleType.HotAirBalloon6 });
                lastHeight = height;
            }
            if (height > 3010 && height <= 3500 && (height) % 10 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.5f, 0.5f), Random.Range(0.5f, 3.5f), Random.Range(10, 14), new ObstacleType[] { ObstacleType.HotAirBalloon1, ObstacleType.HotAirBalloon2, ObstacleType.HotAirBalloon3, ObstacleType.HotAirBalloon4, ObstacleType.HotAirBalloon5, ObstacleType.HotAirBalloon6 });
                lastHeight = height;
            }
            if (height > 3510 && height <= 4000 && (height) % 8 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.5f, 0.5f), Random.Range(0.5f, 3.5f), Random.Range(10, 14), new ObstacleType[] { ObstacleType.HotAirBalloon1, ObstacleType.HotAirBalloon2, ObstacleType.HotAirBalloon3, ObstacleType.HotAirBalloon4, ObstacleType.HotAirBalloon5, ObstacleType.HotAirBalloon6 });
                lastHeight = height;
            }
            // The densest balloon window fires every 5 from 4015 to 8000.
            if (height > 4010 && height <= 8000 && (height) % 5 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.5f, 0.5f), Random.Range(0.5f, 3.5f), Random.Range(10, 14), new ObstacleType[] { ObstacleType.HotAirBalloon1, ObstacleType.HotAirBalloon2, ObstacleType.HotAirBalloon3, ObstacleType.HotAirBalloon4, ObstacleType.HotAirBalloon5, ObstacleType.HotAirBalloon6 });
                lastHeight = height;
            }

            // Zeppelin rules test height + 10. In this window, with 20, matches are heights ending
            // in 10, 30, 50, 70 or 90, starting at 370 because the strict > excludes 350.
            // Range(13, 22) yields 13 to 21.
            if (height > 350 && height <= 700 && (height + 10) % 20 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.25f, 0.25f), Random.Range(1.5f, 2f), Random.Range(13, 22), new ObstacleType[] { ObstacleType.Zeppelin1L, ObstacleType.Zeppelin1R, ObstacleType.Zeppelin2L, ObstacleType.Zeppelin2R, ObstacleType.Zeppelin3L, ObstacleType.Zeppelin3R });
                lastHeight = height;
            }
            if (height > 710 && height <= 1050 && (height + 10) % 23 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.25f, 0.25f), Random.Range(1.5f, 2f), Random.Range(13, 22), new ObstacleType[] { ObstacleType.Zeppelin1L, ObstacleType.Zeppelin1R, ObstacleType.Zeppelin2L, ObstacleType.Zeppelin2R, ObstacleType.Zeppelin3L, ObstacleType.Zeppelin3R });
                lastHeight = height;
            }
            if (height > 1060 && height <= 1500 && (height + 10) % 26 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.25f, 0.25f), Random.Range(1.5f, 2f), Random.Range(13, 22), new ObstacleType[] { ObstacleType.Zeppelin1L, ObstacleType.Zeppelin1R, ObstacleType.Zeppelin2L, ObstacleType.Zeppelin2R, ObstacleType.Zeppelin3L, ObstacleType.Zeppelin3R });
                lastHeight = height;
            }
            if (height > 1510 && height <= 2000 && (height + 10) % 25 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.25f, 0.25f), Random.Range(1.5f, 2f), Random.Range(13, 22), new ObstacleType[] { ObstacleType.Zeppelin1L, ObstacleType.Zeppelin1R, ObstacleType.Zeppelin2L, ObstacleType.Zeppelin2R, ObstacleType.Zeppelin3L, ObstacleType.Zeppelin3R });
                lastHeight = height;
            }
            if (height > 2010 && height <= 2500 && (height + 10) % 24 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.25f, 0.25f), Random.Range(1.5f, 2f), Random.Range(13, 22), new ObstacleType[] { ObstacleType.Zeppelin1L, ObstacleType.Zeppelin1R, ObstacleType.Zeppelin2L, ObstacleType.Zeppelin2R, ObstacleType.Zeppelin3L, ObstacleType.Zeppelin3R });
                lastHeight = height;
            }
            if (height > 2510 && height <= 3000 && (height + 10) % 23 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.25f, 0.25f), Random.Range(1.5f, 2f), Random.Range(13, 22), new ObstacleType[] { ObstacleType.Zeppelin1L, ObstacleType.Zeppelin1R, ObstacleType.Zeppelin2L, ObstacleType.Zeppelin2R, ObstacleType.Zeppelin3L, ObstacleType.Zeppelin3R });
                lastHeight = height;
            }
            if (height > 3010 && height <= 3500 && (height + 10) % 22 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.25f, 0.25f), Random.Range(1.5f, 2f), Random.Range(13, 22), new ObstacleType[] { ObstacleType.Zeppelin1L, ObstacleType.Zeppelin1R, ObstacleType.Zeppelin2L, ObstacleType.Zeppelin2R, ObstacleType.Zeppelin3L, ObstacleType.Zeppelin3R });
                lastHeight = height;
            }
            if (height > 3510 && height <= 5100 && (height + 10) % 20 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.25f, 0.25f), Random.Range(1.5f, 2f), Random.Range(13, 22), new ObstacleType[] { ObstacleType.Zeppelin1L, ObstacleType.Zeppelin1R, ObstacleType.Zeppelin2L, ObstacleType.Zeppelin2R, ObstacleType.Zeppelin3L, ObstacleType.Zeppelin3R });
                lastHeight = height;
            }
            // (height + 10) % 10 is the same as height % 10, so the offset changes nothing here:
            // the rule fires at every multiple of 10 from 5120 to 8000.
            if (height > 5110 && height <= 8000 && (height + 10) % 10 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.25f, 0.25f), Random.Range(1.5f, 2f), Random.Range(13, 22), new ObstacleType[] { ObstacleType.Zeppelin1L, ObstacleType.Zeppelin1R, ObstacleType.Zeppelin2L, ObstacleType.Zeppelin2R, ObstacleType.Zeppelin3L, ObstacleType.Zeppelin3R });
                lastHeight = height;
            }


            // Aeroplane rules: this first window fires every 35 (735, 770, and so on up to 1050).
            // The later windows share their modulus with the helicopter windows over nearly the
            // same heights.
            if (height > 700 && height <= 1050 && (height) % 35 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.5f, 0.5f), Random.Range(2f, 3f), Random.Range(8, 12), new ObstacleType[] { ObstacleType.Aeroplane1L, ObstacleType.Aeroplane1R, ObstacleType.Aeroplane2L, ObstacleType.Aeroplane2R, ObstacleType.Aeroplane3L, ObstacleType.Aeroplane3R, ObstacleType.Aeroplane4L, ObstacleType.Aeroplane4R });
                lastHeight = height;
            }
            if (height > 1060 && height <= 1500 && (height) % 38 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.5f, 0.5f), Random.Range(2f, 3f), Random.Range(8, 12), new ObstacleType[] { ObstacleType.Aeroplane1L, ObstacleType.Aeroplane1R, ObstacleType.Aeroplane2L, ObstacleType.Aeroplane2R, ObstacleType.Aeroplane3L, ObstacleType.Aeroplane3R, ObstacleType.Aeroplane4L, ObstacleType.Aeroplane4R });
                lastHeight = height;
            }
            if (height > 1520 && height <= 2000 && (height) % 36 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.5f, 0.5f), Random.Range(2f, 3f), Random.Range(8, 12), new ObstacleType[] { ObstacleType.Aeroplane1L, ObstacleType.Aeroplane1R, ObstacleType.Aeroplane2L, ObstacleType.Aeroplane2R, ObstacleType.Aeroplane3L, ObstacleType.Aeroplane3R, ObstacleType.Aeroplane4L, ObstacleType.Aeroplane4R });
                lastHeight = height;
            }
            if (height > 2020 && height <= 2500 && (height) % 34 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.5f, 0.5f), Random.Range(2f, 3f), Random.Range(8, 12), new ObstacleType[] { ObstacleType.Aeroplane1L, ObstacleType.Aeroplane1R, ObstacleType.Aeroplane2L, ObstacleType.Aeroplane2R, ObstacleType.Aeroplane3L, ObstacleType.Aeroplane3R, ObstacleType.Aeroplane4L, ObstacleType.Aeroplane4R });
                lastHeight = height;
            }
            if (height > 2520 && height <= 3000 && (height) % 32 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.5f, 0.5f), Random.Range(2f, 3f), Random.Range(8, 12), new ObstacleType[] { ObstacleType.Aeroplane1L, ObstacleType.Aeroplane1R, ObstacleType.Aeroplane2L, ObstacleType.Aeroplane2R, ObstacleType.Aeroplane3L, ObstacleType.Aeroplane3R, ObstacleType.Aeroplane4L, ObstacleType.Aeroplane4R });
                lastHeight = height;
            }
            if (height > 3020 && height <= 3500 && (height) % 30 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.5f, 0.5f), Random.Range(2f, 3f), Random.Range(8, 12), new ObstacleType[] { ObstacleType.Aeroplane1L, ObstacleType.Aeroplane1R, ObstacleType.Aeroplane2L, ObstacleType.Aeroplane2R, ObstacleType.Aeroplane3L, ObstacleType.Aeroplane3R, ObstacleType.Aeroplane4L, ObstacleType.Aeroplane4R });
                lastHeight = height;
            }
            if (height > 3515 && height <= 4000 && (height) % 25 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.5f, 0.5f), Random.Range(2f, 3f), Random.Range(8, 12), new ObstacleType[] { ObstacleType.Aeroplane1L, ObstacleType.Aeroplane1R, ObstacleType.Aeroplane2L, ObstacleType.Aeroplane2R, ObstacleType.Aeroplane3L, ObstacleType.Aeroplane3R, ObstacleType.Aeroplane4L, ObstacleType.Aeroplane4R });
                lastHeight = height;
            }
            if (height > 4015 && height <= 8000 && (height) % 20 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.5f, 0.5f), Random.Range(2f, 3f), Random.Range(8, 12), new ObstacleType[] { ObstacleType.Aeroplane1L, ObstacleType.Aeroplane1R, ObstacleType.Aeroplane2L, ObstacleType.Aeroplane2R, ObstacleType.Aeroplane3L, ObstacleType.Aeroplane3R, ObstacleType.Aeroplane4L, ObstacleType.Aeroplane4R });
                lastHeight = height;
            }

            // The helicopter windows mirror the aeroplane moduli. From 1064 (28 × 38) to 4000,
            // every helicopter match except 1512 is also an aeroplane match, so both spawn
            // together. Above 4000 they differ until 4520: helicopters fire every 25 up to 4500,
            // while aeroplanes fire every 20 from 4020. Both then fire every 20 up to 8000, and
            // helicopters continue to 8500.
            if (height > 1050 && height <= 1500 && (height) % 38 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0f, 0f), Random.Range(2f, 2.5f), Random.Range(12, 15), new ObstacleType[] { ObstacleType.Helicopter1L, ObstacleType.Helicopter1R, ObstacleType.Helicopter2L, ObstacleType.Helicopter2R, ObstacleType.Helicopter3L, ObstacleType.Helicopter3R, ObstacleType.Helicopter4L, ObstacleType.Helicopter4R });
                lastHeight = height;
            }
            if (height > 1510 && height <= 2000 && (height) % 36 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0f, 0f), Random.Range(2f, 2.5f), Random.Range(12, 15), new ObstacleType[] { ObstacleType.Helicopter1L, ObstacleType.Helicopter1R, ObstacleType.Helicopter2L, ObstacleType.Helicopter2R, ObstacleType.Helicopter3L, ObstacleType.Helicopter3R, ObstacleType.Helicopter4L, ObstacleType.Helicopter4R });
                lastHeight = height;
            }
            if (height > 2010 && height <= 2500 && (height) % 34 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0f, 0f), Random.Range(2f, 2.5f), Random.Range(12, 15), new ObstacleType[] { ObstacleType.Helicopter1L, ObstacleType.Helicopter1R, ObstacleType.Helicopter2L, ObstacleType.Helicopter2R, ObstacleType.Helicopter3L, ObstacleType.Helicopter3R, ObstacleType.Helicopter4L, ObstacleType.Helicopter4R });
                lastHeight = height;
            }
            if (height > 2510 && height <= 3000 && (height) % 32 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0f, 0f), Random.Range(2f, 2.5f), Random.Range(12, 15), new ObstacleType[] { ObstacleType.Helicopter1L, ObstacleType.Helicopter1R, ObstacleType.Helicopter2L, ObstacleType.Helicopter2R, ObstacleType.Helicopter3L, ObstacleType.Helicopter3R, ObstacleType.Helicopter4L, ObstacleType.Helicopter4R });
                lastHeight = height;
            }
            if (height > 3010 && height <= 3500 && (height) % 30 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0f, 0f), Random.Range(2f, 2.5f), Random.Range(12, 15), new ObstacleType[] { ObstacleType.Helicopter1L, ObstacleType.Helicopter1R, ObstacleType.Helicopter2L, ObstacleType.Helicopter2R, ObstacleType.Helicopter3L, ObstacleType.Helicopter3R, ObstacleType.Helicopter4L, ObstacleType.Helicopter4R });
                lastHeight = height;
            }
            if (height > 3510 && height <= 4500 && (height) % 25 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0f, 0f), Random.Range(2f, 2.5f), Random.Range(12, 15), new ObstacleType[] { ObstacleType.Helicopter1L, ObstacleType.Helicopter1R, ObstacleType.Helicopter2L, ObstacleType.Helicopter2R, ObstacleType.Helicopter3L, ObstacleType.Helicopter3R, ObstacleType.Helicopter4L, ObstacleType.Helicopter4R });
                lastHeight = height;
            }
            if (height > 4510 && height <= 8500 && (height) % 20 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0f, 0f), Random.Range(2f, 2.5f), Random.Range(12, 15), new ObstacleType[] { ObstacleType.Helicopter1L, ObstacleType.Helicopter1R, ObstacleType.Helicopter2L, ObstacleType.Helicopter2R, ObstacleType.Helicopter3L, ObstacleType.Helicopter3R, ObstacleType.Helicopter4L, ObstacleType.Helicopter4R });
                lastHeight = height;
            }

            //------CoinSpawner------

            if (height <= 200 && (height) % 15 == 0)
            {
                // Stage2 coins start from mid-sized shapes and, as in Stage1, the windows run end
                // to end and fire every 15, here up to 10000.
                spawner.GetComponent<CoinSpawner>().SpawnCoins(0, 15, new StackType[] { StackType.Rhombus4, StackType.Square2x2, StackType.Rectangle1x4, StackType.Rectangle1x4l, StackType.Rectangle1x4r, StackType.Arrow1x3, StackType.Ring5, StackType.Arrow3x1, StackType.Rectangle2x3, StackType.Rectangle2x3l, StackType.Rectangle2x3r, StackType.Triangle6, StackType.Triangle6u, StackType.Ring6, StackType.Ring6d });
                lastHeight = height;
            }
            if (height > 200 && height <= 500 && (height) % 15 == 0)
            {
                spawner.GetComponent<CoinSpawner>().SpawnCoins(0, 15, new StackType[] { StackType.Arrow1x3, StackType.Ring5, StackType.Arrow3x1, StackType.Rectangle2x3, StackType.Rectangle2x3l, StackType.Rectangle2x3r, StackType.Triangle6, StackType.Triangle6u, StackType.Ring6, StackType.Ring7, StackType.Arrow1x4, StackType.Arrow4x1, StackType.Ring6d });
                lastHeight = height;
            }
            if (height > 500 && height <= 800 && (height) % 15 == 0)
            {
                spawner.GetComponent<CoinSpawner>().SpawnCoins(0, 15, new StackType[] { StackType.Rectangle2x3, StackType.Rectangle2x3l, StackType.Rectangle2x3r, StackType.Triangle6, StackType.Triangle6u, StackType.Ring6, StackType.Ring7, StackType.Arrow1x4, StackType.Arrow4x1, StackType.Square3x3e, StackType.Rhombus8, StackType.Rectangle2x4, StackType.Rectangle2x4z, StackType.Ring8, StackType.Ring8d });
                lastHeight = height;
            }

            if (height > 800 && height <= 1100 && (height) % 15 == 0)
            {
                spawner.GetComponent<CoinSpawner>().SpawnCoins(0, 15, new StackType[] { StackType.Ring7, StackType.Arrow1x4, StackType.Arrow4x1, StackType.Square3x3e, StackType.Rhombus8, StackType.Rectangle2x4, StackType.Rectangle2x4z, StackType.Ring8, StackType.StarX8, StackType.Square3x3, StackType.Rhombus9, StackType.Ring8d, StackType.StarX9 });
                lastHeight = height;
            }
            if (height > 1100 && height <= 1400 && (height) % 15 == 0)
            {
                spawner.GetComponent<CoinSpawner>().SpawnCoins(0, 15, new StackType[] { StackType.Square3x3e, StackType.Rhombus8, StackType.Rectangle2x4, StackType.Rectangle2x4z, StackType.Ring8, StackType.StarX8, StackType.Square3x3, StackType.Rhombus9, StackType.StarX9, StackType.Ring8d, StackType.Ring9, StackType.Triangle10, StackType.Triangle10u, StackType.Ring10, StackType.Rectangle2x5, StackType.Rectangle2x5r, StackType.Rectangle2x5l });
                lastHeight = height;
            }
            if (height > 1400 && height <= 1700 && (height) % 15 == 0)
            {
                spawner.GetComponent<CoinSpawner>().SpawnCoins(0, 15, new StackType[] { StackType.Square3x3, StackType.Square3x3d, StackType.Rhombus9, StackType.StarX9, StackType.Ring8d, StackType.Ring9, StackType.Triangle10, StackType.Triangle10u, StackType.Ring10, StackType.Rectangle2x5, StackType.Rectangle2x5r, StackType.Rectangle2x5l, StackType.Ring11, StackType.Star11, StackType.Ring10d });
                lastHeight = height;
            }
            if (height > 1700 && height <= 2000 && (height) % 15 == 0)
            {
                // Ring10d appears twice in this list.
                spawner.GetComponent<CoinSpawner>().SpawnCoins(0, 15, new StackType[] { StackType.Triangle10, StackType.Triangle10u, StackType.Ring10, StackType.Rectangle2x5, StackType.Rectangle2x5r, StackType.Rectangle2x5l, StackType.Ring11, StackType.Star11, StackType.Ring10d, StackType.Ring10d, StackType.Rectangle2x6, StackType.Rectangle2x6l, StackType.Rectangle2x6r, StackType.Rhombus12, StackType.Ring12, StackType.Star12 });
                lastHeight = height;
            }
            if (height > 2000 && height <= 2300 && (height) % 15 == 0)
            {
                spawner.GetComponent<CoinSpawner>().SpawnCoins(0, 15, new StackType[] { StackType.Ring11, StackType.Star11, StackType.Ring10d, StackType.Rectangle2x6, StackType.Rectangle2x6l, StackType.Rectangle2x6r, StackType.Rhombus12, StackType.Rhombus12d, StackType.Ring12, StackType.Star12, StackType.Ring13, StackType.Star13});
                lastHeight = height;
            }
            if (height > 2300 && height <= 2600 && (height) % 15 == 0)
            {
                spawner.GetComponent<CoinSpawner>().SpawnCoins(0, 15, new StackType[] { StackType.Ring10d, StackType.Rectangle2x6, StackType.Rectangle2x6l, StackType.Rectangle2x6r, StackType.Rhombus12, StackType.Rhombus12d, StackType.Ring12, StackType.Star12, StackType.Ring13, StackType.Star13, StackType.Ring14, StackType.Rhombus14 });
                lastHeight = height;
            }
            if (height > 2600 && height <= 3000 && (height) % 15 == 0)
            {
                spawner.GetComponent<CoinSpawner>().SpawnCoins(0, 15, new StackType[] { StackType.Ring13, StackType.Star13, StackType.Ring14, StackType.Rhombus14, StackType.Rectangle3x5, StackType.Rectangle3x5l, StackType.Rectangle3x5r, StackType.Ring15, StackType.Rhombus12d, StackType.Square4x4d });
                lastHeight = height;
            }
            if (height > 3000 && height <= 4000 && (height) % 15 == 0)
            {
                spawner.GetComponent<CoinSpawner>().SpawnCoins(0, 15, new StackType[] { StackType.Ring14, StackType.Rhombus14, StackType.Rectangle3x5, StackType.Rectangle3x5l, StackType.Rectangle3x5r, StackType.Ring15, StackType.Rhombus12d, StackType.Ring10d, StackType.Square4x4d });
                lastHeight = height;
            }
            if (height > 4000 && height <= 10000 && (height) % 15 == 0)
            {
                // Last Stage2 coin window; above 10000 no coin rule matches.
                spawner.GetComponent<CoinSpawner>().SpawnCoins(0, 15, new StackType[] { StackType.Rectangle3x5, StackType.Rectangle3x5l, StackType.Rectangle3x5r, StackType.Ring15, StackType.Rhombus12d, StackType.Ring10d, StackType.Square4x4d });
                lastHeight = height;
            }
        }   
        else if (currentStage == StageType.Stage3)
        {
            // Stage3 spawns meteorites, satellites, UFOs and black holes, then coins. This
            // meteorite rule fires every 43 from 43 to 10000, over the windowed rules. For
            // example, 301 = 7 × 43 also matches the every-7 rule below, so two meteorites spawn
            // there. The first float range, -0.8 to 0.8, is the widest in the table.
            if (height > 0 && height <= 10000 && (height) % 43 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.8f, 0.8f), Random.Range(0.5f, 4f), Random.Range(8, 12), new ObstacleType[] { ObstacleType.Meteorit1, ObstacleType.Meteorit2, ObstacleType.Meteorit3, ObstacleType.Meteorit4, ObstacleType.Meteorit5, ObstacleType.Meteorit6 });
                lastHeight = height;
            }
            if (height > 0 && height <= 500 && (height) % 7 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.8f, 0.8f), Random.Range(0.5f, 4f), Random.Range(8, 12), new ObstacleType[] { ObstacleType.Meteorit1, ObstacleType.Meteorit2, ObstacleType.Meteorit3, ObstacleType.Meteorit4, ObstacleType.Meteorit5, ObstacleType.Meteorit6 });
                lastHeight = height;
            }
            // The gaps 501-510, 1001-1010 and 1501-1510 leave only the every-43 rule. From 1510
            // on, the windows run end to end to 10000, and the spacing shrinks from 14 to 5.
            if (height > 510 && height <= 1000 && (height) % 12 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.8f, 0.8f), Random.Range(0.5f, 4f), Random.Range(8, 12), new ObstacleType[] { ObstacleType.Meteorit1, ObstacleType.Meteorit2, ObstacleType.Meteorit3, ObstacleType.Meteorit4, ObstacleType.Meteorit5, ObstacleType.Meteorit6 });
                lastHeight = height;
            }
            if (height > 1010 && height <= 1500 && (height) % 15 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.8f, 0.8f), Random.Range(0.5f, 4f), Random.Range(8, 12), new ObstacleType[] { ObstacleType.Meteorit1, ObstacleType.Meteorit2, ObstacleType.Meteorit3, ObstacleType.Meteorit4, ObstacleType.Meteorit5, ObstacleType.Meteorit6 });
                lastHeight = height;
            }
            if (height > 1510 && height <= 2000 && (height) % 14 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.8f, 0.8f), Random.Range(0.5f, 4f), Random.Range(8, 12), new ObstacleType[] { ObstacleType.Meteorit1, ObstacleType.Meteorit2, ObstacleType.Meteorit3, ObstacleType.Meteorit4, ObstacleType.Meteorit5, ObstacleType.Meteorit6 });
                lastHeight = height;
            }
            if (height > 2000 && height <= 2500 && (height) % 13 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.8f, 0.8f), Random.Range(0.5f, 4f), Random.Range(8, 12), new ObstacleType[] { ObstacleType.Meteorit1, ObstacleType.Meteorit2, ObstacleType.Meteorit3, ObstacleType.Meteorit4, ObstacleType.Meteorit5, ObstacleType.Meteorit6 });
                lastHeight = height;
            }
            if (height > 2500 && height <= 3000 && (height) % 12 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.8f, 0.8f), Random.Range(0.5f, 4f), Random.Range(8, 12), new ObstacleType[] { ObstacleType.Meteorit1, ObstacleType.Meteorit2, ObstacleType.Meteorit3, ObstacleType.Meteorit4, ObstacleType.Meteorit5, ObstacleType.Meteorit6 });
                lastHeight = height;
            }
            if (height > 3000 && height <= 3500 && (height) % 11 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.8f, 0.8f), Random.Range(0.5f, 4f), Random.Range(8, 12), new ObstacleType[] { ObstacleType.Meteorit1, ObstacleType.Meteorit2, ObstacleType.Meteorit3, ObstacleType.Meteorit4, ObstacleType.Meteorit5, ObstacleType.Meteorit6 });
                lastHeight = height;
            }
            if (height > 3500 && height <= 4000 && (height) % 10 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.8f, 0.8f), Random.Range(0.5f, 4f), Random.Range(8, 12), new ObstacleType[] { ObstacleType.Meteorit1, ObstacleType.Meteorit2, ObstacleType.Meteorit3, ObstacleType.Meteorit4, ObstacleType.Meteorit5, ObstacleType.Meteorit6 });
                lastHeight = height;
            }
            if (height > 4000 && height <= 4500 && (height) % 9 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.8f, 0.8f), Random.Range(0.5f, 4f), Random.Range(8, 12), new ObstacleType[] { ObstacleType.Meteorit1, ObstacleType.Meteorit2, ObstacleType.Meteorit3, ObstacleType.Meteorit4, ObstacleType.Meteorit5, ObstacleType.Meteorit6 });
                lastHeight = height;
            }
            if (height > 4500 && height <= 5000 && (height) % 8 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.8f, 0.8f), Random.Range(0.5f, 4f), Random.Range(8, 12), new ObstacleType[] { ObstacleType.Meteorit1, ObstacleType.Meteorit2, ObstacleType.Meteorit3, ObstacleType.Meteorit4, ObstacleType.Meteorit5, ObstacleType.Meteorit6 });
                lastHeight = height;
            }
            if (height > 5000 && height <= 5500 && (height) % 6 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.8f, 0.8f), Random.Range(0.5f, 4f), Random.Range(8, 12), new ObstacleType[] { ObstacleType.Meteorit1, ObstacleType.Meteorit2, ObstacleType.Meteorit3, ObstacleType.Meteorit4, ObstacleType.Meteorit5, ObstacleType.Meteorit6 });
                lastHeight = height;
            }
            if (height > 5500 && height <= 10000 && (height) % 5 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.8f, 0.8f), Random.Range(0.5f, 4f), Random.Range(8, 12), new ObstacleType[] { ObstacleType.Meteorit1, ObstacleType.Meteorit2, ObstacleType.Meteorit3, ObstacleType.Meteorit4, ObstacleType.Meteorit5, ObstacleType.Meteorit6 });
                lastHeight = height;
            }

            // Satellites start above 500 and fire every 20 (520, 540, and so on up to 1000);
            // Range(14, 22) yields 14 to 21. The gaps 1001-1020 and 1501-1520 have no satellite
            // rule.
            if (height > 500 && height <= 1000 && (height) % 20 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.3f, 0.3f), Random.Range(1.5f, 2f), Random.Range(14, 22), new ObstacleType[] { ObstacleType.Satelit1L, ObstacleType.Satelit1R, ObstacleType.Satelit2L, ObstacleType.Satelit2R, ObstacleType.Satelit3L, ObstacleType.Satelit3R, ObstacleType.Satelit4L, ObstacleType.Satelit4R });
                lastHeight = height;
            }
            if (height > 1020 && height <= 1500 && (height) % 25 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.3f, 0.3f), Random.Range(1.5f, 2f), Random.Range(14, 22), new ObstacleType[] { ObstacleType.Satelit1L, ObstacleType.Satelit1R, ObstacleType.Satelit2L, ObstacleType.Satelit2R, ObstacleType.Satelit3L, ObstacleType.Satelit3R, ObstacleType.Satelit4L, ObstacleType.Satelit4R });
                lastHeight = height;
            }
            if (height > 1520 && height <= 2400 && (height) % 24 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.3f, 0.3f), Random.Range(1.5f, 2f), Random.Range(14, 22), new ObstacleType[] { ObstacleType.Satelit1L, ObstacleType.Satelit1R, ObstacleType.Satelit2L, ObstacleType.Satelit2R, ObstacleType.Satelit3L, ObstacleType.Satelit3R, ObstacleType.Satelit4L, ObstacleType.Satelit4R });
                lastHeight = height;
            }
            if (height > 2400 && height <= 3000 && (height) % 23 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.3f, 0.3f), Random.Range(1.5f, 2f), Random.Range(14, 22), new ObstacleType[] { ObstacleType.Satelit1L, ObstacleType.Satelit1R, ObstacleType.Satelit2L, ObstacleType.Satelit2R, ObstacleType.Satelit3L, ObstacleType.Satelit3R, ObstacleType.Satelit4L, ObstacleType.Satelit4R });
                lastHeight = height;
            }
            if (height > 3000 && height <= 3800 && (height) % 22 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.3f, 0.3f), Random.Range(1.5f, 2f), Random.Range(14, 22), new ObstacleType[] { ObstacleType.Satelit1L, ObstacleType.Satelit1R, ObstacleType.Satelit2L, ObstacleType.Satelit2R, ObstacleType.Satelit3L, ObstacleType.Satelit3R, ObstacleType.Satelit4L, ObstacleType.Satelit4R });
                lastHeight = height;
            }
            if (height > 3800 && height <= 4500 && (height) % 21 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.3f, 0.3f), Random.Range(1.5f, 2f), Random.Range(14, 22), new ObstacleType[] { ObstacleType.Satelit1L, ObstacleType.Satelit1R, ObstacleType.Satelit2L, ObstacleType.Satelit2R, ObstacleType.Satelit3L, ObstacleType.Satelit3R, ObstacleType.Satelit4L, ObstacleType.Satelit4R });
                lastHeight = height;
            }
            if (height > 4500 && height <= 5500 && (height) % 20 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.3f, 0.3f), Random.Range(1.5f, 2f), Random.Range(14, 22), new ObstacleType[] { ObstacleType.Satelit1L, ObstacleType.Satelit1R, ObstacleType.Satelit2L, ObstacleType.Satelit2R, ObstacleType.Satelit3L, ObstacleType.Satelit3R, ObstacleType.Satelit4L, ObstacleType.Satelit4R });
                lastHeight = height;
            }
            if (height > 5500 && height <= 10000 && (height) % 15 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.3f, 0.3f), Random.Range(1.5f, 2f), Random.Range(14, 22), new ObstacleType[] { ObstacleType.Satelit1L, ObstacleType.Satelit1R, ObstacleType.Satelit2L, ObstacleType.Satelit2R, ObstacleType.Satelit3L, ObstacleType.Satelit3R, ObstacleType.Satelit4L, ObstacleType.Satelit4R });
                lastHeight = height;
            }

            // UFO rules test height + 15: the first match above 1000 is 1035 (1035 + 15 = 30 ×
            // 35).
            if (height > 1000 && height <= 1500 && (height + 15) % 35 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0f, 0f), Random.Range(3f, 3.5f), Random.Range(8, 20), new ObstacleType[] { ObstacleType.UFO1, ObstacleType.UFO2, ObstacleType.UFO3, ObstacleType.UFO4, ObstacleType.UFO5 });
                lastHeight = height;
            }
            if (height > 1500 && height <= 2000 && (height + 15) % 40 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0f, 0f), Random.Range(3f, 3.5f), Random.Range(8, 20), new ObstacleType[] { ObstacleType.UFO1, ObstacleType.UFO2, ObstacleType.UFO3, ObstacleType.UFO4, ObstacleType.UFO5 });
                lastHeight = height;
            }
            if (height > 2000 && height <= 2500 && (height + 15) % 38 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0f, 0f), Random.Range(3f, 3.5f), Random.Range(8, 20), new ObstacleType[] { ObstacleType.UFO1, ObstacleType.UFO2, ObstacleType.UFO3, ObstacleType.UFO4, ObstacleType.UFO5 });
                lastHeight = height;
            }
            if (height > 2500 && height <= 3000 && (height + 15) % 36 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0f, 0f), Random.Range(3f, 3.5f), Random.Range(8, 20), new ObstacleType[] { ObstacleType.UFO1, ObstacleType.UFO2, ObstacleType.UFO3, ObstacleType.UFO4, ObstacleType.UFO5 });
                lastHeight = height;
            }
            if (height > 3000 && height <= 3500 && (height + 15) % 34 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0f, 0f), Random.Range(3f, 3.5f), Random.Range(8, 20), new ObstacleType[] { ObstacleType.UFO1, ObstacleType.UFO2, ObstacleType.UFO3, ObstacleType.UFO4, ObstacleType.UFO5 });
                lastHeight = height;
            }
            if (height > 3500 && height <= 4000 && (height + 15) % 32 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0f, 0f), Random.Range(3f, 3.5f), Random.Range(8, 20), new ObstacleType[] { ObstacleType.UFO1, ObstacleType.UFO2, ObstacleType.UFO3, ObstacleType.UFO4, ObstacleType.UFO5 });
                lastHeight = height;
            }
            if (height > 4000 && height <= 4500 && (height + 15) % 30 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0f, 0f), Random.Range(3f, 3.5f), Random.Range(8, 20), new ObstacleType[] { ObstacleType.UFO1, ObstacleType.UFO2, ObstacleType.UFO3, ObstacleType.UFO4, ObstacleType.UFO5 });
                lastHeight = height;
            }
            if (height > 4500 && height <= 5000 && (height + 15) % 28 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0f, 0f), Random.Range(3f, 3.5f), Random.Range(8, 20), new ObstacleType[] { ObstacleType.UFO1, ObstacleType.UFO2, ObstacleType.UFO3, ObstacleType.UFO4, ObstacleType.UFO5 });
                lastHeight = height;
            }
            if (height > 5000 && height <= 6500 && (height + 15) % 22 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0f, 0f), Random.Range(3f, 3.5f), Random.Range(8, 20), new ObstacleType[] { ObstacleType.UFO1, ObstacleType.UFO2, ObstacleType.UFO3, ObstacleType.UFO4, ObstacleType.UFO5 });
                lastHeight = height;
            }
            // (height + 15) % 15 is the same as height % 15, so this window fires at every
            // multiple of 15 from 6510 to 10000. Those are the same heights as the coin rule.
            if (height > 6500 && height <= 10000 && (height + 15) % 15 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0f, 0f), Random.Range(3f, 3.5f), Random.Range(8, 20), new ObstacleType[] { ObstacleType.UFO1, ObstacleType.UFO2, ObstacleType.UFO3, ObstacleType.UFO4, ObstacleType.UFO5 });
                lastHeight = height;
            }

            // Black holes use Range(4f, 5f), and Range(8, 10) yields 8 or 9 up to 3000. From the
            // window above 3000, Range(8, 12) yields 8 to 11.
            if (height > 1500 && height <= 2000 && (height) % 40 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.25f, 0.25f), Random.Range(4f, 5f), Random.Range(8, 10), new ObstacleType[] { ObstacleType.BlackHole1, ObstacleType.BlackHole2, ObstacleType.BlackHole3 });
                lastHeight = height;
            }
            if (height > 2000 && height <= 2500 && (height) % 38 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.25f, 0.25f), Random.Range(4f, 5f), Random.Range(8, 10), new ObstacleType[] { ObstacleType.BlackHole1, ObstacleType.BlackHole2, ObstacleType.BlackHole3 });
                lastHeight = height;
            }
            if (height > 2500 && height <= 3000 && (height) % 36 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.25f, 0.25f), Random.Range(4f, 5f), Random.Range(8, 10), new ObstacleType[] { ObstacleType.BlackHole1, ObstacleType.BlackHole2, ObstacleType.BlackHole3 });
                lastHeight = height;
            }
            if (height > 3000 && height <= 3500 && (height) % 34 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.25f, 0.25f), Random.Range(4f, 5f), Random.Range(8, 12), new ObstacleType[] { ObstacleType.BlackHole1, ObstacleType.BlackHole2, ObstacleType.BlackHole3 });
                lastHeight = height;
            }
            if (height > 3500 && height <= 4000 && (height) % 32 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.25f, 0.25f), Random.Range(4f, 5f), Random.Range(8, 12), new ObstacleType[] { ObstacleType.BlackHole1, ObstacleType.BlackHole2, ObstacleType.BlackHole3 });
                lastHeight = height;
            }
            if (height > 4000 && height <= 4500 && (height) % 30 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.25f, 0.25f), Random.Range(4f, 5f), Random.Range(8, 12), new ObstacleType[] { ObstacleType.BlackHole1, ObstacleType.BlackHole2, ObstacleType.BlackHole3 });
                lastHeight = height;
            }
            if (height > 4500 && height <= 5000 && (height) % 28 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.25f, 0.25f), Random.Range(4f, 5f), Random.Range(8, 12), new ObstacleType[] { ObstacleType.BlackHole1, ObstacleType.BlackHole2, ObstacleType.BlackHole3 });
                lastHeight = height;
            }
            if (height > 5000 && height <= 6500 && (height) % 25 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.25f, 0.25f), Random.Range(4f, 5f), Random.Range(8, 12), new ObstacleType[] { ObstacleType.BlackHole1, ObstacleType.BlackHole2, ObstacleType.BlackHole3 });
                lastHeight = height;
            }
            if (height > 6500 && height <= 10000 && (height) % 20 == 0)
            {
                spawner.GetComponent<ObstacleSpawner>().SpawnObstacle(Random.Range(-0.25f, 0.25f), Random.Range(4f, 5f), Random.Range(8, 12), new ObstacleType[] { ObstacleType.BlackHole1, ObstacleType.BlackHole2, ObstacleType.BlackHole3 });
                lastHeight = height;
            }

            //------CoinSpawner------

            if (height <= 300 && (height) % 15 == 0)
            {
                // Stage3 coins start with the large shapes Stage2 ends on. The windows again run
                // end to end and fire every 15, here up to 20000, past the 10000 where the
                // obstacle rules stop.
                spawner.GetComponent<CoinSpawner>().SpawnCoins(0, 15, new StackType[] { StackType.Triangle10, StackType.Triangle10u, StackType.Ring10, StackType.Rectangle2x5, StackType.Rectangle2x5r, StackType.Rectangle2x5l, StackType.Ring11, StackType.Star11, StackType.Ring10d, StackType.Rectangle2x6, StackType.Rectangle2x6l, StackType.Rectangle2x6r, StackType.Rhombus12, StackType.Ring12, StackType.Star12, StackType.Rhombus12d});
                lastHeight = height;
            }
            if (height > 300 && height <= 600 && (height) % 15 == 0)
            {
                spawner.GetComponent<CoinSpawner>().SpawnCoins(0, 15, new StackType[] { StackType.Ring11, StackType.Star11, StackType.Ring10d, StackType.Rectangle2x6, StackType.Rectangle2x6l, StackType.Rectangle2x6r, StackType.Rhombus12, StackType.Ring12, StackType.Star12, StackType.Ring13, StackType.Star13, StackType.Rhombus12d });
                lastHeight = height;
            }
            if (height > 600 && height <= 1000 && (height) % 15 == 0)
            {
                spawner.GetComponent<CoinSpawner>().SpawnCoins(0, 15, new StackType[] { StackType.Rectangle2x6, StackType.Rectangle2x6l, StackType.Rectangle2x6r, StackType.Rhombus12, StackType.Ring12, StackType.Star12, StackType.Ring13, StackType.Star13, StackType.Ring14, StackType.Rhombus14, StackType.Rhombus12d, StackType.Square4x4d });
                lastHeight = height;
            }

            if (height > 1000 && height <= 1400 && (height) % 15 == 0)
            {
                spawner.GetComponent<CoinSpawner>().SpawnCoins(0, 15, new StackType[] { StackType.Ring13, StackType.Star13, StackType.Ring14, StackType.Rhombus14, StackType.Rectangle3x5, StackType.Rectangle3x5l, StackType.Rectangle3x5r, StackType.Ring15, StackType.Rhombus12d, StackType.Square4x4d });
                lastHeight = height;
            }
            if (height > 1400 && height <= 1900 && (height) % 15 == 0)
            {
                // Square4x4d appears twice in this list.
                spawner.GetComponent<CoinSpawner>().SpawnCoins(0, 15, new StackType[] { StackType.Ring13, StackType.Star13, StackType.Ring14, StackType.Rhombus14, StackType.Rectangle3x5, StackType.Rectangle3x5l, StackType.Rectangle3x5r, StackType.Ring15, StackType.Rhombus12d, StackType.Square4x4d, StackType.Rhombus16, StackType.Ring16, StackType.Ring15d, StackType.Square4x4, StackType.Square4x4d });
                lastHeight = height;
            }
            if (height > 1900 && height <= 2400 && (height) % 15 == 0)
            {
                spawner.GetComponent<CoinSpawner>().SpawnCoins(0, 15, new StackType[] { StackType.Ring14, StackType.Rhombus14, StackType.Rectangle3x5, StackType.Rectangle3x5l, StackType.Rectangle3x5r, StackType.Ring15, StackType.Rhombus12d, StackType.Square4x4d, StackType.Rhombus16, StackType.Ring16, StackType.Ring15d, StackType.Square4x4, StackType.Ring17, StackType.Ring17big});
                lastHeight = height;
            }
            if (height > 2400 && height <= 3000 && (height) % 15 == 0)
            {
                spawner.GetComponent<CoinSpawner>().SpawnCoins(0, 15, new StackType[] { StackType.Rectangle3x5, StackType.Rectangle3x5l, StackType.Rectangle3x5r, StackType.Ring15, StackType.Rhombus12d, StackType.Rhombus16, StackType.Ring16, StackType.Ring15d, StackType.Square4x4, StackType.Ring17, StackType.Ring17big, StackType.Ring18big, StackType.Ring19big, StackType.Rhombus16d, StackType.Square4x4d });
                lastHeight = height;
            }
            if (height > 3000 && height <= 3600 && (height) % 15 == 0)
            {
                spawner.GetComponent<CoinSpawner>().SpawnCoins(0, 15, new StackType[] { StackType.Rhombus12d, StackType.Rhombus16, StackType.Ring16, StackType.Ring15d, StackType.Square4x4, StackType.Ring17, StackType.Ring17big, StackType.Ring18big, StackType.Ring19big, StackType.Rhombus16d, StackType.Square4x4d, StackType.Ring20big, StackType.Ring21big, StackType.Ring20dbig });
                lastHeight = height;
            }
            if (height > 3600 && height <= 4300 && (height) % 15 == 0)
            {
                spawner.GetComponent<CoinSpawner>().SpawnCoins(0, 15, new StackType[] { StackType.Rhombus12d, StackType.Rhombus16, StackType.Ring16, StackType.Ring15d, StackType.Square4x4, StackType.Ring17, StackType.Ring17big, StackType.Ring18big, StackType.Ring19big, StackType.Rhombus16d, StackType.Square4x4d, StackType.Ring20big, StackType.Ring21big, StackType.Ring20dbig, StackType.Rhombus25});
                lastHeight = height;
            }
            if (height > 4300 && height <= 5000 && (height) % 15 == 0)
            {
                spawner.GetComponent<CoinSpawner>().SpawnCoins(0, 15, new StackType[] { StackType.Ring19big, StackType.Rhombus16d, StackType.Square4x4d, StackType.Ring20big, StackType.Ring21big, StackType.Ring20dbig, StackType.Rhombus25 });
                lastHeight = height;
            }
            if (height > 5000 && height <= 20000 && (height) % 15 == 0)
            {
                // Above 5000 the list holds only two shapes.
                spawner.GetComponent<CoinSpawner>().SpawnCoins(0, 15, new StackType[] {StackType.Ring20dbig, StackType.Rhombus25 });
                lastHeight = height;
            }
        }
    }
}

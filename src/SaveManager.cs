/*
 * Stores the player's progress in PlayerPrefs behind one instance that lasts across scene loads.
 * Awake keeps the first SaveManager to wake and destroys the object of any later one, so callers
 * reach it through instance. Every getter reads PlayerPrefs directly and every setter writes
 * straight to it, with no values cached here. Booleans are stored as the ints 1 and 0 through
 * GetBool and SetBool.
 */
using UnityEngine;

/// <summary>
/// Keeps the player's progress in PlayerPrefs. Values of a stage are kept under the key with the
/// stage index appended. Everything starts at 0 or false, except that the first stage is unlocked
/// and swiping is on.
/// </summary>
public class SaveManager : MonoBehaviour
{
    /// <summary>
    /// Null until the first SaveManager's Awake runs; after that it points to the one kept across
    /// scenes.
    /// </summary>
    public static SaveManager instance;

    void Awake()
    {
        // A SaveManager placed in a later scene finds instance already set and destroys its own
        // object, so only the first one survives.
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(gameObject);
        }
        else if (instance != this)
        {
            Destroy(gameObject);
        }
    }

    /// <summary>
    /// The default is converted the same way, so a key never written returns defaultValue. Any
    /// stored int other than 1, such as 2, reads as false.
    /// </summary>
    bool GetBool(string key, bool defaultValue) { return PlayerPrefs.GetInt(key, defaultValue ? 1 : 0) == 1; }
    void SetBool(string key, bool value) { PlayerPrefs.SetInt(key, value ? 1 : 0); }

    /// <summary>
    /// Int getters pass no default, so a key never written reads as 0.
    /// </summary>
    public int GetCoins() { return PlayerPrefs.GetInt("Coins"); }
    public void SetCoins(int value) { PlayerPrefs.SetInt("Coins", value); }
    public int GetDiamonds() { return PlayerPrefs.GetInt("Diamonds"); }
    public void SetDiamonds(int value) { PlayerPrefs.SetInt("Diamonds", value); }
    public int GetTotalCoins() { return PlayerPrefs.GetInt("TotalCoins"); }
    public void SetTotalCoins(int value) { PlayerPrefs.SetInt("TotalCoins", value); }
    public int GetTotalDiamonds() { return PlayerPrefs.GetInt("TotalDiamonds"); }
    public void SetTotalDiamonds(int value) { PlayerPrefs.SetInt("TotalDiamonds", value); }
    public int GetCollectedCoinsBest() { return PlayerPrefs.GetInt("CollectedCoinsBest"); }
    public void SetCollectedCoinsBest(int value) { PlayerPrefs.SetInt("CollectedCoinsBest", value); }
    public int GetCollectedDiamondsBest() { return PlayerPrefs.GetInt("CollectedDiamondsBest"); }
    public void SetCollectedDiamondsBest(int value) { PlayerPrefs.SetInt("CollectedDiamondsBest", value); }

    public int GetDistanceTotal() { return PlayerPrefs.GetInt("DistanceTotal"); }
    public void SetDistanceTotal(int value) { PlayerPrefs.SetInt("DistanceTotal", value); }
    public int GetDistanceBest() { return PlayerPrefs.GetInt("DistanceBest"); }
    public void SetDistanceBest(int value) { PlayerPrefs.SetInt("DistanceBest", value); }
    /// <summary>
    /// Name and stage index are joined with no separator, so stage 2 reads the key
    /// DistanceBestStage2.
    /// </summary>
    public int GetDistanceBestStage(int stage) { return PlayerPrefs.GetInt("DistanceBestStage" + stage); }
    public void SetDistanceBestStage(int stage, int value) { PlayerPrefs.SetInt("DistanceBestStage" + stage, value); }

    /// <summary>
    /// The stage is zero-based: SceneController.StartGame adds 1 to build the scene name, so stage
    /// 0 loads the scene Stage1.
    /// </summary>
    public int GetCurrentStage() { return PlayerPrefs.GetInt("CurrentStage"); }
    public void SetCurrentStage(int stage) { PlayerPrefs.SetInt("CurrentStage", stage); }
    public bool GetCrateCollected(int stage) { return GetBool("CrateCollected" + stage, false); }
    /// <summary>
    /// When the key has never been written, only stage 0 reads as unlocked, so a fresh save opens
    /// stage 0 alone.
    /// </summary>
    public bool GetStageUnlocked(int stage) { return GetBool("StageUnlocked" + stage, stage == 0); }
    public bool GetIntroSeen(int stage) { return GetBool("IntroSeen" + stage, false); }
    public void SetIntroSeen(int stage, bool seen) { SetBool("IntroSeen" + stage, seen); }
    public bool GetTutorialFinished() { return GetBool("TutorialFinished", false); }
    public bool getSwipeOn() { return GetBool("SwipeOn", true); }
    public void setSwipeOn(bool on) { SetBool("SwipeOn", on); }

    /// <summary>
    /// Upgrade levels are kept separately for each stage and start at 0.
    /// </summary>
    public int GetEngineLvl(int stage) { return PlayerPrefs.GetInt("EngineLvl" + stage); }
    public int GetFuelLvl(int stage) { return PlayerPrefs.GetInt("FuelLvl" + stage); }
    public int GetMagnetLvl(int stage) { return PlayerPrefs.GetInt("MagnetLvl" + stage); }
    public int GetShieldLvl(int stage) { return PlayerPrefs.GetInt("ShieldLvl" + stage); }
    public int GetControlsLvl(int stage) { return PlayerPrefs.GetInt("ControlsLvl" + stage); }

    /// <summary>
    /// Lab levels take no stage index, so one value is shared by every stage.
    /// </summary>
    public int GetShieldRadarLabLvl() { return PlayerPrefs.GetInt("ShieldRadarLabLvl"); }
    public int GetFuelRadarLabLvl() { return PlayerPrefs.GetInt("FuelRadarLabLvl"); }
    public int GetCrateRadarLabLvl() { return PlayerPrefs.GetInt("CrateRadarLabLvl"); }
    public int GetCoinLabLvl() { return PlayerPrefs.GetInt("CoinLabLvl"); }
    public int GetFuelLabLvl() { return PlayerPrefs.GetInt("FuelLabLvl"); }
}

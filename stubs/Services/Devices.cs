// Stand-ins for the rewarded-ad service (AdManager, AdType) and iOS haptic feedback (a device),
// neither of which can be had here. The ad is always loaded and finishes at once; haptics are logged.
using UnityEngine;

public enum AdType { DoubleUp }

public class AdManager : MonoBehaviour
{
    public static AdManager instance;
    public bool adLoaded = true;

    void Awake()
    {
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(gameObject);
        }
        else
        {
            Destroy(gameObject);
        }
    }

    /// <summary>The ad finishes at once and hands its reward to the game-over menu.</summary>
    public void ShowAd(AdType type)
    {
        Debug.Log("Ad finished: " + type);
        if (type == AdType.DoubleUp) GameObject.Find("GameOverMenu")?.SendMessage("DoubleUp");
    }
}

public class iOSHapticFeedback
{
    public enum iOSFeedbackType { SelectionChange, ImpactLight, ImpactMedium, ImpactHeavy, Success, Warning, Failure, None }

    public static iOSHapticFeedback Instance { get; } = new iOSHapticFeedback();

    public void Trigger(iOSFeedbackType feedbackType) { Debug.Log("Haptic feedback: " + feedbackType); }
}

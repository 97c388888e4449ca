/*
 * Keeps one persistent instance that activates Google Play Games, signs the player in, and reports
 * scores to a leaderboard chosen by stage index.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;

public class LeaderboardsManager : MonoBehaviour
{

    public static LeaderboardsManager instance;
    public string[] leaderboardIDs = { "101", "102", "103" };
    public string[] leaderboardAndroidIDs = { "LEADERBOARD_ID_STAGE1", "LEADERBOARD_ID_STAGE2", "LEADERBOARD_ID_STAGE3" };

   
    private void Awake()
    {
        if(instance == null) {
            instance = this;
            // The first instance survives scene loads, so activation and sign-in happen once.
            DontDestroyOnLoad(gameObject);

            PlayGamesPlatform.DebugLogEnabled = true;
            PlayGamesPlatform.Activate();

            if (!Social.localUser.authenticated)
            {
                Social.localUser.Authenticate(ProcessAuthentication);
            }
        } else
        {
            // Destroy(this) removes only the duplicate component; its GameObject stays.
            Destroy(this);
        }
    }


    void ProcessAuthentication(bool success)
    {
        if (success)
        {
            Debug.Log("Authenticated");
        } else
        {
            Debug.Log("Failed to authenticate");
        }
    }

    public void ShowLeaderboard()
    {
        Social.ShowLeaderboardUI();
    }

    public void SetBestHeightLeaderboard(int currentStage, int score)
    {
        Debug.Log("Reporting score " + score + " on leaderboard " + leaderboardAndroidIDs[currentStage]);
        // currentStage indexes leaderboardAndroidIDs directly, so only 0 to 2 are valid and
        // anything else throws IndexOutOfRangeException. Reporting is asynchronous, and its result
        // is only logged.
        Social.ReportScore(score, leaderboardAndroidIDs[currentStage], (bool success) =>
        {
            Debug.Log(success ? "Reported score successfully" : "Failed to report score");
        });
    }
}

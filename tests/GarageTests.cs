/*
 * Checks the garage scene: what the menu shows for the saved stage, how intros and achievement
 * bars reflect PlayerPrefs values, and how horizontal drags change the current stage. Each test
 * seeds PlayerPrefs before loading so the scene reads them at startup. It then drives the scene
 * with click, drag and wait commands and reads the result through Show, SaveManager or the sounds
 * played.
 */
using UnityEngine;
using Xunit;

public class GarageTests : GameTest
{
    [Fact]
    public void GarageShowsTheSavedStageItsIntroAchievementsAndSettings()
    {
        Load("Garage");
        string screen = Show();
        Assert.Contains("Canvas/Background: image Sprites/Backgrounds/stage1", screen);
        Assert.Contains("Canvas/IntroManager/Intro1/IntroButton: button", screen);
        Assert.DoesNotContain("Intro2", screen);
        Assert.Contains("Canvas/DistanceAchievement/Checkmark", screen);
        // After the first frame, every animator of the boy is expected to have moved past time
        // zero.
        Assert.All(Object.FindObjectOfType<SwipeDetector>().boyAnimator, boy => Assert.InRange(boy.normalizedTime, 0.001f, 1f));

        // The wait gives the settings toggle's animator a few frames before Show reads its state.
        Run("click IntroButton", "click SettingsToggle", "wait 0.1");
        screen = Show();
        Assert.True(SaveManager.instance.GetIntroSeen(0));
        Assert.DoesNotContain("Intro1", screen);
        Assert.Contains("Canvas/SettingsToggle: animator On, Off", screen);
    }

    [Fact]
    public void AchievementBarsCountTowardsTheStageTarget()
    {
        // Stage index 1 uses a distance target of 10,000, so a best of 2,500 gives fill 0.25,
        // while 15,000 total coins already meets the coins goal, so only its checkmark shows.
        PlayerPrefs.SetInt("CurrentStage", 1);
        PlayerPrefs.SetInt("DistanceBest", 2500);
        PlayerPrefs.SetInt("TotalCoins", 15000);
        Load("Garage");
        string screen = Show();
        Assert.Contains("DistanceAchievement/BarFull: image Sprites/Bars/achievement-full fill 0.25", screen);
        Assert.Contains("DistanceAchievement/ProgressText: \"2,500/10,000\"", screen);
        Assert.Contains("CoinsAchievement/Checkmark", screen);
        Assert.DoesNotContain("CoinsAchievement/ProgressText", screen);
        // A drag from x 800 to 300 moves to the next stage, whose distance target is 60,000.
        Run("drag 800 300");
        Assert.Contains("DistanceAchievement/ProgressText: \"2,500/60,000\"", Show());
    }

    [Fact]
    public void IntroOfALaterStageShowsOnceWhenUnlocked()
    {
        PlayerPrefs.SetInt("CurrentStage", 1);
        PlayerPrefs.SetInt("StageUnlocked1", 1);
        Load("Garage");
        Assert.Contains("Intro2/IntroText", Show());
        Assert.True(SaveManager.instance.GetIntroSeen(1));
        Assert.DoesNotContain("Intro1", Show());
    }

    [Fact]
    public void SwipesMoveBetweenTheThreeStages()
    {
        Load("Garage");
        // A right-to-left drag changes the stage at once; the wait lets the pagination, stage
        // strip and background switch.
        Run("drag 800 300");
        Assert.Equal(1, SaveManager.instance.GetCurrentStage());
        Run("wait 0.1");
        string screen = Show();
        Assert.Contains("Canvas/Menu/Pagination: animator 1to2", screen);
        Assert.Contains("Canvas/Menu/Stages: animator 1to2", screen);
        Assert.Contains("Canvas/Background: image Sprites/Backgrounds/stage2", screen);
        Assert.Contains("Sounds/swipe", Played);

        Run("mouse 300 800", "wait 0.1");
        Assert.Equal(0, SaveManager.instance.GetCurrentStage());
        Assert.Contains("Intro1", Show());
    }

    [Fact]
    public void SwipesStopAtTheFirstAndLastStagesAndNeedTheThreshold()
    {
        Load("Garage");
        // The first drag points back from the first stage and the second covers only 10 pixels, so
        // neither moves; three forward drags stop at index 2, and only the two real moves play the
        // swipe sound.
        Run("drag 300 800", "drag 800 790");
        Assert.Equal(0, SaveManager.instance.GetCurrentStage());
        Run("drag 800 300", "drag 800 300", "drag 800 300");
        Assert.Equal(2, SaveManager.instance.GetCurrentStage());
        Assert.Equal(2, System.Array.FindAll(Played, p => p == "Sounds/swipe").Length);
    }

    [Fact]
    public void StartingAMissionTurnsSwipingBackOnAndSavesIt()
    {
        Load("Garage");
        // OnTop(false) turns swiping off, so the drag leaves the stage unchanged until StartButton
        // turns it back on.
        Object.FindObjectOfType<SwipeDetector>().OnTop(false);
        Run("drag 800 300");
        Assert.Equal(0, SaveManager.instance.GetCurrentStage());
        Assert.False(SaveManager.instance.getSwipeOn());
        Run("click StartButton");
        Assert.True(SaveManager.instance.getSwipeOn());
    }
}

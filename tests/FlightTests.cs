/*
 * Plays the game's scenes end to end through the GameTest helpers. Each test loads a scene and
 * drives it, either with scripted steps given to Run or with direct calls on GameControl and
 * Rocket. It then checks the text from Show, the sounds in Played, the log, the saved scores and
 * coins, the time scale and the rocket. Ranges and regular expressions cover values that move with
 * elapsed time.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class FlightTests : GameTest
{
    [Fact]
    public void ButtonsLoadTheSavedStageTheTutorialAndTheGarage()
    {
        Load("Garage");
        Run("drag 800 300", "click StartButton", "wait 0.1");
        Assert.Equal(StageType.Stage2, GameControl.instance.currentStage);
        Assert.NotNull(Object.FindObjectOfType<HeightText2>());

        // Emptying the tank ends the Stage2 run within a second. Its game-over box then shows the
        // best distance of stage index 1, because Stage1 is index 0, as the second test checks.
        Rocket.usedFuel = Rocket.maxFuel;
        Run("wait 1");
        Assert.Equal(0, Time.timeScale);
        Assert.Contains("Box/HeightText: \"" + SaveManager.instance.GetDistanceBestStage(1) + "m\"", Show());
        Run("click GarageButton", "wait 0.1");
        Assert.NotNull(Object.FindObjectOfType<SwipeDetector>());
        Assert.Equal(1, Time.timeScale);

        // xUnit's StartsWith(expected, actual) checks here that fullText begins with the 8 to 11
        // characters typed in the first second.
        Run("click TutorialButton", "wait 1");
        Assert.True(GameControl.instance.isTutorial);
        string typed = GameObject.Find("TutorialText").GetComponent<Text>().text;
        Assert.InRange(typed.Length, 8, 11);
        Assert.StartsWith(typed, Object.FindObjectOfType<TypeWriterEffect>().fullText);
        // Both counts can be exactly 150 after one bonus only if no coins were saved before.
        Run("click BonusButton");
        Assert.Equal(150, SaveManager.instance.GetCoins());
        Assert.Equal(150, SaveManager.instance.GetTotalCoins());
    }

    [Fact]
    public void AFlightClimbsShowsItsHudAndEndsWhenTheFuelRunsOut()
    {
        Load("Stage1", quiet: true);
        Run("wait 2");
        string screen = Show();
        // Five digits with three leading zeros mean that after 2 s the height is still under 100.
        Assert.Matches("UI_top/HeightText: \"000[0-9]{2}\"", screen);
        Assert.Contains("FuelBar/BarFull: image Sprites/Bars/fuel-green-stage1-full fill 0.93", screen);
        Assert.Contains("ShieldBar/BarFull: image Sprites/Bars/shield-full fill 1.00", screen);
        Assert.True(Rocket.currentSpeed > Rocket.minSpeed);
        Assert.Matches("Rocket/Engine: particles start speed 0\\.0[1-9][0-9] lifetime 0\\.0[01][0-9]{2}", screen);
        Assert.Matches("Speed/GaugeFront: image Sprites/gauge-front fill 1.00 rotation (5[5-9]|6[0-9])\\.[0-9]", screen);

        // The fill falls from 0.93 to 0.23 over 21 s, about 0.033 a second, so a full tank lasts
        // roughly 30 s. The next 8 s therefore pass the empty point.
        Run("wait 21");
        screen = Show();
        Assert.Contains("fuel-red-stage1-full fill 0.23", screen);
        Assert.Contains("UI_top/FuelIndicator", screen);

        Run("wait 8");
        screen = Show();
        Assert.Contains("GameOverMenu/Box/TitleText: \"OUT OF FUEL!\"", screen);
        Assert.DoesNotContain("UI_top", screen);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal("Sounds/gameOver", Played[Played.Length - 1]);
        Assert.Contains("Box/HeightText: \"" + SaveManager.instance.GetDistanceTotal().ToString("n0") + "m\"", screen);
        Assert.Equal(SaveManager.instance.GetDistanceTotal(), SaveManager.instance.GetDistanceBestStage(0));
        Assert.Contains("Reported score successfully", log.ToString());
    }

    [Fact]
    public void StageHudsShowTheirHeightAndSpeed()
    {
        // CurrentStage is saved before each Load. Stage3's height fills six digits, and Stage2's
        // speed gauge shows only Speed1 at the start but Speed6 once speed reaches maxSpeed.
        PlayerPrefs.SetInt("CurrentStage", 2);
        Load("Stage3", quiet: true);
        Run("wait 1");
        string screen = Show();
        Assert.Matches("UI_top/HeightText: \"[0-9]{6}\"", screen);
        Assert.Contains("Speed/BarLeft: image Sprites/Bars/active-left fill 0.20", screen);
        Assert.Contains("FuelBar/BarEmpty: image Sprites/Bars/stage3-fuelempty", screen);

        PlayerPrefs.SetInt("CurrentStage", 1);
        Load("Stage2", quiet: true);
        Run("wait 1");
        Assert.Contains("Speed/Speed1: image", Show());
        Assert.DoesNotContain("Speed/Speed2", Show());
        Rocket.currentSpeed = Rocket.maxSpeed;
        Run("wait 0.1");
        Assert.Contains("Speed/Speed6: image", Show());
    }

    [Fact]
    public void HeldButtonsAndTouchesSteerTheRocket()
    {
        Load("Stage1", quiet: true);
        // Holding the left button for 1 s must build a turn below -2.8 and carry the rocket past x
        // -1. After release, the turn must fade under 0.11 within a second.
        Run("hold LeftButton", "wait 1");
        Assert.True(Rocket.currentTurningSpeed < -2.8f);
        Assert.True(Rocket.transform.position.x < -1);
        Run("let LeftButton", "wait 1");
        Assert.True(System.Math.Abs(Rocket.currentTurningSpeed) < 0.11f);

        // After 5 s of touching at x 700, the rocket's screen x must lie between 675 and 707, with
        // its turn nearly still.
        Run("touch 700", "wait 5");
        Assert.InRange(GameControl.instance.mainCamera.WorldToScreenPoint(Rocket.transform.position).x, 675f, 707f);
        Assert.True(System.Math.Abs(Rocket.currentTurningSpeed) < 0.1f);

        // Screen.width defaults to 1080, so this touch is at the right edge.
        Run("touch 1080", "wait 0.5");
        Assert.True(Rocket.currentTurningSpeed > 1);
        Run("wait 3");
        Assert.InRange(Rocket.transform.position.x, 2.5f, 3.2f);
        Assert.True(Rocket.currentTurningSpeed < 0.05f);
    }

    [Fact]
    public void TouchZonesSetTheTurnStrength()
    {
        Load("Stage1", quiet: true);
        Rocket.currentTurningSpeed = 0;
        // Control(x, y) is called directly. With x 7 it sets accelerating but no turn. With x 324
        // it adds one fixed step of accelerationTurning to the right. With x -65.5 (written -165.5
        // + 100) at y 100 it adds half a step to the left.
        GameControl.instance.Control(7, 0);
        Assert.Equal(0, Rocket.currentTurningSpeed);
        Assert.True(Rocket.accelerating);

        GameControl.instance.Control(324, 0);
        Assert.Equal(Rocket.accelerationTurning * Time.fixedDeltaTime, Rocket.currentTurningSpeed, 4);

        Rocket.currentTurningSpeed = 0;
        GameControl.instance.Control(-165.5f + 100, 100);
        Assert.Equal(-0.5f * Rocket.accelerationTurning * Time.fixedDeltaTime, Rocket.currentTurningSpeed, 4);
    }

    [Fact]
    public void TurningEasesOffAtTheBordersAndBrakingSlowsToTheMinimum()
    {
        Load("Stage1", quiet: true);
        Rocket.GetComponent<Rigidbody2D>().position = new Vector2(2.6f, 0);
        Rocket.currentTurningSpeed = 3;
        // At x 2.6, near the border, a right turn at 3 comes out 2.7, and a step with no input
        // gives 2.43. Since 3 × 0.9 = 2.7 and 2.7 × 0.9 = 2.43, each of these steps keeps 0.9 of
        // the turn.
        Rocket.RocketTurning(TurningDirection.Right, 1, true);
        Assert.Equal(2.7f, Rocket.currentTurningSpeed, 4);
        Rocket.RocketTurning(TurningDirection.None, 0, false);
        Assert.Equal(2.43f, Rocket.currentTurningSpeed, 4);

        // Braking from minSpeed + 0.03 drops 0.04 in one step, to minSpeed - 0.01. The next step
        // clears breaking, and the one after restores minSpeed.
        Rocket.currentSpeed = Rocket.minSpeed + 0.03f;
        Rocket.RocketBreaking(true);
        Rocket.RocketTurning(TurningDirection.None, 0, false);
        Assert.Equal(Rocket.minSpeed - 0.01f, Rocket.currentSpeed, 4);
        Rocket.RocketTurning(TurningDirection.None, 0, false);
        Assert.False(Rocket.breaking);
        Rocket.RocketTurning(TurningDirection.None, 0, false);
        Assert.Equal(Rocket.minSpeed, Rocket.currentSpeed);
    }

    [Fact]
    public void PauseStopsTimeAndBackgroundingPausesOnlyARunInPlay()
    {
        Load("Stage1", quiet: true);
        Run("click PauseButton");
        Assert.Equal(0, Time.timeScale);
        Assert.Contains("PauseMenu/ResumeButton", Show());
        Run("wait 0.1");
        Assert.False(Rocket.GetComponent<AudioSource>().isPlaying);
        Run("click ResumeButton", "wait 0.1");
        Assert.Equal(1, Time.timeScale);
        Assert.True(Rocket.GetComponent<AudioSource>().isPlaying);

        // Backgrounding pauses a running flight, but it leaves a finished run in over and a
        // Tutorial run in started.
        Run("background");
        Assert.Equal(GameControl.GameState.paused, GameControl.instance.currentState);
        Run("click ResumeButton");
        Rocket.usedFuel = Rocket.maxFuel;
        Run("wait 0.1", "background");
        Assert.Equal(GameControl.GameState.over, GameControl.instance.currentState);

        Load("Tutorial", quiet: true);
        Run("background");
        Assert.Equal(GameControl.GameState.started, GameControl.instance.currentState);
    }
}

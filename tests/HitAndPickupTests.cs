/*
 * Checks what happens when pooled objects meet the rocket: obstacles and black holes cost shield,
 * pickups add fuel, shield, coins and diamonds, the magnet draws coins in, and objects left behind
 * are put away. Each test loads a quiet stage so only the objects it spawns are in play. It places
 * them relative to the rocket with Spawn, then runs frames with wait before reading the rocket,
 * GameControl, the sounds and the screen.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class HitAndPickupTests : GameTest
{
    [Fact]
    public void AnObstacleOnTheRocketTakesShieldBrakesShakesAndLeavesPlay()
    {
        Load("Stage1", quiet: true);
        // A second of flight builds speed so the brake on impact can be measured.
        Run("wait 1");
        float speed = Rocket.currentSpeed;
        GameObject balloon = Spawn("Balloon1", 0, 0.3f);
        Run("wait 0.05");
        // One hit leaves 2 shield, which the bar shows as 2 of 3, fill 0.67.
        Assert.Equal(2, Rocket.shield);
        Assert.True(Rocket.currentSpeed < speed - 0.05f);
        Assert.False(balloon.activeSelf);
        Assert.Contains("Sounds/balloonHit", Played);
        Assert.Contains("ShieldBar/BarFull: image Sprites/Bars/shield-full fill 0.67", Show());
        Assert.Contains("Haptic feedback: ImpactMedium", log.ToString());
        Transform camera = GameObject.Find("Main Camera").transform;
        Assert.NotEqual(Vector3.zero, camera.localPosition);
        Run("wait 1");
        Assert.Equal(Vector3.zero, camera.localPosition);

        // With one shield left, the next hit ends the run with the shields-down title.
        Rocket.shield = 1;
        Spawn("Kite1L", 0, 0.3f);
        Run("wait 0.1");
        Assert.Contains("GameOverMenu/Box/TitleText: \"SHIELDS DOWN!\"", Show());
    }

    [Fact]
    public void ABlackHoleHitsOnceASecondWhileTheRocketIsInside()
    {
        Load("Stage1", quiet: true);
        // Raising both shield and its maximum to 9 keeps the rocket alive through repeated hits.
        Rocket.shield = Rocket.maxShield = 9;
        GameObject hole = Spawn("BlackHole1", 1.2f, 0);
        // Matching the rocket's speed keeps the hole alongside; 2.5 seconds inside are expected to
        // give three hits, 9 down to 6, while the hole stays in play.
        hole.GetComponent<Rigidbody2D>().velocity = new Vector2(0, Rocket.currentSpeed);
        Run("wait 2.5");
        Assert.Equal(6, Rocket.shield);
        Assert.True(hole.activeSelf);
        Assert.Contains("Sounds/blackholeHit", Played);

        // A nearer second hole moves with the rocket and the first is removed; the shield is
        // expected to stay at 6 over the next second.
        Spawn("BlackHole2", 0.5f, 0).GetComponent<Rigidbody2D>().velocity = new Vector2(0, Rocket.currentSpeed);
        hole.SetActive(false);
        Run("wait 1");
        Assert.Equal(6, Rocket.shield);
    }

    [Fact]
    public void PickupsRefuelShieldAndCountForTheRun()
    {
        Load("Stage1", quiet: true);
        // From 25 used fuel, one pickup brings it to about 5 and the second to about 0, not below.
        Rocket.usedFuel = 25;
        GameObject fuel = Spawn("Fuel", 0, 0.3f);
        Run("wait 0.05");
        Assert.InRange(Rocket.usedFuel, 5f, 5.2f);
        Assert.False(fuel.activeSelf);
        Spawn("Fuel", 0, 0.3f);
        Run("wait 0.05");
        Assert.InRange(Rocket.usedFuel, 0f, 0.1f);

        // A shield pickup adds one, but none past the maximum.
        Rocket.shield = 1;
        Spawn("Shield", 0, 0.3f);
        Run("wait 0.05");
        Assert.Equal(2, Rocket.shield);
        Rocket.shield = Rocket.maxShield;
        Spawn("Shield", 0, 0.3f);
        Run("wait 0.05");
        Assert.Equal(Rocket.maxShield, Rocket.shield);

        Spawn("Coin", 0, 0.3f);
        Spawn("Diamond", 0.1f, 0.3f);
        Run("wait 0.05");
        Assert.Equal(1, GameControl.instance.collectedCoinsLevel);
        Assert.Equal(1, GameControl.instance.collectedDiamondsLevel);
        Assert.Contains("UI_top/CoinsText: \"1\"", Show());
        // Six pops: two fuel, two shield, one coin and one diamond.
        Assert.Equal(6, Played.Count(p => p.StartsWith("Sounds/bubblePop")));
        Assert.Equal(0, InPlay("Coin") + InPlay("Diamond") + InPlay("Fuel") + InPlay("Shield"));
    }

    [Fact]
    public void TheMagnetPullsCoinsInAndTheTrashPutsAwayWhatFallsBehind()
    {
        // Stage index 2 with magnet level 6 is expected to reach the coin at 2.5 across but not
        // the one at -4.5, so one coin is counted.
        PlayerPrefs.SetInt("CurrentStage", 2);
        PlayerPrefs.SetInt("MagnetLvl2", 6);
        Load("Stage3", quiet: true);
        Spawn("Coin", 2.5f, 1.8f);
        Spawn("Coin", -4.5f, 1.8f);
        Run("wait 1");
        Assert.Equal(1, GameControl.instance.collectedCoinsLevel);

        // A coin five units below the rocket is put away without being counted.
        GameObject behind = Spawn("Coin", 0, -5);
        Run("wait 0.5");
        Assert.False(behind.activeSelf);
        Assert.Equal(1, GameControl.instance.collectedCoinsLevel);

        // The background tile is expected to drift down to between -10 and -9 over 8 seconds, then
        // jump up to between 9 and 10 within one more.
        Transform tile = GameObject.Find("Background1").transform;
        Run("wait 8");
        Assert.InRange(tile.position.y, -10f, -9f);
        Run("wait 1");
        Assert.InRange(tile.position.y, 9f, 10f);
    }
}

/*
 * Checks what a run pays out and what the save keeps: the game-over menu's credits, multiplier and
 * double-up, how saved upgrade levels shape the rocket and spawners, the store and leaderboard
 * calls, and saved values after an engine reset. EndRun sets the run's coin and diamond counts and
 * empties the fuel so the run ends. It then waits two seconds for the game-over menu to credit the
 * run. Most tests seed PlayerPrefs before loading a scene; the list-pool test needs no scene.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

public class ProgressTests : GameTest
{
    void EndRun(int coins, int diamonds)
    {
        GameControl.instance.collectedCoinsLevel = coins;
        GameControl.instance.collectedDiamondsLevel = diamonds;
        Rocket.usedFuel = Rocket.maxFuel;
        Run("wait 2");
    }

    [Fact]
    public void TheGameOverMenuCreditsTheRunCountsItUpAndDoublesUp()
    {
        Load("Stage1", quiet: true);
        // A second of flight gives a nonzero height, and with no saved best it counts as a new
        // best.
        Run("wait 1");
        EndRun(10, 2);
        int height = GameControl.instance.formattedHeight;
        Assert.Equal(10, SaveManager.instance.GetCoins());
        Assert.Equal(2, SaveManager.instance.GetDiamonds());
        Assert.Equal(10, SaveManager.instance.GetTotalCoins());
        string screen = Show();
        Assert.Contains("Box/HeightText: \"" + height + "m\"", screen);
        Assert.Contains("Box/NewBest: \"NEW BEST\"", screen);
        Assert.DoesNotContain("BestHeightText", screen);
        Assert.Contains("Box/MultiplierText: \"1.0x\"", screen);
        Assert.Contains("Box/CoinsText: \"10\"", screen);
        Assert.Contains("Box/DiamondsText: \"2\"", screen);
        Assert.Contains("Box/TotalText: \"10\"", screen);
        Assert.DoesNotContain("Crate", screen);
        Assert.DoesNotContain("UpgradeAvailable", screen);

        // Doubling up is expected to turn the credited 10 coins into 20 in both balances, show
        // 2.0x and leave the button not interactable.
        Run("click DoubleUpButton", "wait 1.5");
        screen = Show();
        Assert.Equal(20, SaveManager.instance.GetCoins());
        Assert.Equal(20, SaveManager.instance.GetTotalCoins());
        Assert.Contains("Box/MultiplierText: \"2.0x\"", screen);
        Assert.Contains("Box/TotalText: \"20\"", screen);
        Assert.Contains("DoubleUpButton: button (not interactable)", screen);
    }

    [Fact]
    public void TheMultiplierGrowsWithHeightAndCoinPowerAndTheMenuTellsWhatIsAffordable()
    {
        // Coin lab level 5 and a height near 5,000 are expected to give 2.2x, so 10 coins become
        // 22. The saved best of 99,999 is kept. With 20 diamonds and crate 0 collected, the menu
        // is expected to show the crate and upgrade hints.
        PlayerPrefs.SetInt("CoinLabLvl", 5);
        PlayerPrefs.SetInt("DistanceBestStage0", 99999);
        PlayerPrefs.SetInt("Diamonds", 20);
        PlayerPrefs.SetInt("CrateCollected0", 1);
        Load("Stage1", quiet: true);
        Rocket.transform.position = new Vector3(0, 5000 / 7f - 2);
        Run("wait 0.1");
        EndRun(10, 0);
        Assert.Equal(22, SaveManager.instance.GetCoins());
        string screen = Show();
        Assert.Contains("Box/MultiplierText: \"2.2x\"", screen);
        Assert.Contains("Box/BestHeightText: \"Best 99,999m\"", screen);
        Assert.DoesNotContain("NewBest", screen);
        Assert.Contains("GameOverMenu/Crate", screen);
        Assert.Contains("GameOverMenu/Garage: animator Crate", screen);
        Assert.Contains("GameOverMenu/UpgradeAvailable", screen);
        Assert.Equal(99999, SaveManager.instance.GetDistanceBestStage(0));
    }

    [Fact]
    public void SavedLevelsSetTheRocketTheSpawnersAndThePickups()
    {
        // Per-stage levels carry the stage index as a suffix and lab levels have none; EngineLvl2
        // belongs to stage index 2 and only shows once Stage3 loads.
        foreach (var (key, level) in new[] { ("EngineLvl0", 2), ("FuelLvl0", 1), ("MagnetLvl0", 3), ("ShieldLvl0", 2), ("ControlsLvl0", 4),
            ("FuelLabLvl", 10), ("FuelRadarLabLvl", 10), ("ShieldRadarLabLvl", 10), ("EngineLvl2", 6) })
            PlayerPrefs.SetInt(key, level);
        Load("Stage1");
        // These exact values follow from the seeded levels, so changing any upgrade table changes
        // what this test expects.
        Assert.Equal(new[] { 5.8f, 4.5f, 0.1f, 40f }, new[] { Rocket.maxSpeed, Rocket.minSpeed, Rocket.acceleration, Rocket.maxFuel });
        Assert.Equal(2.8f, Rocket.coinMagnet.GetComponent<CircleCollider2D>().radius);
        Assert.Equal(28f, Rocket.magnetForce);
        Assert.Equal(5, Rocket.shield);
        Assert.Equal(BarType.Cells5, GameControl.instance.shieldBar.barType);
        // Controls level 4 is expected to set both turning rates to 9 and the turning speed to
        // 3.8.
        Assert.Equal(new[] { 9f, 9f, 3.8f }, new[] { Rocket.accelerationTurning, Rocket.decelerationTurning, Rocket.maxTurningSpeed });
        Assert.Equal(0.5f, UnityEngine.Object.FindObjectOfType<FuelSpawner>().spawningTime);
        Assert.Equal(10.5f, UnityEngine.Object.FindObjectOfType<ShieldSpawner>().spawningTime);
        // With fuel lab level 10, a fuel pickup is expected to carry value 30.
        GameObject fuel = Spawn("Fuel", 0, 5);
        Run("wait 0.05");
        Assert.Equal(30, fuel.GetComponent<GameResource>().value);

        // The engine cost is read for the saved level; at lab level 10, reading the fuel power
        // cost is expected to throw IndexOutOfRangeException.
        Assert.Equal(980, Upgrade.EngineUpgrade.engineUpgradeCost);
        Assert.Throws<IndexOutOfRangeException>(() => LabUpgrade.FuelPowerLabUpgrade.fuelPowerUpgradeCost);
        // With nothing affordable, ending the run shows no upgrade hint.
        Rocket.usedFuel = Rocket.maxFuel;
        Run("wait 0.1");
        Assert.DoesNotContain("UpgradeAvailable", Show());

        // Loading Stage3 applies EngineLvl2, giving max speed 8.9, while max fuel is expected to
        // stay 40.
        PlayerPrefs.SetInt("CurrentStage", 2);
        Load("Stage3");
        Assert.Equal(8.9f, Rocket.maxSpeed);
        Assert.Equal(40f, Rocket.maxFuel);
    }

    /// <summary>
    /// Builds a consumable product with only an id, which is all ProcessPurchase needs here.
    /// </summary>
    static Product Product(string id) { return new Product(new ProductDefinition(id, ProductType.Consumable)); }

    [Fact]
    public void TheStoreRefusesPaymentAndCreditsAProcessedPurchase()
    {
        Load("Garage");
        // With no working store, buy clicks are logged as failed and credit nothing.
        Run("click BuyGems1", "click BuyCoins5");
        Assert.Contains("OnPurchaseFailed: FAIL. Product: '101'", log.ToString());
        Assert.Contains("OnPurchaseFailed: FAIL. Product: '205'", log.ToString());
        Assert.Equal(0, SaveManager.instance.GetDiamonds());

        var store = UnityEngine.Object.FindObjectOfType<IAPPurchaser>();
        // Product 101 is expected to add 50 diamonds and 205 to add 1,500,000 coins, each also
        // counted in the totals; an unknown id is only logged.
        Assert.Equal(PurchaseProcessingResult.Complete, store.ProcessPurchase(new PurchaseEventArgs(Product("101"))));
        store.ProcessPurchase(new PurchaseEventArgs(Product("205")));
        store.ProcessPurchase(new PurchaseEventArgs(Product("999")));
        Assert.Equal(50, SaveManager.instance.GetDiamonds());
        Assert.Equal(50, SaveManager.instance.GetTotalDiamonds());
        Assert.Equal(1500000, SaveManager.instance.GetCoins());
        Assert.Equal(1500000, SaveManager.instance.GetTotalCoins());
        Assert.Contains("Unrecognized product: '999'", log.ToString());
    }

    [Fact]
    public void LeaderboardsSignInReportAndShowTheScores()
    {
        Load("Garage");
        Assert.Contains("Authenticated", log.ToString());
        // Stage index 2 reports to the third stage's leaderboard id.
        LeaderboardsManager.instance.SetBestHeightLeaderboard(2, 1234);
        Assert.Contains("Reported score successfully", log.ToString());
        Run("click LeaderboardButton");
        Assert.Contains("LEADERBOARD_ID_STAGE3: 1234", log.ToString());
    }

    [Fact]
    public void ProgressSurvivesARestart()
    {
        // The intro, stage, coins, best distance, swipe flag and a shield level are saved, and
        // PlayerPrefs.Save writes them to this test's prefs file before the reset.
        Load("Garage");
        Run("click IntroButton", "drag 800 300");
        SaveManager save = SaveManager.instance;
        save.SetCoins(7);
        save.SetDistanceBestStage(1, 300);
        save.setSwipeOn(false);
        PlayerPrefs.SetInt("ShieldLvl1", 3);
        PlayerPrefs.Save();

        // After the reset, only saved values come back, and stage 0 values stay at their defaults.
        EngineHost.Reset();
        Load("Garage");
        save = SaveManager.instance;
        Assert.Equal(7, save.GetCoins());
        Assert.Equal(1, save.GetCurrentStage());
        Assert.True(save.GetIntroSeen(0));
        Assert.False(save.getSwipeOn());
        Assert.Equal(300, save.GetDistanceBestStage(1));
        Assert.Equal(0, save.GetDistanceBestStage(0));
        Assert.Equal(3, save.GetShieldLvl(1));
        Assert.Equal(0, save.GetShieldLvl(0));
        Assert.Contains("Canvas/Background: image Sprites/Backgrounds/stage2", Show());
    }

    [Fact]
    public void AFreshSaveHasTheFirstStageUnlockedAndSwipingOn()
    {
        Load("Garage");
        SaveManager save = SaveManager.instance;
        Assert.True(save.GetStageUnlocked(0));
        Assert.False(save.GetStageUnlocked(1));
        Assert.True(save.getSwipeOn());
        // Summing four values checks that all of them are zero in one assertion.
        Assert.Equal(0, save.GetCurrentStage() + save.GetCoins() + save.GetEngineLvl(0) + save.GetCoinLabLvl());
        Assert.False(save.GetCrateCollected(0));
    }

    [Fact]
    public void AReleasedListComesBackClearedForReuse()
    {
        // A released list comes back from the next Get emptied; a further Get while it is out
        // returns a different list.
        List<int> list = ListPool<int>.Get();
        list.Add(3);
        ListPool<int>.Release(list);
        List<int> again = ListPool<int>.Get();
        Assert.Same(list, again);
        Assert.Empty(again);
        Assert.NotSame(again, ListPool<int>.Get());
    }
}

/*
 * Runs once when the game-over screen starts: it works out a coin multiplier from the run's height
 * and the coin-power lab upgrade, adds the run's coins (multiplied) and diamonds to the saved
 * balances and lifetime totals, then fills the result labels. Height, best height, coins, diamonds
 * and total count up through the shared Counter coroutine. The multiplier and total are kept in
 * fields so DoubleUp can credit the reward again and redraw both labels. The balances are saved
 * before the upgrade check, so the indicator reflects coins and diamonds that include this run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class GameOverMenu : MonoBehaviour
{
    public TextMeshProUGUI heightText;
    public TextMeshProUGUI bestHeightText;
    public TextMeshProUGUI multiplierText;
    public GameObject newBest;
    public TextMeshProUGUI coinsText;
    public TextMeshProUGUI diamondsText;
    public TextMeshProUGUI totalText;

    public GameObject crate;
    public GameObject upgradeAvailableIndicator;

    public Button doubleUpButton;
    public Animator boyAnimator;

   
    /// <summary>
    /// Holds one decimal place after Start truncates it; doubled by DoubleUp.
    /// </summary>
    float multiplier;
    /// <summary>
    /// Coins earned this run after the multiplier, shown by CalculateTotal.
    /// </summary>
    int total;

    void Start()
    {
        // Scaled by 10, floored, then divided by 10, which truncates to one decimal; e.g. height
        // 3700 with coin power 1 gives 1.37 × 10 = 13.7, floored to 13, so the multiplier is 1.3.
        multiplier = (1.0f + GameControl.instance.formattedHeight / 10000.0f) * LabUpgrade.CoinPowerLabUpgrade.currentCoinPowerUpgrade * 10.0f;
        multiplier = Mathf.Floor(multiplier) / 10.0f;

        // The reward is floored to whole coins; 57 coins at 1.3x gives 74.1, so 74 coins are
        // added.
        SaveManager.instance.SetCoins(Mathf.FloorToInt(GameControl.instance.collectedCoinsLevel * multiplier) + SaveManager.instance.GetCoins());
        // Diamonds are added as collected, with no multiplier.
        SaveManager.instance.SetDiamonds(GameControl.instance.collectedDiamondsLevel + SaveManager.instance.GetDiamonds());

        total = Mathf.FloorToInt(GameControl.instance.collectedCoinsLevel * multiplier);

        SaveManager.instance.SetTotalCoins(Mathf.FloorToInt(GameControl.instance.collectedCoinsLevel * multiplier) + SaveManager.instance.GetTotalCoins());   
        SaveManager.instance.SetTotalDiamonds(GameControl.instance.collectedDiamondsLevel + SaveManager.instance.GetTotalDiamonds());

        Debug.Log("GameOverMenu enabled.");
        
        // RemoveAllListeners drops only listeners added from script, so the button gets exactly
        // one ad call from here; listeners set in the Inspector remain.
        doubleUpButton.onClick.RemoveAllListeners();
        doubleUpButton.onClick.AddListener(() => { AdManager.instance.ShowAd(AdType.DoubleUp); });

        // The button is only ever switched on here; when no ad is loaded it keeps the state it
        // already had.
        if(AdManager.instance.adLoaded)
        {
            doubleUpButton.interactable = true;
        }

        CalculateHeight();
        CheckBestHeight();
        CalculateBestHeight();
        CalculateMultiplier();
        CalculateCoinsAndDiamonds();
        CalculateTotal();
        CheckIfCrateCollected();
        CheckIfUpgradeAvailable();
    }

    /// <summary>
    /// Credits the floored reward a second time to both balances, then doubles the shown total and
    /// multiplier and disables the button, so each use of the button adds the reward once more.
    /// </summary>
    public void DoubleUp()
    {
        SaveManager.instance.SetCoins(Mathf.FloorToInt(GameControl.instance.collectedCoinsLevel * multiplier) + SaveManager.instance.GetCoins());
        SaveManager.instance.SetTotalCoins(Mathf.FloorToInt(GameControl.instance.collectedCoinsLevel * multiplier) + SaveManager.instance.GetTotalCoins());
        
        total *= 2;
        multiplier *= 2;
        CalculateMultiplier();
        CalculateTotal();

        doubleUpButton.interactable = false;
    }


    public void CalculateHeight()
    {
        StartCoroutine(Counter(25, GameControl.instance.formattedHeight, (returnedScore) =>
        {
            heightText.SetText(returnedScore.ToString("n0") + "m");
            heightText.ForceMeshUpdate();
        }));
    }
    public void CheckBestHeight()
    {
        // GameControl has already saved this run's height as the best if it beat it, so reaching
        // the saved best is a new best.
        if (GameControl.instance.formattedHeight >= SaveManager.instance.GetDistanceBestStage(SaveManager.instance.GetCurrentStage()))
        {
            newBest.SetActive(true);
            bestHeightText.gameObject.SetActive(false);
        } else
        {
            newBest.SetActive(false);
            bestHeightText.gameObject.SetActive(true);
        }
    }
    public void CalculateBestHeight()
    {
        StartCoroutine(Counter(25, SaveManager.instance.GetDistanceBestStage(SaveManager.instance.GetCurrentStage()), (returnedScore) =>
        {
            bestHeightText.SetText("Best " + returnedScore.ToString("n0") + "m");
            bestHeightText.ForceMeshUpdate();
        }));
    }
    public void CalculateMultiplier()
    {
        multiplierText.SetText(multiplier.ToString("F1") + "x");
    }
    public void CalculateCoinsAndDiamonds()
    {
        StartCoroutine(Counter(20, GameControl.instance.collectedCoinsLevel, (returnedScore) =>
        {
            coinsText.SetText(returnedScore.ToString());
            coinsText.ForceMeshUpdate();
        }));
        StartCoroutine(Counter(20, GameControl.instance.collectedDiamondsLevel, (returnedScore) =>
        {
            diamondsText.SetText(returnedScore.ToString());
            diamondsText.ForceMeshUpdate();
        }));
    }
    public void CalculateTotal()
    {
        StartCoroutine(Counter(20, total, (returnedScore) =>
        {
            totalText.SetText(returnedScore.ToString());
            totalText.ForceMeshUpdate();
        }));
    }


    /// <summary>
    /// The crate check uses GameControl's stage, cast to int, as the save index; a child named
    /// "Garage" with an Animator must exist, or Find returns null and the call throws.
    /// </summary>
    public void CheckIfCrateCollected()
    {
        if (SaveManager.instance.GetCrateCollected((int)GameControl.instance.currentStage))
        {
            crate.SetActive(true);

            Animator garageAnimator = transform.Find("Garage").GetComponent<Animator>();
            garageAnimator.SetTrigger("Crate");
        } else
        {
            crate.SetActive(false);
        }
    }

    /// <summary>
    /// Lights the indicator if coins cover any of the five upgrade costs, diamonds cover any of the
    /// five lab costs, or a crate is saved for the current stage; any exception is logged and the
    /// indicator is left as it was.
    /// </summary>
    public void CheckIfUpgradeAvailable()
    {
        try
        {
            if (Upgrade.ControlsUpgrade.controlsUpgradeCost <= SaveManager.instance.GetCoins() ||
                    Upgrade.EngineUpgrade.engineUpgradeCost <= SaveManager.instance.GetCoins() ||
                    Upgrade.FuelUpgrade.fuelUpgradeCost <= SaveManager.instance.GetCoins() ||
                    Upgrade.MagnetUpgrade.magnetUpgradeCost <= SaveManager.instance.GetCoins() ||
                    Upgrade.ShieldUpgrade.shieldUpgradeCost <= SaveManager.instance.GetCoins() ||
                    LabUpgrade.CoinPowerLabUpgrade.coinPowerUpgradeCost <= SaveManager.instance.GetDiamonds() ||
                    LabUpgrade.CrateRadarLabUpgrade.crateUpgradeCost <= SaveManager.instance.GetDiamonds() ||
                    LabUpgrade.FuelPowerLabUpgrade.fuelPowerUpgradeCost <= SaveManager.instance.GetDiamonds() ||
                    LabUpgrade.FuelRadarLabUpgrade.fuelUpgradeCost <= SaveManager.instance.GetDiamonds() ||
                    LabUpgrade.ShieldRadarLabUpgrade.shieldUpgradeCost <= SaveManager.instance.GetDiamonds() ||
                    SaveManager.instance.GetCrateCollected(SaveManager.instance.GetCurrentStage()))
            {
                upgradeAvailableIndicator.SetActive(true);
            } else
            {
                upgradeAvailableIndicator.SetActive(false);
            }
        }
        catch (Exception e)
        {
            Debug.Log(e.Message);
        }

    }

    /// <summary>
    /// Calls back with rising values up to count, in steps of count / stepDiv (at least 1), waiting
    /// 1 / count seconds of real time between calls, so timeScale has no effect. With count 537 and
    /// stepDiv 25, step is 21: the values run 21, 42 … 525, then 546 is clamped to 537, reported,
    /// and the loop ends. With count 0 or below, the loop never runs and no callback happens.
    /// </summary>
    public IEnumerator Counter(int stepDiv, int count, System.Action<int> callback)
    {
        int score = 0;
        int step = count / stepDiv;

        if (step < 1) { step = 1; }

        while (score < count)
        {
            score += step;

            if (score > count)
            {
                score = count;

                callback(score);
                break;
            }

            callback(score);
            yield return new WaitForSecondsRealtime(1f / count);
        }
    }
}

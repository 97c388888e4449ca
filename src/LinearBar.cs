/*
 * Fills a bar image to a 0–1 amount and swaps its sprites by fill level and stage.
 * ExecuteInEditMode makes it redraw in the editor as well. lastAmount limits sprite loads to
 * frames where amount has changed.
 */
using UnityEngine;
using UnityEngine.UI;

[ExecuteInEditMode]
public class LinearBar : MonoBehaviour
{

    public Image barEmpty;
    public Image barFull;

    public StageType stageType;

    [Range(0f, 1f)]
    public float amount = 1;
    private float lastAmount = 1;

    void Start()
    {
       lastAmount = amount;

        barFull.fillAmount = amount;

        setupBarSprites();
    }

    void Update()
    {
        if(amount != lastAmount)
        {
            setupBarSprites();
            barFull.fillAmount = amount;
            lastAmount = amount;
        }
    }

    /// <summary>
    /// Any stage type other than these three leaves both sprites unchanged.
    /// </summary>
    private void setupBarSprites()
    {
        if (stageType == StageType.Stage1)
        {
            // Paths are relative to a Resources folder; Resources.Load returns null for a missing
            // asset, which leaves the image with no sprite.
            barEmpty.sprite = Resources.Load<Sprite>("Sprites/Bars/fuel-bar-stage1-empty");
            // Amounts of 0.5 and up use green, 0.25 up to 0.5 use yellow, and below 0.25 use red;
            // e.g. 0.3 picks yellow.
            if (amount >= 0.5f)
            {
                barFull.sprite = Resources.Load<Sprite>("Sprites/Bars/fuel-green-stage1-full");
            }
            else if (amount < 0.5f && amount >= 0.25f)
            {
                barFull.sprite = Resources.Load<Sprite>("Sprites/Bars/fuel-yellow-stage1-full");
            }
            else
            {
                barFull.sprite = Resources.Load<Sprite>("Sprites/Bars/fuel-red-stage1-full");
            }
        } else if (stageType == StageType.Stage2)
        {
            barEmpty.sprite = Resources.Load<Sprite>("Sprites/Bars/stage2-fuelempty");
            if (amount >= 0.5f)
            {
                barFull.sprite = Resources.Load<Sprite>("Sprites/Bars/stage2-fuelgreen");
            }
            else if (amount < 0.5f && amount >= 0.25f)
            {
                barFull.sprite = Resources.Load<Sprite>("Sprites/Bars/stage2-fuelyellow");
            }
            else
            {
                barFull.sprite = Resources.Load<Sprite>("Sprites/Bars/stage2-fuelred");
            }
        }
        else if (stageType == StageType.Stage3)
        {
            barEmpty.sprite = Resources.Load<Sprite>("Sprites/Bars/stage3-fuelempty");
            if (amount >= 0.5f)
            {
                barFull.sprite = Resources.Load<Sprite>("Sprites/Bars/stage3-fuelgreen");
            }
            else if (amount < 0.5f && amount >= 0.25f)
            {
                barFull.sprite = Resources.Load<Sprite>("Sprites/Bars/stage3-fuelyellow");
            }
            else
            {
                barFull.sprite = Resources.Load<Sprite>("Sprites/Bars/stage3-fuelred");
            }
        }
    }
}

/*
 * Shows the rocket's speed as two mirrored fill bars, filling the left one from its right edge and
 * the right one normally. The fill amount is the speed's position between minSpeed and maxSpeed
 * plus 0.1.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpeedMeterStage3 : MonoBehaviour
{
    public Image barLeft;
    public Image barRight;

    [Range(0,1)]
    public float amount = 1.0f;
    float lastAmount = 1.0f;
    void Start()
    {
        // Example: min 0, max 10 and speed 5 give 0.5 + 0.1 = 0.6; at max speed the value is 1.1,
        // above the inspector's 0 to 1 range.
        amount =
            (GameControl.instance.rocket.currentSpeed - GameControl.instance.rocket.minSpeed) /
            (GameControl.instance.rocket.maxSpeed - GameControl.instance.rocket.minSpeed) + 0.1f;
        lastAmount = amount;

        // Если это левый индикатор, то начинаем из правого, и наоборот
        barLeft.fillAmount = amount;
        barLeft.fillOrigin = (int)Image.OriginHorizontal.Right;
        barRight.fillAmount = amount;

        setupBarSprites();
    }

    // Update is called once per frame
    void Update()
    {
        amount =
            (GameControl.instance.rocket.currentSpeed - GameControl.instance.rocket.minSpeed) /
            (GameControl.instance.rocket.maxSpeed - GameControl.instance.rocket.minSpeed) + 0.1f;

        // The bars are reassigned only when the new amount differs from lastAmount.
        if (amount != lastAmount)
        {
            barLeft.fillAmount = amount;
            barLeft.fillOrigin = (int)Image.OriginHorizontal.Right;
            barRight.fillAmount = amount;
        }
    }

    void setupBarSprites()
    {
        // Sprites are loaded by path from a Resources folder; a missing asset leaves the sprite
        // null.
        barLeft.sprite = Resources.Load<Sprite>("Sprites/Bars/active-left");
        barRight.sprite = Resources.Load<Sprite>("Sprites/Bars/active-right");
    }
}

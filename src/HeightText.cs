/*
 * Shows the current height each frame as a five-digit, zero-padded number, with negative heights
 * shown as zero.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class HeightText : MonoBehaviour
{

    public TextMeshProUGUI tmp;
    string text;
    string formatted;

    int height;

    void Update()
    {
        if (GameControl.instance.formattedHeight < 0)
        {
            height = 0;
        }
        else
        {
            height = GameControl.instance.formattedHeight;
        }

        // D5 pads to five digits, so 42 becomes "00042"; larger values show every digit.
        text = height.ToString("D5");
        tmp.SetText(text);

    }

}

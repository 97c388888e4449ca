/*
 * Shows the raw height each frame, padded to six digits.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class HeightText3 : MonoBehaviour
{

    public TextMeshProUGUI tmp;
    string text;
    string formatted;

    void Update()
    {
        // D6 pads to six digits, so 42 becomes "000042".
        text = GameControl.instance.formattedHeight.ToString("D6");
        tmp.SetText(text);
    }
}

/*
 * Shows the raw height each frame, padded to five digits.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class HeightText2 : MonoBehaviour
{

    public TextMeshProUGUI tmp;
    string text;
    string formatted;

    void Update()
    {
        // No clamp here, so -42 shows as "-00042".
        text = GameControl.instance.formattedHeight.ToString("D5");
        tmp.SetText(text);
    }
}

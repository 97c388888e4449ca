using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The shield bar: barFull shows amount out of the bar type's cells.
/// </summary>
public class Bar : MonoBehaviour
{
    public Image barEmpty;
    public Image barFull;

    public BarType barType;

    public float amount = 1;

    void Update()
    {
        barFull.fillAmount = amount / (int)barType;
    }
}

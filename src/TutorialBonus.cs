/*
 * Passes 150 to both the current and the total coin setters.
 */
using UnityEngine;

public class TutorialBonus : MonoBehaviour
{
    public void AddCoinsBonus()
    {
        SaveManager.instance.SetCoins(150);
        SaveManager.instance.SetTotalCoins(150);
    }
}

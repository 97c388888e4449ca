/*
 * Shows the spriteList entry for the saved current stage on this object's UI Image, refreshing it
 * when the stage changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class BackgroundSpriteChange : MonoBehaviour
{
    public Sprite[] spriteList;
    int currentStage;

    void Awake()
    {
        currentStage = SaveManager.instance.GetCurrentStage();
        GetComponent<Image>().sprite = spriteList[currentStage];
    }

    void Update()
    {
        // Polls every frame but swaps the sprite only when the stage differs from the cached one.
        if (SaveManager.instance.GetCurrentStage() != currentStage)
        {
            currentStage = SaveManager.instance.GetCurrentStage();
            GetComponent<Image>().sprite = spriteList[currentStage];
        }
    }
}

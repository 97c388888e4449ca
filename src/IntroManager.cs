/*
 * Shows the intro panel for the current stage the first time that stage is unlocked. Each frame it
 * compares the cached stage and unlock flag with SaveManager and rebuilds the panel when either
 * changes. Child objects are named "Intro" plus the stage index + 1, so stage 0 uses "Intro1".
 */
using UnityEngine;

public class IntroManager : MonoBehaviour
{


    int currentStage;
    bool currentStageUnlocked;


    void Start()
    {
        currentStage = SaveManager.instance.GetCurrentStage();
        currentStageUnlocked = SaveManager.instance.GetStageUnlocked(currentStage);

        SetupIntroScreen();

        if (SaveManager.instance.GetTutorialFinished())
        {
            // Once the tutorial is finished, the stage's intro Animator gets the "Tutorial"
            // trigger; the child must exist or Find returns null and this throws.
            Animator introAnimator = transform.Find("Intro" + (currentStage + 1)).GetComponent<Animator>();
            introAnimator.SetTrigger("Tutorial");
        }
    }

    void Update()
    {
        if (currentStage != SaveManager.instance.GetCurrentStage() || currentStageUnlocked != SaveManager.instance.GetStageUnlocked(currentStage))
        {
            currentStage = SaveManager.instance.GetCurrentStage();
            currentStageUnlocked = SaveManager.instance.GetStageUnlocked(currentStage);

            SetupIntroScreen();
        }
    }

    void SetupIntroScreen()
    {
        foreach (Transform stage in transform)
        {
            stage.gameObject.SetActive(false);
        }

        if (!SaveManager.instance.GetIntroSeen(currentStage) && SaveManager.instance.GetStageUnlocked(currentStage))
        {
            Debug.Log("Stage");
            transform.Find("Intro" + (currentStage + 1)).gameObject.SetActive(true);
            // Stage 0 is not marked seen here, so its intro keeps showing until UnlockFirstIntro
            // is called.
            if(currentStage != 0)
            {
                SaveManager.instance.SetIntroSeen(currentStage, true);
            }
        }
    }

    public void UnlockFirstIntro()
    {
        SaveManager.instance.SetIntroSeen(currentStage, true);
    }
}

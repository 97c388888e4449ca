/*
 * Forwards a UI call to the scene controller to load the tutorial.
 */
using UnityEngine;

public class TutorialGameScript : MonoBehaviour
{
    [SerializeField]
    public SceneController sceneController;

    public void LoadTutorial()
    {
        sceneController.LoadTutorial();
    }
}

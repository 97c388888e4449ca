/*
 * Starts the game through the scene controller, then turns swipe handling back on, which also
 * saves that flag.
 */
using UnityEngine;

public class StartGameScript : MonoBehaviour
{
    [SerializeField]
    public SceneController sceneController;
    [SerializeField]
    public SwipeDetector swipeDetector;

    public void StartGame()
    {
        sceneController.StartGame();
        swipeDetector.OnTop(true);
    }
}

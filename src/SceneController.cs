using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Loads the game's scenes. Each puts time back to normal speed, which a game over leaves stopped.
/// </summary>
public class SceneController : MonoBehaviour
{
    public void StartGame()
    {
        Time.timeScale = 1;
        SceneManager.LoadScene("Stage" + (SaveManager.instance.GetCurrentStage() + 1));
    }

    public void LoadGarage()
    {
        Time.timeScale = 1;
        SceneManager.LoadScene("Garage");
    }

    public void LoadTutorial()
    {
        Time.timeScale = 1;
        SceneManager.LoadScene("Tutorial");
    }
}

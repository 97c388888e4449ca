/*
 * Passes LoadGarage straight through to the assigned scene controller.
 */
using UnityEngine;

public class GarageGameScript : MonoBehaviour
{

    public SceneController sceneController;


    public void LoadGarage()
    {
        sceneController.LoadGarage();
    }
}

/*
 * Lights at most one of the speed images each frame, choosing the index by rounding the rocket's
 * speed into bands one fifth of the speed range wide.
 */
using UnityEngine;

public class SpeedMeterStage2 : MonoBehaviour
{
    public GameObject[] images;
    float step;
    float stepCount;

    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        step =
            GameControl.instance.rocket.maxSpeed -
            GameControl.instance.rocket.minSpeed;
        step /= 5.0f;

        // Adding half a step rounds to the nearest band: min 0, max 10 gives step 2, and speed 5
        // gives (5 + 1) / 2 = 3, so image 3 shows; at max speed the index is 5.
        stepCount =
            GameControl.instance.rocket.currentSpeed -
            GameControl.instance.rocket.minSpeed +
            step / 2.0f;
        stepCount /= step;

        for (int i = 0; i < images.Length; i++)
        {
            if (i == (int)stepCount)
                images[i].SetActive(true);
            else
                images[i].SetActive(false);
        }
    }
}

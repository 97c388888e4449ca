/*
 * Turns two gauge images each frame to match the rocket's current speed across a 180-degree sweep.
 */
using UnityEngine;
using UnityEngine.UI;

public class GaugeScript : MonoBehaviour
{
    public Image frontImage;
    public Image backgroundImage;

    private Quaternion targetRotation;
    private float gaugeStep;
    private int gaugeRotationSize = 180;

    
   void Start()
    {
        // Degrees per unit of speed, computed once, so later changes to the speed limits are not
        // picked up; maxSpeed must differ from minSpeed.
        gaugeStep = gaugeRotationSize / (GameControl.instance.rocket.maxSpeed - GameControl.instance.rocket.minSpeed);
    }

    // Update is called once per frame
    void Update()
    {
        // minSpeed maps to 90 degrees and maxSpeed to -90; with min 10 and max 30, the step is 9,
        // so speed 20 gives 90 - 90 = 0.
        targetRotation = Quaternion.Euler(0, 0, gaugeRotationSize / 2 - gaugeStep * (GameControl.instance.rocket.currentSpeed - GameControl.instance.rocket.minSpeed));
        frontImage.transform.rotation = targetRotation;
        backgroundImage.transform.rotation = targetRotation;
    }

}

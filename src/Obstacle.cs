/*
 * A trigger obstacle that damages the player rocket. Ordinary obstacles hit once when an object
 * tagged Player enters, deactivate themselves and fire ItemDestroyed. A black hole instead flags
 * the player as inside while it stays in the trigger, and Update hits once per second until the
 * player leaves. Each hit lowers the rocket's shield by value, sets it breaking, shakes the
 * camera, triggers haptics and plays a sound for the class.
 */
using UnityEngine;
using UnityEngine.Events;

public enum ObstacleClass {balloon, lantern, drone, kite, hotairballoon, zeppelin, aeroplane, helicopter, meteorit, satelit, ufo, blackhole};

public class Obstacle : MonoBehaviour {
    public ObstacleClass classType;
    public int value = 1;
    public iOSHapticFeedback.iOSFeedbackType hapticType = iOSHapticFeedback.iOSFeedbackType.ImpactMedium;

    public UnityEvent ItemDestroyed;
    public UnityEvent ItemRespawned;

    //object for blackhole collision
    float timer;
    /// <summary>
    /// timer counts down to the next black hole hit; it starts at 0, so the first hit lands on the
    /// first frame inside.
    /// </summary>
    bool isInBlackHole = false;

    void OnTriggerEnter2D (Collider2D other) {
        if (classType == ObstacleClass.blackhole)
        {
            // The player only counts as inside if its position is more than 1 unit from the centre
            // at the moment it enters the trigger.
            if (Vector2.Distance(other.transform.position, transform.position) > 1 && other.CompareTag("Player"))
            {
                isInBlackHole = true;
            }
        } else {
            if (other.CompareTag("Player"))
            {
                Hit();
                ItemDestroyed.Invoke();
            }
        }
    }

    void OnTriggerExit2D (Collider2D other) {
        if (other.CompareTag("Player"))
        {
            // Runs for every class, but the flag is only read for a black hole.
            isInBlackHole = false;       
        }   
    }
    
    void Update()
    {
        if (classType == ObstacleClass.blackhole)
        {
            if (timer > 0)
                timer -= Time.deltaTime;
            if (timer <= 0 && isInBlackHole)
            {
                Hit();
                // After a hit the next one waits a full second; leaving and re-entering does not
                // reset the timer.
                timer = 1;
            }
        }
    }

    void Hit()
    {
        // Any obstacle but a black hole leaves play on a hit; a black hole stays and keeps hitting
        // while the rocket is inside it. It requires a PolygonCollider2D on it.
        if (classType != ObstacleClass.blackhole)
        {
            GetComponent<PolygonCollider2D>().gameObject.SetActive(false);
        }
        GameControl.instance.rocket.TakeDamage(value);
        // Breaking makes Rocket's movement step slow the rocket down to minSpeed.
        GameControl.instance.rocket.RocketBreaking(true);
        EZCameraShake.CameraShaker.Instance.ShakeOnce(1.5f, 5f, .1f, 0.8f);
        iOSHapticFeedback.Instance.Trigger(hapticType);
        // Each class plays its own clip, named after the class plus Hit.
        if (classType == ObstacleClass.balloon)
        {
            FindObjectOfType<AudioManager>().Play("balloonHit");
        }
        else if (classType == ObstacleClass.lantern)
        {
            FindObjectOfType<AudioManager>().Play("lanternHit");
        }
        else if (classType == ObstacleClass.drone)
        {
            FindObjectOfType<AudioManager>().Play("droneHit");
        }
        else if (classType == ObstacleClass.kite)
        {
            FindObjectOfType<AudioManager>().Play("kiteHit");
        }
        else if (classType == ObstacleClass.hotairballoon)
        {
            FindObjectOfType<AudioManager>().Play("hotairballoonHit");
        }
        else if (classType == ObstacleClass.zeppelin)
        {
            FindObjectOfType<AudioManager>().Play("zeppelinHit");
        }
        else if (classType == ObstacleClass.aeroplane)
        {
            FindObjectOfType<AudioManager>().Play("aeroplaneHit");
        }
        else if (classType == ObstacleClass.helicopter)
        {
            FindObjectOfType<AudioManager>().Play("helicopterHit");
        }
        else if (classType == ObstacleClass.meteorit)
        {
            FindObjectOfType<AudioManager>().Play("meteoritHit");
        }
        else if (classType == ObstacleClass.satelit)
        {
            FindObjectOfType<AudioManager>().Play("satelitHit");
        }
        else if (classType == ObstacleClass.ufo)
        {
            FindObjectOfType<AudioManager>().Play("ufoHit");
        }
        else if (classType == ObstacleClass.blackhole)
        {
            FindObjectOfType<AudioManager>().Play("blackholeHit");
        }
    }
}

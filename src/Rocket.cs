/*
 * Drives the player rocket. Awake copies upgrade values into the tuning fields, and Start gives
 * the body an upward velocity and sizes the coin magnet. Update pulls tracked collectibles,
 * derives height and engine pitch, and toggles engine audio on game state changes. RocketTurning
 * is the movement step: it ramps forward and sideways speed and writes both into the Rigidbody2D
 * velocity, while obstacles set breaking and call TakeDamage.
 */
using System.Collections.Generic;
using UnityEngine;

public class Rocket : MonoBehaviour
{
	public float currentSpeed = 1f;
    public float maxSpeed = 2f;
    public float minSpeed = 0.2f;
    public float acceleration = 2f;
    /// <summary>
    /// Not taken from upgrades in Awake, unlike acceleration; used as the slowdown per second while
    /// breaking.
    /// </summary>
    private float deceleration = 2f;
    public float breakingDec = 2f;
    public int height;
    public float heightUnformatted;
    public float maxTurningSpeed = 3f;
    public float accelerationTurning = 2f;
    public float decelerationTurning = 2f;
    public bool accelerating;
    public bool breaking;
    public bool turning;
    public bool outOfBounds;
    private float tmpTurningSpeed;
    public float currentTurningSpeed;
    /// <summary>
    /// Soft sideways limit for the current call, maxTurningSpeed scaled by turningStrength; above
    /// it speed is pushed back one deceleration step per call, while maxTurningSpeed stays the hard
    /// clamp.
    /// </summary>
    private float tmpMaxTurningSpeed;
    public int shield = 3;
    public int maxShield = 3;
    public float magnetRadius = 5f;
    public float magnetForce = 10f;
    public GameObject coinMagnet;
    public List<GameObject> objectsInMagneticField;
    public float maxFuel = 20f;
    public float usedFuel = 0;
    public float fuelUsageCoeficientAccelerating = 1.5f;
    public float fuelUsageCoeficientBreaking = 1.5f;
    public float currentFuelCoeficient = 1f;
    public float leftBorder = -2.5f;
    public float rightBorder = 2.5f;
    public float lerpStep = 0.1f;
    Rigidbody2D rb;

    GameControl.GameState gameState;

    private void Awake()
    {
        maxSpeed = Upgrade.EngineUpgrade.currentMaxSpeedUpgrade;
        minSpeed = Upgrade.EngineUpgrade.currentMinSpeedUpgrade;
        acceleration = Upgrade.EngineUpgrade.currentAccelerationUpgrade;
        maxFuel = Upgrade.FuelUpgrade.currentFuelUpgrade;
        magnetRadius = Upgrade.MagnetUpgrade.currentMagnetRadiusUpgrade;
        magnetForce = Upgrade.MagnetUpgrade.currentMagnetForceUpgrade;
        shield = Upgrade.ShieldUpgrade.currentShieldUpgrade;
        maxShield = Upgrade.ShieldUpgrade.currentShieldUpgrade;
        accelerationTurning= Upgrade.ControlsUpgrade.currentAccelerationUpgrade;
        decelerationTurning = Upgrade.ControlsUpgrade.currentDecelerationUpgrade;
        maxTurningSpeed = Upgrade.ControlsUpgrade.currentMaxSpeedUpgrade;
        currentSpeed = minSpeed;
    }

    void Start()
    {
        rb = GetComponent<Rigidbody2D> ();
        // Moves straight up at minSpeed from the first frame, before any RocketTurning call sets
        // the velocity.
        rb.velocity = new Vector2(0, minSpeed);
        SetupMagnet();

        gameState = GameControl.instance.currentState;
    }

    void Update()
    {
        ApplyMagnetForce();
        // Height is the y position offset by 2, rounded: y = 3.4 gives 5.4 and a height of 5.
        height = Mathf.RoundToInt(transform.position.y + 2f);
        heightUnformatted = transform.position.y + 2f;
        // Pitch is 0.9 at minSpeed and rises by 1 for each 2.2 units of speed above it, so
        // minSpeed + 2.2 gives 1.9.
        GetComponent<AudioSource>().pitch = (currentSpeed - minSpeed) / 2.2f + 0.9f;

        if (GameControl.instance.currentState != gameState)
        {
            gameState = GameControl.instance.currentState;
                // Audio is touched only when the state changes; states other than paused, over and
                // started leave it as it is.
                if (gameState == GameControl.GameState.paused || gameState == GameControl.GameState.over)
            {
                GetComponent<AudioSource>().Stop();
            } else if (gameState == GameControl.GameState.started)
            {
                GetComponent<AudioSource>().Play();
            }
        }
    }

    private void SetupMagnet()
    {
        Debug.Log("Magnet radius: " + magnetRadius);
        Debug.Log("Magnet force: " + magnetForce);
        // Sizes the magnet trigger to the same radius ApplyMagnetForce uses for its falloff.
        coinMagnet.GetComponent<CircleCollider2D>().radius = magnetRadius;

        objectsInMagneticField = new List<GameObject>();
    }

    private void ApplyMagnetForce()
    {
        foreach (GameObject obj in objectsInMagneticField)
        {
            Vector2 direction = transform.position - obj.transform.position;
            // direction points from the object to the rocket; the factor falls from 1 at the
            // rocket to 0 at magnetRadius and is held at 0 beyond it. With radius 5 and force 10,
            // an object 2 units away gets factor 0.6 and a force of magnitude 12.
            float distance = (magnetRadius - direction.magnitude) / magnetRadius;

            if (distance < 0)
            {
                distance = 0;
            }
            obj.GetComponent<Rigidbody2D>().AddForce(magnetForce * direction * distance);
        }
    }

    void LateUpdate()
    {
        
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        // Collectibles entering more than 1 unit away start being pulled; any other trigger, or a
        // collectible within 1 unit, is removed instead, which does nothing if it was absent.
        if (other.gameObject.tag == "Collectible" && Vector2.Distance(other.transform.position, transform.position) > 1)
        {
            objectsInMagneticField.Add(other.gameObject);
        } else {
            objectsInMagneticField.Remove(other.gameObject);
        }
    }

    void OnTriggerExit2D (Collider2D other){        
        if(other.gameObject.tag == "Collectible")
        {
            objectsInMagneticField.Remove(other.gameObject);
        }
    }

    public void RocketAccelerating(bool isAccelerating)
    {
        accelerating = isAccelerating;
    }

    public void RocketBreaking(bool isBreaking)
    {
        breaking = isBreaking;
    }

    public void RocketTurning(TurningDirection direction, float turningStrength, bool isTurning)
    {
        // Tilt uses the sideways velocity from the previous call, since velocity is only written
        // at the end: 2 units sideways gives -10 degrees.
        rb.MoveRotation(-rb.velocity.x * 5f);

        // Forward speed rises by acceleration × fixedDeltaTime per call up to maxSpeed, so
        // acceleration 2 with a 0.02 step adds 0.04. While breaking it falls by deceleration steps
        // until it reaches minSpeed, which clears breaking.
        if (!breaking)
        {
            if (currentSpeed < maxSpeed)
            {
                currentSpeed += acceleration * Time.fixedDeltaTime;
            } else
            {
                currentSpeed = maxSpeed;
            }

            if (currentSpeed < minSpeed)
            {
                currentSpeed = minSpeed;
            }
        } else
        {
            if (currentSpeed > minSpeed)
            {
                currentSpeed -= deceleration * Time.fixedDeltaTime;
            } else
            {
                breaking = false;
            }
        }

        if (isTurning == true)
        {
            tmpMaxTurningSpeed = maxTurningSpeed * turningStrength;

            if (direction == TurningDirection.Left)
            {
                if (rb.position.x > leftBorder)
                {
                    // Moving the other way first takes an extra deceleration step, so reversing is
                    // quicker than starting from rest.
                    if (currentTurningSpeed > 0)
                    {
                        currentTurningSpeed -= decelerationTurning * Time.fixedDeltaTime;
                    }

                    currentTurningSpeed -= accelerationTurning * turningStrength * Time.fixedDeltaTime;

                    if (currentTurningSpeed < -tmpMaxTurningSpeed)
                    {
                        currentTurningSpeed += decelerationTurning * Time.fixedDeltaTime;
                    }

                    if (currentTurningSpeed < - maxTurningSpeed)
                    {
                        currentTurningSpeed = -maxTurningSpeed;
                    }
                } else
                {
                    // At the border the turn is ignored and sideways speed decays by lerpStep of
                    // its value: with 0.1, a speed of 2 becomes 1.8.
                    currentTurningSpeed = Mathf.Lerp(currentTurningSpeed, 0, lerpStep);
                }
            }
            else if (direction == TurningDirection.Right)
            {
                if (rb.position.x < rightBorder)
                {
                    if (currentTurningSpeed < 0)
                    {
                        currentTurningSpeed += decelerationTurning * Time.fixedDeltaTime;
                    }

                    currentTurningSpeed += accelerationTurning * turningStrength * Time.fixedDeltaTime;

                    if (currentTurningSpeed > tmpMaxTurningSpeed)
                    {
                        currentTurningSpeed -= decelerationTurning * Time.fixedDeltaTime;
                    }

                    if (currentTurningSpeed > maxTurningSpeed)
                    {
                        currentTurningSpeed = maxTurningSpeed;
                    }
                } else {
                    currentTurningSpeed = Mathf.Lerp(currentTurningSpeed, 0, lerpStep);
                }
            }
        } else
        {
            // Without input, outside the borders speed decays by lerpStep; inside, it moves toward
            // zero by one deceleration step per call.
            if (rb.position.x < leftBorder || rb.position.x > rightBorder)
            {
                currentTurningSpeed = Mathf.Lerp(currentTurningSpeed, 0, lerpStep);
            }
            else if (currentTurningSpeed > 0)
            {
                currentTurningSpeed -= decelerationTurning * Time.fixedDeltaTime;
            }
            else if (currentTurningSpeed < 0)
            {
                currentTurningSpeed += decelerationTurning * Time.fixedDeltaTime;
            } else
            {
                currentTurningSpeed = 0;
            }
        }
     
        rb.velocity = new Vector2(currentTurningSpeed, currentSpeed);
    }

    public void TakeDamage(int value)
    {
        // Damage only lowers the shield and stops at 0: shield 1 hit for 3 becomes 0, and at 0
        // further hits change nothing here.
        if (shield > 0)
        {
            shield -= value;

            if (shield < 0)
            {
                shield = 0;
            }
        }
    }
}

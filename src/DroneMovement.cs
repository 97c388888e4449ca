/*
 * Each time a pooled drone spawns, this gives its Rigidbody2D one random velocity that points back
 * toward the origin on both axes. Nothing here changes that velocity afterwards.
 */
using UnityEngine;

public class DroneMovement : MonoBehaviour, IPooledObject
{
    private Rigidbody2D rb2d;
    private float xForce, yForce;
    public float minSpeedX = 0.2f;
    public float maxSpeedX = 4;
    public float minSpeedY = 0.2f;
    public float maxSpeedY = 1;
    public float rotationSpeed = 1.0f;

    public void OnObjectSpawn()
    {
        rb2d = GetComponent<Rigidbody2D>();

        // A drone at exactly x = 0 takes the else branch and moves left. For example, x = -3 gives
        // an xForce between 0.2 and 4.
        if (this.transform.position.x < 0)
        {
            xForce = Random.Range(minSpeedX, maxSpeedX);
        }
        else
        {
            xForce = Random.Range(-minSpeedX, -maxSpeedX);
        }

        if (this.transform.position.y < 0)
        {
            yForce = Random.Range(minSpeedY, maxSpeedY);
        }
        else
        {
            yForce = Random.Range(-minSpeedY, -maxSpeedY);
        }

        rb2d.velocity = new Vector2 (xForce, yForce);
    }
}

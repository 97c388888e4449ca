/*
 * Each time a pooled meteor spawns, this sets a single random Rigidbody2D velocity whose signs
 * point it toward the origin on both axes.
 */
using UnityEngine;

public class MeteorMovement : MonoBehaviour, IPooledObject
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

        if (this.transform.position.x < 0)
        {
            xForce = Random.Range(minSpeedX, maxSpeedX);
        }
        else
        {
            xForce = Random.Range(-minSpeedX, -maxSpeedX);
        }

        // A meteor at y = 2 gets a yForce between -0.2 and -1, and y = 0 also counts as above the
        // origin.
        if (this.transform.position.y < 0)
        {
            yForce = Random.Range(minSpeedY, maxSpeedY);
        }
        else
        {
            yForce = Random.Range(-minSpeedY, -maxSpeedY);
        }

        rb2d.velocity = new Vector2(xForce, yForce);
    }
}

/*
 * On spawn, a pooled shield gets a purely vertical velocity toward y = 0. OnObjectSpawn picks the
 * speed range from the stage reported by SaveManager's shared instance. SetSpeed then draws a
 * signed value into yForce, which OnObjectSpawn applies with zero horizontal speed.
 */
using UnityEngine;

public class ShieldMovement : MonoBehaviour, IPooledObject
{
    private Rigidbody2D rb2d;
    private float yForce;
    public float minSpeedYStage1 = 0.2f;
    public float maxSpeedYStage1 = 1;

    public float minSpeedYStage2 = 0.2f;
    public float maxSpeedYStage2 = 1;

    public float minSpeedYStage3 = 0.2f;
    public float maxSpeedYStage3 = 1;

    public void OnObjectSpawn()
    {
        rb2d = GetComponent<Rigidbody2D>();

        // For any stage other than 0, 1 or 2, SetSpeed is skipped and yForce keeps its last value,
        // which is 0 on the first spawn.
        if (SaveManager.instance.GetCurrentStage() == 0)
        {
            SetSpeed(minSpeedYStage1, maxSpeedYStage1);
        }
        else if(SaveManager.instance.GetCurrentStage() == 1)
        {
            SetSpeed(minSpeedYStage2, maxSpeedYStage2);
        }
        else if (SaveManager.instance.GetCurrentStage() == 2)
        {
            SetSpeed(minSpeedYStage3, maxSpeedYStage3);
        }

        rb2d.velocity = new Vector2(0, yForce);
    }

    void SetSpeed(float minY, float maxY)
    {
        if (this.transform.position.y < 0)
        {
            yForce = Random.Range(minY, maxY);
        }
        else
        {
            yForce = Random.Range(-minY, -maxY);
        }
    }   
}

/*
 * Places one pooled obstacle per SpawnObstacle call, choosing its type at random from the given
 * array, its height relative to the rocket, and its velocity from the arguments. The pool tag is
 * the enum name, so every type that can be passed needs a pool with that exact tag.
 */
using UnityEngine;

public class ObstacleSpawner : MonoBehaviour
{
    ObjectPooler objectPooler;

    /// <summary>
    /// These fields hold only per-call working values; nothing carries over between calls.
    /// </summary>
    private float x;
    private float y;
    private ObstacleType currentObstacleType;
    private GameObject obstacle;

    // Start is called before the first frame update
    void Start()
    {
        objectPooler = ObjectPooler.Instance;
    }

    public void SpawnObstacle(
        float velX, float velY, float heightY, ObstacleType[] obstacleTypeArray)
    {
        x = Random.Range(-2.5f, 2.5f);
        y = GameControl.instance.rocket.height + heightY;

       // Random.Range with ints excludes the maximum, so every index can be picked; an empty array
       // makes the indexing throw.
       currentObstacleType =
            obstacleTypeArray[Random.Range(0, obstacleTypeArray.Length)];

       // Aeroplane and helicopter types get a narrower horizontal range, -1 to 1, than the default
       // -2.5 to 2.5.
       if (currentObstacleType == ObstacleType.Aeroplane1L ||
            currentObstacleType == ObstacleType.Aeroplane1R ||
            currentObstacleType == ObstacleType.Aeroplane2L ||
            currentObstacleType == ObstacleType.Aeroplane2R ||
            currentObstacleType == ObstacleType.Aeroplane3L ||
            currentObstacleType == ObstacleType.Aeroplane3R ||
            currentObstacleType == ObstacleType.Aeroplane4L ||
            currentObstacleType == ObstacleType.Aeroplane4R ||
            currentObstacleType == ObstacleType.Helicopter1L ||
            currentObstacleType == ObstacleType.Helicopter1R ||
            currentObstacleType == ObstacleType.Helicopter2L ||
            currentObstacleType == ObstacleType.Helicopter2R ||
            currentObstacleType == ObstacleType.Helicopter3L ||
            currentObstacleType == ObstacleType.Helicopter3R ||
            currentObstacleType == ObstacleType.Helicopter4L ||
            currentObstacleType == ObstacleType.Helicopter4R ||
            currentObstacleType == ObstacleType.Helicopter5L ||
            currentObstacleType == ObstacleType.Helicopter5R)
        {
            x = Random.Range(-1.0f, 1.0f);
        }

        obstacle = objectPooler.SpawnFromPool(currentObstacleType.ToString(), new Vector2(x, y), Quaternion.identity);

        // The pooled object needs a Rigidbody2D, or GetComponent returns null and setting velocity
        // throws.
        obstacle
            .GetComponent<Rigidbody2D>()
            .velocity =
            new Vector2(velX, velY);
    }
}

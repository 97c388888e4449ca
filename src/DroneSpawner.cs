/*
 * Spawns a pooled "Drone" once at start and then every spawningTime seconds, at a random x between
 * minXPosition and maxXPosition and yPosition above this spawner.
 */
using UnityEngine;

public class DroneSpawner : MonoBehaviour
{
    ObjectPooler objectPooler;

    [SerializeField]
    public float spawningTime = 1.0f;

    [SerializeField]
    public float minXPosition = -3.0f;

    [SerializeField]
    public float maxXPosition = 3.0f;

    [SerializeField]
    public float yPosition = 5.0f;

    void Start()
    {
        objectPooler = ObjectPooler.Instance;
        // The interval is read once here, so later changes to spawningTime do not alter the repeat
        // rate.
        InvokeRepeating("SpawnDrone", 0.0f, spawningTime);
    }

    private void SpawnDrone()
    {
        objectPooler.SpawnFromPool(
            "Drone",
            new Vector2(
                Random.Range(minXPosition, maxXPosition),
                transform.position.y + yPosition),
            Quaternion.identity);
    }
}

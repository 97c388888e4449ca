/*
 * Spawns pooled "Fuel" objects at random positions around this spawner, with the gap between
 * spawns growing by spawningTimeStep after each one. Both timings are scaled once in Start by the
 * fuel radar lab upgrade multipliers, and Update compares the schedule with the time since the
 * level loaded.
 */
using UnityEngine;

public class FuelSpawner : MonoBehaviour
{
    ObjectPooler objectPooler;

    [SerializeField]
    public float spawningTime = 1.0f;

    [SerializeField]
    public float spawningTimeStep = 1.0f;

    [SerializeField]
    public float minXPosition = -3.0f;

    [SerializeField]
    public float maxXPosition = 3.0f;

    [SerializeField]
    public float minYPosition = -5.0f;

    [SerializeField]
    public float maxYPosition = 5.0f;

    float nextActionTime;

    void Start()
    {
        objectPooler = ObjectPooler.Instance;

        spawningTime *= LabUpgrade.FuelRadarLabUpgrade.currentSpawningTimeUpgrade;
        spawningTimeStep *= LabUpgrade.FuelRadarLabUpgrade.currentSpawningTimeStepUpgrade;

        nextActionTime = spawningTime;
    }

    private void Update()
    {
        if (Time.timeSinceLevelLoad > nextActionTime)
        {
            SpawnFuel();
            // Example with both values 1: the first spawn is after 1 s, the interval becomes 2 so
            // the next is at 3, then the interval is 3 so the next is at 6; at most one spawn
            // happens per frame.
            spawningTime += spawningTimeStep;
            nextActionTime += spawningTime;
        }
    }

    void SpawnFuel()
    {
        objectPooler.SpawnFromPool(
            "Fuel",
            new Vector2(
                Random.Range(minXPosition, maxXPosition),
                transform.position.y + Random.Range(minYPosition, maxYPosition)
            ),
            Quaternion.identity);
    }
}

/*
 * Spawns pooled "Shield" objects at random positions around this spawner, first after delay
 * seconds and then at a fixed interval.
 */
using UnityEngine;

public class ShieldSpawner : MonoBehaviour
{
    ObjectPooler objectPooler;

    [SerializeField]
    public float delay;

    [SerializeField]
    public float spawningTime = 1.0f;

    [SerializeField]
    public float minXPosition = -3.0f;

    [SerializeField]
    public float maxXPosition = 3.0f;

    [SerializeField]
    public float minYPosition = -5.0f;

    [SerializeField]
    public float maxYPosition = 5.0f;

    // Start is called before the first frame update
    void Start()
    {
        objectPooler = ObjectPooler.Instance;

        // The inspector value is replaced, not scaled, by the shield radar upgrade value, so that
        // value alone sets the interval.
        spawningTime = LabUpgrade.ShieldRadarLabUpgrade.currentSpawningTimeUpgrade;

        InvokeRepeating("SpawnShield", delay, spawningTime);
    }

    void FixedUpdate()
    {

    }

    void SpawnShield()
    {
        objectPooler.SpawnFromPool(
            "Shield",
            new Vector2(
                Random.Range(minXPosition, maxXPosition),
                transform.position.y + Random.Range(minYPosition, maxYPosition)
            ),
            Quaternion.identity);
    }
}

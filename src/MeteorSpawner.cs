/*
 * Spawns a pooled "Meteor" at start and every spawningTime seconds, placed at either -xPosition or
 * xPosition and at a random height around this spawner.
 */
using UnityEngine;

public class MeteorSpawner : MonoBehaviour
{
    ObjectPooler objectPooler;

    [SerializeField]
    public float spawningTime = 1.0f;

    [SerializeField]
    public float xPosition = 3.0f;

    [SerializeField]
    public float minYPosition = -5.0f;

    [SerializeField]
    public float maxYPosition = 5.0f;

    // Start is called before the first frame update
    void Start()
    {
        objectPooler = ObjectPooler.Instance;
        InvokeRepeating("SpawnMeteor", 0.0f, spawningTime);
    }

    void FixedUpdate()
    {

    }

    void SpawnMeteor()
    {
        // The integer Random.Range excludes its upper bound, so it returns 0 or 1, giving each
        // side an even chance.
        objectPooler.SpawnFromPool(
            "Meteor",
            new Vector2(
                Random.Range(0, 2) == 0 ? -xPosition : xPosition,
                transform.position.y + Random.Range(minYPosition, maxYPosition)
            ),
            Quaternion.identity);
    }
}

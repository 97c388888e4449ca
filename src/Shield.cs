/*
 * Pickup for an object tagged Player: hands this object's GameResource to ResourcesManager, plays
 * one of bubblePop1 to bubblePop5 at random, then fires ItemCollected.
 */
using UnityEngine;
using UnityEngine.Events;

public class Shield : MonoBehaviour
{
    public int value = 1;
    public UnityEvent ItemCollected;
    public UnityEvent ItemRespawned;

	void OnTriggerEnter2D (Collider2D other) {
        if (other.CompareTag("Player"))
        {
            Pickup(other);
            ItemCollected.Invoke();
        }
    }

    void Pickup (Collider2D player) {
        ResourcesManager.instance.CollectResource(transform.GetComponent<GameResource>());
        FindObjectOfType<AudioManager>().Play("bubblePop" + Random.Range(1, 6));
    }
}

/*
 * Deactivates the top-level object of anything entering this trigger, not just the colliding
 * child.
 */
using UnityEngine;

public class TrashCollection : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D other)
    {
        other.transform.root.gameObject.SetActive(false);
    }
}

using UnityEngine;

public class RepeatingBackground : MonoBehaviour
{
    private BoxCollider2D bgCollider;		// BG collider
    private float verticalLength;		// Height of the bg

	
	// Just to instantiate the Vertical Lenght and access to the background boxCollider
	void Start () 
	{
		// Requires a BoxCollider2D on this object; the height is read once, so later size changes
		// are ignored.
		bgCollider = GetComponent<BoxCollider2D>();
        verticalLength = bgCollider.size.y;
	}
	
	// Check if the BG is already offScreen to reposition it
	void Update () 
	{
        // Once the object moves more than one height below y 0, it is off screen.
        if (transform.position.y < -verticalLength)
        {
            RepositionBackground();
        }
	}
	
	// Repositon the Background up
	void RepositionBackground()
	{
		// Moving up by two heights assumes two stacked copies of equal height, so this one lands
		// directly above the other.
		Vector2 repositionDirection = new Vector2(0f, verticalLength*2f);
		// The Y*2 is to compensate the Vector2.zero and the vertical position, might as well do a bit of math 
		transform.position = (Vector2)transform.position + repositionDirection;
	}
}

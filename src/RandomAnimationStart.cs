using UnityEngine;

public class RandomAnimationStart : MonoBehaviour
{
	// Start is called before the first frame update
	public Animator anim;
	void Start()
	{

		// Layer 0 only, and it restarts whatever state is active on the first frame.
		// A random normalized time from 0 to 1 puts copies of the same animation out of phase.
		anim.Play(anim.GetCurrentAnimatorStateInfo(0).fullPathHash, -1, Random.Range(0f, 1f));
	}

}

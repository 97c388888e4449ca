using UnityEngine;



/// <summary>
/// Matches the engine particles to the rocket's speed every frame.
/// </summary>
public class EngineSize : MonoBehaviour
{
	ParticleSystem ps;
	ParticleSystem.MainModule main;

	// Use this for initialization
	void Start () {
		ps = GetComponent<ParticleSystem>();
		main = ps.main;
	}
	
	// Update is called once per frame
	void Update () {
		// Both values are multiplied by frame time, so they change with frame rate. At 60 fps, a
		// speed of 2 gives a start speed of about 0.033.
		main.startLifetime = GameControl.instance.rocket.currentSpeed * Time.deltaTime/5f;
		main.startSpeed = GameControl.instance.rocket.currentSpeed * Time.deltaTime;
	}
}

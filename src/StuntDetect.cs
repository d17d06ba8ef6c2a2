using UnityEngine;

/// <summary>
/// On the player's car: the drift score grows with the time the car moves faster than minSpeed with its
/// heading turned more than minAngle from its direction of travel. A few seconds of drifting pass 100.
/// </summary>
public class StuntDetect : MonoBehaviour {
	public static int bestmyscore;
	public float minSpeed = 5;
	public float minAngle = 15;
	public float pointsPerSecond = 40;
	Vector3 lastPosition;
	float drift;

	void Start () {
		bestmyscore = 0;
		lastPosition = transform.position;
	}

	void Update () {
		// The velocity is taken from how far the car moved this frame.
		Vector3 moved = transform.position - lastPosition;
		lastPosition = transform.position;
		if (Time.deltaTime <= 0)
			return;
		Vector3 velocity = moved / Time.deltaTime;
		if (velocity.magnitude > minSpeed && Vector3.Angle (transform.forward, velocity) > minAngle) {
			drift += pointsPerSecond * Time.deltaTime;
			bestmyscore = (int)drift;
		}
	}
}

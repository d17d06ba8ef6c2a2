using UnityEngine;

public class CarRotate : MonoBehaviour {
	public int Speed;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	// Spins around the world up axis at Speed degrees per second.
	transform.Rotate (Vector3.up* Speed *Time.deltaTime, Space.World);
	}
}

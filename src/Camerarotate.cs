using UnityEngine;

public class Camerarotate : MonoBehaviour
{

    public GameObject target;
    Vector3 point;
    /// <summary>
    /// Multiplies the orbit rate of 10 degrees per second.
    /// </summary>
    float speedMod = 1.0f; //a speed modifier

    // Use this for initialization
    void Start()
    {
        // The target position is read once, so the camera orbits where the target started.
        point = target.transform.position;//get target's coords
        transform.LookAt(point);//makes the camera look to it
    }

    // Update is called once per frame
    void Update()
    {
        transform.RotateAround(point, Vector3.up, 10 * Time.deltaTime * speedMod);//rotates the camera around the target by these arguments.
    }
}

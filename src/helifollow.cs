/*
 * After every update, puts this object at the target's position plus fixed x, y and z offsets.
 */
using UnityEngine;

public class helifollow : MonoBehaviour
{

    public GameObject target;
    public float xOffset, yOffset, zOffset;

    void LateUpdate()
    {
        transform.position = new Vector3(target.transform.position.x+xOffset, target.transform.position.y+yOffset, target.transform.position.z+zOffset);
    }
}

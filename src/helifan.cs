using UnityEngine;

public class helifan : MonoBehaviour
{

    public int Speed;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Speed is degrees per second around world up; negative spins the other way.
        transform.Rotate (Vector3.up * Speed * Time.deltaTime, Space.World);
    }
}

using UnityEngine;

public class CreatePlane : MonoBehaviour
{
    public Vector3 startPos;
    public Vector3 NewPos;
    public GameObject Plane;
    // Start is called before the first frame update
    void Start()
    {
        // The plane waits hidden at startPos until something enters the trigger.
        Plane.GetComponent<Transform>().position = startPos;
        Plane.GetComponent<MeshRenderer>().enabled = false;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter(Collider other)
    {
        // Any collider counts here, not just the player.
        if (other)
        {
            Plane.GetComponent<Transform>().position = NewPos;
            Plane.GetComponent<MeshRenderer>().enabled = true;
        }
    }
}

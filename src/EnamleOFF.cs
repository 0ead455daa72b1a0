using UnityEngine;

public class EnamleOFF : MonoBehaviour
{
    public GameObject obj1;
    public GameObject obj2;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// The objects stay active; only rendering and collision stop, and both components are
    /// required.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            obj1.GetComponent<MeshRenderer>().enabled = false;
            obj1.GetComponent<Collider>().enabled = false;

            obj2.GetComponent<MeshRenderer>().enabled = false;
            obj2.GetComponent<Collider>().enabled = false;
        }


    }
}

/*
 * Switches off the box colliders of three assigned objects at startup and switches them back on
 * once an object tagged Player enters this object's trigger.
 */
using UnityEngine;

public class EnamleCollider : MonoBehaviour
{
    public GameObject Obj1;
    public GameObject Obj2;
    public GameObject Obj3;

    // Start is called before the first frame update
    void Start()
    {
        Obj1.GetComponent<BoxCollider>().enabled = false;
        Obj2.GetComponent<BoxCollider>().enabled = false;
        Obj3.GetComponent<BoxCollider>().enabled = false;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnTriggerEnter(Collider other)
    {
        // Any later entry by the Player sets the same three colliders enabled again, so it changes
        // nothing.
        if (other.gameObject.CompareTag("Player"))
        {
            Obj1.GetComponent<BoxCollider>().enabled = true;
     
            Obj2.GetComponent<BoxCollider>().enabled = true;
    
            Obj3.GetComponent<BoxCollider>().enabled = true;
        }
    }
}

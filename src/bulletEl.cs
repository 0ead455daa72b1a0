using UnityEngine;

public class bulletEl : MonoBehaviour
{

    public float speed;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Moves speed units along local z every frame, so speed depends on frame rate.
        transform.Translate(0,0,speed);
    }
}

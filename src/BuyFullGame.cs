using UnityEngine;
using UnityEngine.UI;

public class BuyFullGame : MonoBehaviour
{
    public Canvas Canvas;

    public string www;

    // Start is called before the first frame update
    void Start()
    {
        // Hidden until the player enters the trigger.
        Canvas.enabled = false;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void Buy()
    {
        // Hands the store page to the OS, which opens a browser or store app.
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.fullgame");
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            Canvas.enabled = true;
        }
    }
}

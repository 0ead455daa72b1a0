using UnityEngine;

public class UITregger : MonoBehaviour
{
    public Canvas MasegeCanvas;
    // Start is called before the first frame update
    void Start()
    {
        MasegeCanvas.enabled = false;
    }

    // Update is called once per frame
    void Update()
    {

    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            MasegeCanvas.enabled = true;
            // A timeScale of 0 freezes physics and scaled time until ExitMassage restores 1.
            Time.timeScale = 0;
        }
    }
    public void ExitMassage()
    {
        MasegeCanvas.enabled = false;
        Time.timeScale = 1;

        // Removing the trigger stops the message from showing again.
        Destroy(this.gameObject);
    }

}

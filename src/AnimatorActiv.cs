using UnityEngine;

public class AnimatorActiv : MonoBehaviour
{
    public Animator[] anim = new Animator[0];

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Only objects tagged Player enable the listed Animators.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            for (int i = 1; i <= 8; i++){
              for (int j = 1; j <= 8; j++){  

             // Reads indices 0 to 7, so the array needs at least eight entries; the outer loop
             // repeats the same eight assignments.
             anim[(j - 1)].GetComponent<Animator>().enabled = true;
             Debug.Log("Анимация активирована");
            }
            }
        }
    }
}

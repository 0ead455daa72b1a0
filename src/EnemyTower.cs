/*
 * Aims at the target while it is within distance, and spawns a bullet at the fire point when a
 * forward ray hits a Player-tagged collider, limited by delayTime.
 */
using UnityEngine;

public class EnemyTower : MonoBehaviour {	
	private RaycastHit hit;				 
	public GameObject BulletElectro;

	public GameObject firePoint;
	public GameObject target;
	 
	public float distance;			
	public float delayTime;				
	
	private float counter;		
	
	void Start () {
	}
	
	void Update () {
		if (Vector3.Distance (gameObject.transform.position, target.transform.position) < distance) {
			Vector3 dir = target.transform.position - transform.position;	    
			transform.rotation = Quaternion.LookRotation(dir); // Rotate Tower // 타워 회전	   
			
			Vector3 fwd = gameObject.transform.TransformDirection(Vector3.forward);
		    
			if (Physics.Raycast(gameObject.transform.position, fwd, out hit, distance)){
				if (hit.collider.tag == "Player" ){			
					Fire(); 
				}   				 		   	   					    			
			} 
		}
	}

	void Fire (){
    // The counter grows only on frames where Fire runs, so with delayTime 0.5 the ray must see the
    // player for over 0.5 seconds per shot.
    if(counter > delayTime){  
   		Instantiate(BulletElectro, firePoint.transform.position, firePoint.transform.rotation);
		counter = 0;
		}
	counter += Time.deltaTime;
	}     
}

using UnityEngine;

/// <summary>
/// SaveFile has empty Start and Update and holds no data yet.
/// </summary>
public class SaveFile : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

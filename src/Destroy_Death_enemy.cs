using UnityEngine;

public class Destroy_Death_enemy : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Called every frame, but the 2 second timer still destroys the object.
		Destroy(gameObject,2f);
	
	}
	
	
}

using UnityEngine;
using System.Collections;

/// <summary>
/// Enemy that turns toward the object tagged "Hero" and fires rockets while it is closer than
/// safeDist.
/// </summary>
public class ShotRocat : MonoBehaviour {
	private Transform player;

	//Distance to Player before AI Need to be active
	public float safeDist;
	public float CorrentDist;
	
	//Check for when the AI can shoot
	public bool shooting;
	
	//Projectile
	public GameObject Rocket;
	public Transform Rocketpos;
	public float Rocketspeed;
	//Cooldown before AI can shoot again
	public float FireTime;
	
	public float a;
	
	// Use this for initialization
	void Start () {
		// Only looked up once, so the "Hero" object must already exist when this starts.
		player = GameObject.FindWithTag("Hero").transform;
	}
	
	// Update is called once per frame
	void Update () {
		CorrentDist = Vector3.Distance(transform.position, player.transform.position);
		if (CorrentDist < safeDist)
		{
			transform.LookAt(player);

			// FireTime acts as a flag here: the coroutine sets it to 1 while cooling down and back
			// to 0, so only one volley runs at a time.
			if (FireTime == 0){
				StartCoroutine("shootStuff");
				
			}

			
			
		}
		
	}
	
	IEnumerator shootStuff(){
		GameObject RK;
		RK = Instantiate(Rocket, Rocketpos.transform.position, Rocketpos.transform.rotation) as GameObject;
		// Uses the legacy rigidbody shortcut, so the Rocket prefab must carry a Rigidbody.
		RK.rigidbody.AddForce(RK.transform.forward * Rocketspeed);
		FireTime = 1f;
		// The integer Range excludes the maximum, so the cooldown is 4 or 5 seconds.
		yield return new WaitForSeconds(Random.Range(4, 6));
		FireTime = 0;
		
	}
}

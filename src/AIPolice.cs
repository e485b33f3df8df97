/*
 * Drives an enemy that turns toward the object tagged "Hero" and fires while it is within 7 units.
 * Update starts the goBullet coroutine whenever FireTime is 0. goBullet plays a sound chosen by
 * WhoI, spawns a muzzle flash and a bullet, then sets FireTime to 1 for two seconds so Update
 * won't start it again. Separately, TerroristPoint checks every two seconds whether the enemy has
 * moved, and moves it to a random spot if it hasn't.
 */
using UnityEngine;
using System.Collections;

public class AIPolice : MonoBehaviour {
	
	public float Speed ;
	private Transform Player;
	
	public float playerdistance;
	public float rotationDamping;
	
	public GameObject bullet; 
	public Transform bulletpos;
	public float FireTime ;
	
	public GameObject muzzle;
	public Material[] materials;
	private float nextMuzzleFlashTime;
	public float rate = 8.0f;
	
	public int WhoI;
	
	public Vector3 Terrorist ;
	public Vector3 Terrorist1 ;
	// Use this for initialization
	void Start () {
		// The player is looked up only once, so Update keeps using this same transform.
		Player = GameObject.FindWithTag ("Hero").transform;
		StartCoroutine ("TerroristPoint");
	}
	
	// Update is called once per frame
	void Update () {
		playerdistance = Vector3.Distance (Player.transform.position, transform.position);
		if (playerdistance <7) {			
				lookAtplayer();
			// FireTime is 1 while a shot's two-second wait runs, so a new coroutine starts only
			// after it has gone back to 0.
			if (FireTime == 0){
				StartCoroutine ("goBullet");			
		}
		} else {
			if(FireTime == 0){
		StopCoroutine ("goBullet");
		}
		}
	
	
}
	
	public void lookAtplayer(){
		Quaternion rotation = Quaternion.LookRotation(Player.transform.position - transform.position);
		transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * rotationDamping);
		transform.LookAt(Player.transform);
	}
	private IEnumerator goBullet(){
			// With rate 8 the gap is 1/8 = 0.125 seconds. If this test fails, the coroutine ends
			// at once and FireTime stays 0.
			if (Time.time > nextMuzzleFlashTime){
			// WhoI values 1, 2, 3 and 5 map to Terrorist_1 through Terrorist_4. Any other value
			// fires without a sound.
			if(WhoI == 1){
			GameObject g= GameObject.Find("ForSound");
			ForSound s = g.GetComponent<ForSound>();
				s.Terrorist_1();
			}else if (WhoI == 2){
			GameObject g= GameObject.Find("ForSound");
			ForSound s = g.GetComponent<ForSound>();
				s.Terrorist_2();
			}else if (WhoI == 3){
			GameObject g= GameObject.Find("ForSound");
			ForSound s = g.GetComponent<ForSound>();
				s.Terrorist_3();
			}else if (WhoI == 5){
			GameObject g= GameObject.Find("ForSound");
			ForSound s = g.GetComponent<ForSound>();
				s.Terrorist_4();
			}
				nextMuzzleFlashTime = Time.time + 1.0f / rate;
				Quaternion plushRot = Quaternion.Euler(bulletpos.transform.eulerAngles.x+90,bulletpos.transform.eulerAngles.y+90,bulletpos.transform.eulerAngles.z);
				GameObject newMuzzleFlash = (GameObject) Instantiate(muzzle,bulletpos.transform.position,plushRot);
				// The integer overload of Random.Range excludes its maximum, so the index runs
				// from 0 to Length-1.
				int materialId = Mathf.RoundToInt(Random.Range(0,materials.Length));
				newMuzzleFlash.renderer.material = materials[materialId];
				
				newMuzzleFlash.transform.parent = transform;
				
				
				//yayinlama
				GameObject tb = (GameObject) Instantiate(bullet,bulletpos.transform.position,bulletpos.transform.rotation);
				tb.rigidbody.AddForce(tb.transform.forward * Speed);
				Destroy(tb.gameObject,5);
				FireTime = 1.0f;
			
				
				
			yield return new WaitForSeconds(2.0f);
			FireTime = 0;
		}
	}
	public void Stopm(){
		StopCoroutine ("goBullet");
	}
	private IEnumerator TerroristPoint(){
		while (true) {
			yield return new WaitForSeconds(2.0f);
			// Both positions are equal when the enemy has not moved since the last check two
			// seconds ago.
			if (Terrorist == transform.position){
				
				// The new spot has x between -10 and 10, a fixed height of -1.4, and z between -25
				// and 7.
				transform.position = new Vector3(Random.Range(10f,-10f),-1.4f ,Random.Range(7f,-25f));
				transform.rotation = Quaternion.Euler(0,180,0);
				
				
			}
			Terrorist = transform.position;
		}
		
	}
}

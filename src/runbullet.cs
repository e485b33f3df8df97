/*
 * Runs a six-gun switcher and shooter. The active gun's index lives in the PlayerPrefs key MyGun:
 * Start resets it to 0, ChangeGun advances it through the cycle 0 to 5, and every other method
 * reads it to choose its branch. Taps call Run_Bulet for guns 0, 1, 2, 3 and 5, while gun 4 fires
 * from MachineGun every frame the pointer is held. Each shot lowers that gun's count, updates the
 * HUD and starts a coroutine that spawns the bullet and holds FireTime at 1 for a gun-specific
 * cooldown. Update refills empty guns, either at once or after a timed reload.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class runbullet : MonoBehaviour 
{
	/// <summary>
	/// Prefab cloned for each shot. The clone needs a Rigidbody, because every fire coroutine
	/// pushes it with AddForce and schedules its removal 3 s later.
	/// </summary>
	public GameObject bullet;	
	/// <summary>
	/// Spawn point for the bullets of guns 1 to 5; gun 0 spawns from this object's own transform
	/// instead.
	/// </summary>
	public Transform bulletpos;
	
	/// <summary>
	/// Muzzle-flash anchors, one per gun index. A flash copies its anchor's position, and the
	/// anchor's rotation tipped 90 degrees about x.
	/// </summary>
	public Transform Muzzlepos;
	public Transform Muzzlepos1;
	public Transform Muzzlepos2;
	public Transform Muzzlepos3;
	public Transform Muzzlepos4;
	public Transform Muzzlepos5;
	
	public AudioClip machine;
	
	/// <summary>
	/// Force magnitude applied along the bullet's forward axis with AddForce's default force mode,
	/// so the resulting speed also depends on the bullet's mass.
	/// </summary>
	public float Speed;
	
	/// <summary>
	/// Current rounds per gun. Each shot counts them down, and they are restored from the matching
	/// Reload_Bullet field once they reach 0.
	/// </summary>
	private int Gun_0_Bullet = 5;
	private int MyBullet0;
	
	private int Gun_1_Bullet = 2;
	
	private int Gun_2_Bullet = 2;
	
	private int Gun_3_Bullet  = 5;
	private int MyBullet3;
	
	private int Gun_4_Bullet  = 10;
	private int MyBullet4;
	
	private int	Gun_5_Bullet = 2;
	
	/// <summary>
	/// Shared cooldown gate, 1 while any fire coroutine waits. Every fire path and every ChangeGun
	/// branch requires 0, so a shot from any gun also blocks switching until its cooldown ends.
	/// </summary>
	private int FireTime;
	
	public Animation Gun_0_ReloadAnimation;
	public Animation Gun_0_FireAnimation;
	public Animation Gun_1_FireAnimation;
	public Animation Gun_2_FireAnimation;
	public Animation Gun_3_FireAnimation;
	public Animation Gun_3_ReloadAnimation;
	public Animation Gun_4_FireAnimation;
	public Animation Gun_4_ReloadAnimation;
	public Animation Gun_5_FireAnimation;
	
	/// <summary>
	/// Held-trigger state for gun 4. OnPointerDown sets it, OnPointerUp clears it, and MachineGun
	/// reads it every frame.
	/// </summary>
	private bool Fire;
	/// <summary>
	/// Full-clip sizes. The HUD shows them after the slash for guns 0, 3 and 4, and each refill
	/// copies them into the matching current count.
	/// </summary>
	private int Gun_0_Reload_Bullet = 5;
	private int Gun_0_StaticBullet;
	private int Gun_1_Reload_Bullet = 2;
	private int Gun_2_Reload_Bullet = 2;
	private int Gun_3_Reload_Bullet = 5;
	private int Gun_4_Reload_Bullet = 10;
	private int Gun_5_Reload_Bullet = 2;
	/// <summary>
	/// True from the frame an empty gun 0, 3 or 4 starts its reload until the refill, so each
	/// emptying starts one reload.
	/// </summary>
	private bool Gun_0_Reloading, Gun_3_Reloading, Gun_4_Reloading;
	
	/// <summary>
	/// HUD texts: guns 0, 3 and 4 show Bullet, both slashes and StaticBullet as a
	/// current-over-capacity readout, while guns 1, 2 and 5 show only BulletMidal.
	/// </summary>
	public Text Bullet;
	public Text BulletMidal;
	public Text StaticBullet;
	public Text Slash1;
	public Text Slash2;
	
	public float rate = 8.0f;
	
	public float delay;
	/// <summary>
	/// Start chooses the initial HUD layout from this value, while the active gun itself is always
	/// reset to 0.
	/// </summary>
	public int b;

	
	public GameObject muzzle;
	/// <summary>
	/// Pool of materials for muzzle flashes; each flash takes one at random.
	/// </summary>
	public Material[] materials;
	
	/// <summary>
	/// Gun models indexed like MyGun; the code indexes up to 5, so at least six entries are needed.
	/// </summary>
	public GameObject[] Gun;
	
	public Texture Scope;
	public Rect position;
		
	void Start () 
	{
		// Deactivating every gun before activating index 0 leaves one model visible; each
		// ChangeGun branch repeats this pattern.
		foreach(GameObject go in Gun)
		{
			go.SetActive(false);
		}
		// Writing 0 overwrites any value kept from an earlier session, so every run starts on gun
		// 0.
		PlayerPrefs.SetInt("MyGun",0);
		Gun[0].SetActive(true);
		
		// Example: b = 3 hides BulletMidal and shows Bullet and StaticBullet with both slashes,
		// reading 5 and 5 from gun 3's fields, even though gun 0's model is active.
		if(b == 0)
		{
			BulletMidal.enabled = false;
			Bullet.text = Gun_0_Bullet.ToString();
			Slash1.enabled = true;
			Slash2.enabled = true;
			StaticBullet.text = Gun_0_Reload_Bullet.ToString();
		}
		else if(b == 1)
		{
			StaticBullet.enabled = false;
			Slash1.enabled = false;
			Slash2.enabled = false;
			Bullet.enabled = false;
			BulletMidal.text = Gun_1_Bullet.ToString();
		}
		else if(b == 2)
		{
			StaticBullet.enabled = false;
			Slash1.enabled = false;
			Slash2.enabled = false;
			Bullet.enabled = false;
			BulletMidal.text = Gun_2_Bullet.ToString();
		}
		else if(b == 3)
		{
			BulletMidal.enabled = false;
			Bullet.text = Gun_3_Bullet.ToString();
			Slash1.enabled = true;
			Slash2.enabled = true;
			StaticBullet.enabled = true;
			StaticBullet.text = Gun_3_Reload_Bullet.ToString();
		}
		else if(b == 4)
		{
			BulletMidal.enabled = false;
			Bullet.text = Gun_4_Bullet.ToString();
			Slash1.enabled = true;
			Slash2.enabled = true;
			StaticBullet.enabled = true;
			StaticBullet.text = Gun_4_Reload_Bullet.ToString();
		}
		else if(b == 5)
		{
			StaticBullet.enabled = false;
			Slash1.enabled = false;
			Slash2.enabled = false;
			Bullet.enabled = false;
			BulletMidal.text = Gun_5_Bullet.ToString();
		}
	}
	
	void Update () 
	{		
		// MachineGun runs before the empty checks, so when a held trigger fires gun 4's last
		// round, the reload starts in the same frame.
		MachineGun();
		
		// Gun_0(Pistol) Bullet
		if(PlayerPrefs.GetInt("MyGun") == 0 && Gun_0_Bullet == 0 && !Gun_0_Reloading)
		{
			Gun_0_Reloading = true;
			Gun_0_ReloadAnimation.Play("Pistol Riload");
			// The ForSound object is looked up by name on each use, so the scene needs an object
			// named ForSound carrying a ForSound component, or this line throws.
			GameObject gameObjectAudio = GameObject.Find("ForSound");
			ForSound playSound = gameObjectAudio.GetComponent<ForSound>();
			playSound.Gun_1_ReloadSound();
			StartCoroutine("Pistol");
		}
		
		// Gun_1 Bullet
		if(PlayerPrefs.GetInt("MyGun") == 1 && Gun_1_Bullet == 0)
		{
			// Guns 1, 2 and 5 have no reload delay: the next Update after the last shot restores
			// the full 2 rounds.
			Gun_1_Bullet = Gun_1_Reload_Bullet;
			BulletMidal.text = Gun_1_Bullet.ToString();	
		}
		
		// Gun_2 Bullet
		if(PlayerPrefs.GetInt("MyGun") == 2 && Gun_2_Bullet == 0)
		{
			Gun_2_Bullet = Gun_2_Reload_Bullet;
			BulletMidal.text = Gun_2_Bullet.ToString();	
		}
		
		// Gun_3 Bullet
		if(PlayerPrefs.GetInt("MyGun") == 3 && Gun_3_Bullet == 0 && !Gun_3_Reloading)
		{
			// Gun 3 refills 3 s later in Gun_3_ReloadCompleted.
			Gun_3_Reloading = true;
			Gun_3_ReloadAnimation.Play("Gun_3_ReloadAnimation");
			GameObject gameObjectAudio = GameObject.Find("ForSound");
			ForSound playSound = gameObjectAudio.GetComponent<ForSound>();
			playSound.Gun_4_ReloadSound();
			StartCoroutine("Gun_3_ReloadCompleted");
		}
		
		// Gun_4(machine_gun) Bullet
		if(PlayerPrefs.GetInt("MyGun") == 4 && Gun_4_Bullet == 0 && !Gun_4_Reloading)
		{
			// While this 3 s reload runs, MachineGun cannot fire, because gun 4's count stays at
			// 0.
			Gun_4_Reloading = true;
			Gun_4_ReloadAnimation.Play("Gun_4_ReloadAnimation");
			GameObject gameObjectAudio = GameObject.Find("ForSound");
			ForSound playSound = gameObjectAudio.GetComponent<ForSound>();
			playSound.Gun_5_ReloadSound();
			StartCoroutine("Gun_4_ReloadCompleted");
		}
		
		// Gun_5 Bullet
		if(PlayerPrefs.GetInt("MyGun") == 5 && Gun_5_Bullet == 0)
		{
			Gun_5_Bullet = Gun_5_Reload_Bullet;
			BulletMidal.text = Gun_5_Bullet.ToString();	
		}
	}
	
	
	/// <summary>
	/// Advances MyGun one step through 0, 1, 2, 3, 4, 5 and back to 0. It does nothing while
	/// FireTime is 1 or while the current gun's reload or fire animation is playing. Each branch
	/// rewrites the HUD for the next gun before swapping models, so the readout shows that gun's
	/// stored count, not a fresh clip.
	/// </summary>
	public void ChangeGun()
	{
		if(PlayerPrefs.GetInt("MyGun") == 0 && FireTime == 0 && !
		   Gun_0_ReloadAnimation.isPlaying)
		{
			BulletMidal.enabled = true;
			BulletMidal.text = Gun_1_Bullet.ToString();
			Bullet.enabled = false;
			Slash1.enabled = false;
			Slash2.enabled = false;
			StaticBullet.enabled = false;

			foreach(GameObject go in Gun)
			{
				go.SetActive(false);
			}
			Gun[1].SetActive(true);
			PlayerPrefs.SetInt("MyGun",1);
		}
		else if(PlayerPrefs.GetInt("MyGun") == 1 && FireTime == 0 && 
		        !Gun_1_FireAnimation.isPlaying)
		{
			BulletMidal.enabled = true;
			BulletMidal.text = Gun_2_Bullet.ToString();
			Bullet.enabled = false;
			Slash1.enabled = false;
			Slash2.enabled = false;
			StaticBullet.enabled = false;

			foreach(GameObject go in Gun)
			{
				go.SetActive(false);
			}
			Gun[2].SetActive(true);
			PlayerPrefs.SetInt("MyGun",2);
		}
		else if(PlayerPrefs.GetInt("MyGun") == 2 && FireTime == 0 && 
		        !Gun_2_FireAnimation.isPlaying)
		{
			BulletMidal.enabled = false;
			Bullet.enabled = true;
			Bullet.text = Gun_3_Bullet.ToString();
			Slash1.enabled = true;
			Slash2.enabled = true;
			StaticBullet.enabled = true;
			StaticBullet.text = Gun_3_Reload_Bullet.ToString();
			

			foreach(GameObject go in Gun)
			{
				go.SetActive(false);
			}
			Gun[3].SetActive(true);
			PlayerPrefs.SetInt("MyGun",3);
		}
		else if(PlayerPrefs.GetInt("MyGun") == 3 && FireTime == 0 && 
		        !Gun_3_ReloadAnimation.isPlaying)
		{
			BulletMidal.enabled = false;
			// Bullet stays enabled from gun 3's layout, so only its text changes here.
			Bullet.text = Gun_4_Bullet.ToString();
			Slash1.enabled = true;
			Slash2.enabled = true;
			StaticBullet.enabled = true;
			StaticBullet.text = Gun_4_Reload_Bullet.ToString();
			

			foreach(GameObject go in Gun)
			{
				go.SetActive(false);
			}
			Gun[4].SetActive(true);
			PlayerPrefs.SetInt("MyGun",4);
		}
		else if(PlayerPrefs.GetInt("MyGun") == 4 && FireTime == 0 && 
		        !Gun_4_ReloadAnimation.isPlaying)
		{
			BulletMidal.enabled = true;
			BulletMidal.text = Gun_5_Bullet.ToString();
			Slash1.enabled = false;
			Slash2.enabled = false;
			StaticBullet.enabled = false;
			Bullet.enabled = false;
			
			foreach(GameObject go in Gun)
			{
				go.SetActive(false);
			}
			Gun[5].SetActive(true);
			PlayerPrefs.SetInt("MyGun",5);
		}
		else if(PlayerPrefs.GetInt("MyGun") == 5 && FireTime == 0 && 
		        !Gun_5_FireAnimation.isPlaying)
		{
			BulletMidal.enabled = false;
			Bullet.enabled = true;
			Bullet.text = Gun_0_Bullet.ToString();
			Slash1.enabled = true;
			Slash2.enabled = true;
			StaticBullet.enabled = true;
			StaticBullet.text = Gun_0_Reload_Bullet.ToString();
			
			foreach(GameObject go in Gun)
			{
				go.SetActive(false);
			}
			Gun[0].SetActive(true);
			PlayerPrefs.SetInt("MyGun",0);
		}
	}
			
	/// <summary>
	/// Handles one tap for the active gun. It fires only when FireTime is 0 and the count is
	/// positive, so taps during a cooldown or on an empty gun are ignored. There is no branch for
	/// gun 4, whose shots come from MachineGun.
	/// </summary>
	public void Run_Bulet()
	{
		if(PlayerPrefs.GetInt("MyGun") == 0)
		{
			if(FireTime == 0 && Gun_0_Bullet > 0)
			{
				GameObject gameObjectAudio = GameObject.Find("ForSound");
				ForSound playSound = gameObjectAudio.GetComponent<ForSound>();
				playSound.Gun_1_Sound();
				Gun_0_Bullet--;
				Bullet.text = Gun_0_Bullet.ToString();
				// StartCoroutine runs the coroutine up to its first yield before returning, so
				// FireTime is already 1 and a second call in the same frame cannot fire.
				StartCoroutine(goRealBulet());
			}
		}
		
		else if(PlayerPrefs.GetInt("MyGun") == 1)
		{
			if(FireTime == 0 && Gun_1_Bullet > 0)
			{
				GameObject gameObjectAudio = GameObject.Find("ForSound");
				ForSound playSound = gameObjectAudio.GetComponent<ForSound>();
				playSound.Gun_2_Sound();
				Gun_1_Bullet--;
				BulletMidal.text = Gun_1_Bullet.ToString();
				StartCoroutine(goRealBulet1());
			}
		}
		
		else if(PlayerPrefs.GetInt("MyGun") == 2)
		{
			if(FireTime == 0 && Gun_2_Bullet > 0)
			{
				GameObject gameObjectAudio = GameObject.Find("ForSound");
				ForSound playSound = gameObjectAudio.GetComponent<ForSound>();
				playSound.Gun_3_Sound();				
				Gun_2_Bullet--;
				BulletMidal.text = Gun_2_Bullet.ToString();
				StartCoroutine(goRealBulet2());
			}
		}
		
		else if(PlayerPrefs.GetInt("MyGun") == 3)
		{
			if(FireTime == 0 && Gun_3_Bullet > 0)
			{
				GameObject gameObjectAudio = GameObject.Find("ForSound");
				ForSound playSound = gameObjectAudio.GetComponent<ForSound>();
				playSound.Gun_4_Sound();
				Gun_3_Bullet--;
				Bullet.text = Gun_3_Bullet.ToString();
				StartCoroutine(goRealBulet3());
			}
		}

		else if(PlayerPrefs.GetInt("MyGun") == 5)
		{
			if(FireTime == 0 && Gun_5_Bullet > 0)
			{
				GameObject gameObjectAudio = GameObject.Find("ForSound");
				ForSound playSound = gameObjectAudio.GetComponent<ForSound>();
				playSound.Gun_6_Sound();
				Gun_5_Bullet--;
				BulletMidal.text = Gun_5_Bullet.ToString();
				StartCoroutine(goRealBulet5());
			}
		}
	}
	
	public void OnPointerDown()
	{
		// A press does not arm the trigger while timeScale is 0, but a release always disarms it.
		if(Time.timeScale == 0) return;
		this.Fire = true;
	}
	
	public void OnPointerUp()
	{
		this.Fire = false; 
	}
	
	/// <summary>
	/// Called every frame from Update, so gun 4's rate is set by the 0.05 s cooldown in
	/// goRealBulet4. Example: holding the trigger with 10 rounds empties the clip in about ten
	/// cooldowns, roughly half a second plus frame rounding.
	/// </summary>
	public void MachineGun()
	{
		if(PlayerPrefs.GetInt("MyGun") == 4 && this.Fire && FireTime == 0 && Gun_4_Bullet > 0)
		{
			GameObject gameObjectAudio = GameObject.Find("ForSound");
			ForSound playSound = gameObjectAudio.GetComponent<ForSound>();
			playSound.Gun_5_Sound();
			Gun_4_Bullet--;
			Bullet.text = Gun_4_Bullet.ToString();
			StartCoroutine(goRealBulet4());
		}
	}
	
// =========================================================================================================================
// Gun_0 > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = >
// =========================================================================================================================	
	
	IEnumerator goRealBulet()
	{
		// Plays the pistol's fire animation at 1.5 times normal speed; ChangeGun's gun 0 branch
		// checks only the reload animation.
		Gun_0_FireAnimation["Gun_0_FireAnimation"].speed = 1.5f;
		Gun_0_FireAnimation.Play("Gun_0_FireAnimation");
	
		// Tips the flash 90 degrees about x relative to the muzzle anchor, keeping the anchor's y
		// and z angles.
		Quaternion plushRot = Quaternion.Euler(Muzzlepos.transform.eulerAngles.x + 90, Muzzlepos.transform.eulerAngles.y,  Muzzlepos.transform.eulerAngles.z);
		
		var newMuzzleFlash = Instantiate(muzzle, Muzzlepos.transform.position, plushRot) as GameObject;
		// Integer Random.Range excludes its upper bound, so the index runs from 0 to
		// materials.Length - 1.
		int materialId = Mathf.RoundToInt(Random.Range(0, materials.Length));
		newMuzzleFlash.renderer.material = materials[materialId];
		
		// Parenting the flash to this object makes it follow the gun as it moves.
		newMuzzleFlash.transform.parent = transform;	
		
		var tt = Instantiate(bullet, transform.position, transform.rotation) as GameObject;
		tt.rigidbody.AddForce(tt.transform.forward * Speed);
		
		// The bullet clone is scheduled for removal 3 s after it spawns.
		Destroy(tt.gameObject, 3);
		
		FireTime = 1;
		yield return new WaitForSeconds(0.5f);
		FireTime = 0;
	}
	
// =========================================================================================================================	
// Gun_1 > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = >
// =========================================================================================================================		
	
	IEnumerator goRealBulet1()
	{
		Gun_1_FireAnimation.Play("Gun_1_FireAnimation");
		
		Quaternion plushRot = Quaternion.Euler(Muzzlepos1.transform.eulerAngles.x + 90, Muzzlepos1.transform.eulerAngles.y,  Muzzlepos1.transform.eulerAngles.z);
		
		var newMuzzleFlash = Instantiate(muzzle, Muzzlepos1.transform.position, plushRot) as GameObject;
		int materialId = Mathf.RoundToInt(Random.Range(0, materials.Length));
		newMuzzleFlash.renderer.material = materials[materialId];
		
		newMuzzleFlash.transform.parent = transform;	
		
		var tt = Instantiate(bullet, bulletpos.transform.position, bulletpos.transform.rotation) as GameObject;
		tt.rigidbody.AddForce(tt.transform.forward * Speed);
		
		Destroy(tt.gameObject, 3);
		
		// Gun 1 plays its reload sound after every shot, since its 2-round clip refills instantly
		// in Update.
		GameObject gameObjectAudio = GameObject.Find("ForSound");
		ForSound playSound = gameObjectAudio.GetComponent<ForSound>();
		playSound.Gun_2_ReloadSound();
		
		FireTime = 1;
		yield return new WaitForSeconds(1.3f);
		FireTime = 0;
	}
	
// =========================================================================================================================	
// Gun_2 > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = >
// =========================================================================================================================	
	
	IEnumerator goRealBulet2()
	{
		Gun_2_FireAnimation.Play("Gun_2_FireAnimation");
		GameObject mainCamera = GameObject.Find("Main Camera");
		Zoominscope myZoominscope = mainCamera.GetComponent<Zoominscope>();
		// While the scope is zoomed, gun 2 skips the muzzle flash but still plays its animation
		// and fires. This needs an object named Main Camera with a Zoominscope component.
		if(myZoominscope.isZoomed)
		{
			
		}
		else
		{
			Quaternion plushRot = Quaternion.Euler(Muzzlepos2.transform.eulerAngles.x + 90, Muzzlepos2.transform.eulerAngles.y,  Muzzlepos2.transform.eulerAngles.z);
			
			var newMuzzleFlash = Instantiate(muzzle, Muzzlepos2.transform.position, plushRot) as GameObject;
			int materialId = Mathf.RoundToInt(Random.Range(0, materials.Length));
			newMuzzleFlash.renderer.material = materials[materialId];
			
			newMuzzleFlash.transform.parent = transform;
		}
		
		var tt = Instantiate(bullet, bulletpos.transform.position, bulletpos.transform.rotation) as GameObject;
		tt.rigidbody.AddForce(tt.transform.forward * Speed);
		
		Destroy(tt.gameObject, 3);
		
		FireTime = 1;
		yield return new WaitForSeconds(1.6f);
		FireTime = 0;
	}
	
// =========================================================================================================================	
// Gun_3 > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > =	
// =========================================================================================================================	
	
	IEnumerator goRealBulet3()
	{
		Gun_3_FireAnimation.Play("Gun_3_FireAnimation");
		
		GameObject mainCamera = GameObject.Find("Main Camera");
		Zoominscope myZoominscope = mainCamera.GetComponent<Zoominscope>();
		if(myZoominscope.isZoomed)
		{
			
		}
		else
		{
			Quaternion plushRot = Quaternion.Euler(Muzzlepos3.transform.eulerAngles.x + 90, Muzzlepos3.transform.eulerAngles.y,  Muzzlepos3.transform.eulerAngles.z);
			
			var newMuzzleFlash = Instantiate(muzzle, Muzzlepos3.transform.position, plushRot) as GameObject;
			int materialId = Mathf.RoundToInt(Random.Range(0, materials.Length));
			newMuzzleFlash.renderer.material = materials[materialId];
			
			newMuzzleFlash.transform.parent = transform;
		}

		
		var tt = Instantiate(bullet, bulletpos.transform.position, bulletpos.transform.rotation) as GameObject;
		tt.rigidbody.AddForce(tt.transform.forward * Speed);
		
		Destroy(tt.gameObject, 3);
		
		FireTime = 1;
		yield return new WaitForSeconds(0.8f);
		FireTime = 0;
	}
	
// =========================================================================================================================	
// Gun_4 > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > 
// =========================================================================================================================		
	
	IEnumerator goRealBulet4()
	{
		// Runs gun 4's fire animation at 5 times normal speed.
		Gun_4_FireAnimation["Gun_4_FireAnimation"].speed = 5.0f;
		Gun_4_FireAnimation.Play("Gun_4_FireAnimation");
		
		
		Quaternion plushRot = Quaternion.Euler(Muzzlepos4.transform.eulerAngles.x + 90, Muzzlepos4.transform.eulerAngles.y,  Muzzlepos4.transform.eulerAngles.z);
		
		var newMuzzleFlash = Instantiate(muzzle, Muzzlepos4.transform.position, plushRot) as GameObject;
		int materialId = Mathf.RoundToInt(Random.Range(0, materials.Length));
		newMuzzleFlash.renderer.material = materials[materialId];
		
		newMuzzleFlash.transform.parent = transform;	
		
		var tt = Instantiate(bullet, bulletpos.transform.position, bulletpos.transform.rotation) as GameObject;
		tt.rigidbody.AddForce(tt.transform.forward * Speed);
		
		Destroy(tt.gameObject, 3);
		
		FireTime = 1;
		// The 0.05 s wait spans only a few frames, so frame time caps the real rate: at 60 frames
		// per second, a shot lands about every fourth frame.
		yield return new WaitForSeconds(0.05f);
		FireTime = 0;
	}
	
// =========================================================================================================================	
// Gun_5 > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = > = >
// =========================================================================================================================	
	
	IEnumerator goRealBulet5()
	{
		GameObject mainCamera = GameObject.Find("Main Camera");
		Zoominscope myZoominscope = mainCamera.GetComponent<Zoominscope>();
		// When zoomed, gun 5 skips both its fire animation and the muzzle flash, but the bullet
		// still spawns.
		if(myZoominscope.isZoomed)
		{
			
		}
		else
		{
			Gun_5_FireAnimation.Play("Gun_5_FireAnimation");
			Quaternion plushRot = Quaternion.Euler(Muzzlepos5.transform.eulerAngles.x + 90, Muzzlepos5.transform.eulerAngles.y,  Muzzlepos5.transform.eulerAngles.z);
			
			var newMuzzleFlash = Instantiate(muzzle, Muzzlepos5.transform.position, plushRot) as GameObject;
			int materialId = Mathf.RoundToInt(Random.Range(0, materials.Length));
			newMuzzleFlash.renderer.material = materials[materialId];
			
			newMuzzleFlash.transform.parent = transform;
		}
		
		
		var tt = Instantiate(bullet, bulletpos.transform.position, bulletpos.transform.rotation) as
			GameObject;
		tt.rigidbody.AddForce(tt.transform.forward * Speed);
		
		Destroy(tt.gameObject, 3);
		
		FireTime = 1;
		yield return new WaitForSeconds(1.0f);
		FireTime = 0;
	}
		
	/// <summary>
	/// Draws the Scope texture on every GUI pass, whichever gun is active and whether or not zoom
	/// is on.
	/// </summary>
	void OnGUI ()
	{
		GUI.DrawTexture(position, Scope);
	}

	/// <summary>
	/// After 2 s this clears the reloading flag, then refills only if the count is still 0.
	/// Clearing the flag lets Update start the next reload when the clip empties again.
	/// </summary>
	IEnumerator Pistol()
	{
		yield return new WaitForSeconds(2.0f);
		Gun_0_Reloading = false;
			
		if(Gun_0_Bullet == 0)
		{
			Gun_0_Bullet = Gun_0_Reload_Bullet;
			Bullet.text = Gun_0_Bullet.ToString();
		}
	}
	
	/// <summary>
	/// Same pattern as Pistol, but with a 3 s wait before gun 3's 5-round refill.
	/// </summary>
	IEnumerator Gun_3_ReloadCompleted()
	{
		yield return new WaitForSeconds(3.0f);
		Gun_3_Reloading = false;
			if(Gun_3_Bullet == 0)
			{
				Gun_3_Bullet = Gun_3_Reload_Bullet;
				Bullet.text = Gun_3_Bullet.ToString();
			}
	}
	
	/// <summary>
	/// Gun 4's 3 s reload writes the refilled count, 10, back to Bullet.text.
	/// </summary>
	IEnumerator Gun_4_ReloadCompleted()
	{
		yield return new WaitForSeconds(3.0f);
		Gun_4_Reloading = false;
			if(Gun_4_Bullet == 0)
			{
				Gun_4_Bullet = Gun_4_Reload_Bullet;
				Bullet.text = Gun_4_Bullet.ToString();
			}
	}
}

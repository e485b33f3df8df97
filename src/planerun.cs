/*
 * Flies a plane forward at 5 units per second and counts bullet hits.
 */
using UnityEngine;

public class planerun : MonoBehaviour {
	/// <summary>
	/// This field is static, so all planes share one count. Each plane's Start sets it back to 0.
	/// </summary>
	static public int planekill;
	Vector3 startPosition;

	// Use this for initialization
	void Start () {
		planekill = 0;
		transform.rotation = Quaternion.Euler(0, 0, 0);
		startPosition = transform.position;
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate (Vector3.forward*5 * Time.deltaTime);
		// Past z 50 the plane goes back to its start y and z, with a new x between -10.8 and -3.7.
		if(transform.position.z > 50){
			startPosition.x = Random.Range(-10.8f,-3.7f);
			transform.position = startPosition;
		}

	}
	void OnCollisionEnter(Collision col){
		if (col.gameObject.tag == "Bullet"){
			planekill = planekill + 1;		
			// Because the count is shared, the hit that brings it to 2 destroys whichever plane
			// took that hit.
			if (planekill >= 2){
				GameObject gameObj =(GameObject) Instantiate(Resources.Load("Explosion Rocket"),transform.position,Quaternion.identity);
				Destroy(gameObj,3);
				Destroy(gameObject);
			}
		}
	}

}

using UnityEngine;

//This script is attached to the rocket prefab
[RequireComponent(typeof(Rigidbody))]
public class Rocket : MonoBehaviour
{
  public GameObject explosion;	//Explosion to instantiate when the rocket collides
  public float timeOut = 3;		//How long the rocket flies before detonating automatically;
								//for e.g. when targeting the sky

	void Start()
	{
		// Kill runs after timeOut seconds unless a collision destroys the rocket first, which
		// cancels the pending Invoke.
		Invoke("Kill", timeOut);
	}

  void OnCollisionEnter(Collision collision)
  {
    ContactPoint contact = collision.contacts[0];
    // Turns the explosion so its up axis follows the surface normal at the first contact point.
    Quaternion rot = Quaternion.FromToRotation(Vector3.up, contact.normal);
    Vector3 pos = contact.point;
    Instantiate(explosion, pos, rot);
	
	Kill();
  }

  void Kill()
  {
	//Stop emitting particles in any children
	ParticleEmitter emitter = GetComponentInChildren<ParticleEmitter>();
    if(emitter)
      emitter.emit = false;

	//Detach children - we do this to detach the trail rendererer which should 
	// be set up to auto destruct
	transform.DetachChildren();
	
	//Destroy the projectile
    Destroy(gameObject);
  }
}

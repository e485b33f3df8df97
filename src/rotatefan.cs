/*
 * Rotates the object about its local z-axis by Time.deltaTime times 1,000,000,000 degrees each
 * frame.
 */
using UnityEngine;

public class rotatefan : MonoBehaviour {

	 void Update  () {
		transform.Rotate(0,0,Time.deltaTime * 100000 * 10000);
	}
}

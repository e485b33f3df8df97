using UnityEngine;

/// <summary>
/// Removes the object 1.4 seconds after it spawns.
/// </summary>
public class Destoy_Trrorist : MonoBehaviour {

    // Use this for initialization
    void Start()
    {
        Destroy(gameObject, 1.4f);

    }

    // Update is called once per frame
    void Update()
    {
        

    }


}

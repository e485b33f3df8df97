using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Editor only helper that draws the path formed by this object's children in child order.
/// </summary>
public class Resetpoints : MonoBehaviour {
	List<Transform> path;
	Color rayColor = Color.white;
	// Draws Nodes
	void OnDrawGizmos() {
		//Sets the color of the Nodes
		Gizmos.color = rayColor;
		// GetComponentsInChildren also returns this object's own Transform, so it is filtered out
		// below.
		Transform[] path_list =GetComponentsInChildren<Transform>();
		//Initialize the list
		path = new List<Transform>();
		//We ignore the parent because it is not a child
		foreach (Transform path_item in path_list){
			//If statement checkes to ensure the child is not the parent
			if(path_item != transform){
				//Add each child to the list
				path.Add(path_item);
			}
		}
		//Loops through the list
		for (int i = 0; i < path.Count; i ++){
			//Position of the current list item
			Vector3 position = path[i].position;
			//We want to connect each node so we connect at position i -1 to position i
			if (i > 0){
				//Position of the previous list item
				Vector3 previous = path[i -1].position;
				//Draw a line between the previous and current position
				Gizmos.DrawLine(previous, position);
				//Draw a small sphere around the position to represent the node
				Gizmos.DrawWireSphere(position, 0.1f);
				
			}
		}
	}
}

/*
 * Each frame, realwidth and realheight are scaled by one factor, so the element keeps its aspect
 * ratio.
 */
using UnityEngine;

public class BTScale : MonoBehaviour {


	public RectTransform parentsize;
	public float realwidth;
	public float realheight;
	void Update () 
	{
		float a = parentsize.rect.width / 1032;
		float b = parentsize.rect.height/ 600;
		float e = 0;
		// The smaller ratio is used. For a 2064x900 parent, a=2 and b=1.5, so e=1.5.
		if (a < b){
			e = a;
		} else {
			e = b;
		}

		gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(realwidth*e,realheight*e);
	
	
	}
}

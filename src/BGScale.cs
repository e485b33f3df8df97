/*
 * Each frame, this object's RectTransform is resized to match the parent rect's width and height.
 */
using UnityEngine;

public class BGScale : MonoBehaviour 
{
public RectTransform parentsize;
	void Update () 
	{
		gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(parentsize.rect.width,parentsize.rect.height);
	}
}

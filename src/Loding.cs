using UnityEngine;
using System.Collections;

/// <summary>
/// Loading scene that starts the first map and hides banner ads a second later.
/// </summary>
public class Loding : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Started before the load so the one second wait spans the switch into Map_1; the object is
		// kept through the load so that the coroutine goes on.
		DontDestroyOnLoad(gameObject);
		StartCoroutine("BanerAdd");	// 시작하면서 BanerAdd함수 실행
		Application.LoadLevel("Map_1");
	}

	// 1초 딜레이 Game 내부의 배너를 숨겨준다...
	IEnumerator BanerAdd() {
		yield return new WaitForSeconds(1);		// 1초간 기다림..

		// Needs an object named "ForAdd" carrying the ads script in the scene that is live after
		// the wait.
		GameObject Go = GameObject.Find("ForAdd");
		GoogleMobileAdsDemoScript Script = Go.GetComponent<GoogleMobileAdsDemoScript>();
		// Both the top and bottom banners are hidden.
		Script.HideBannerAds ();
		Script.HideBannerAds_bottom ();
		Destroy(gameObject);
	}
}

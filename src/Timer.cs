/*
 * Counts a level's time limit down once per second from the saved Time value, shows it as minutes
 * and seconds, and reveals the level-failed canvas when it reaches zero. The button handlers reset
 * the time scale and play the click sound before leaving.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class Timer : MonoBehaviour {
	public Text timer;
	public bool timeron;
	public int seconds;
	public int minutes;
	
	public int i;
	public Canvas TimeUp_Canvas,Level_Failed_Canvas;
	public int a;
	// Use this for initialization


	void Start () {
		i = PlayerPrefs.GetInt("Time");
		timer = timer.GetComponent<Text>();
		timeron = true;
		
		StartCoroutine ("GoTimer");

		TimeUp_Canvas.enabled = false;
		Level_Failed_Canvas.enabled = false;



	}
	
	// Update is called once per frame
	void Update () 
	{
		if (timeron) 
		{

			// i holds the remaining seconds; for example, 125 shows as 02:05.
			minutes = i/60;
			seconds = i%60;
			timer.text= string.Format("{0:00}:{1:00}", minutes,seconds  );
			
		
		}	
		

	}

	IEnumerator GoTimer()
	{
		
		
		     while(true)
		{
			
			yield return new WaitForSeconds(1);
			i--;
			
			// Only an exact hit of zero shows the failed canvas and stops the countdown.
			if(i==0)
			{
				
				

				StopCoroutine ("GoTimer");
				Level_Failed_Canvas.enabled = true;

			}	
			
			
		}


		
	}



	public void More_Game_Click() {
		
		// Time.timeScale is global and survives scene loads, so it is set back to 1 before
		// leaving.
		Time.timeScale=1;
		Button_Click_Sound ();
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=DALNEMEX+GAMES");
	}
	public void RateUs_Click(){
		
		Time.timeScale=1;
		Button_Click_Sound ();
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.dalnemex.counterterrorismcrime");
	}

	public void Home_Click() {
		
		
		Time.timeScale = 1 ;
		Button_Click_Sound ();
		Application.LoadLevel ("Splash");
	}
	public void Button_Click_Sound() {
		GameObject Go = GameObject.Find("ForSound");
		ForSound Script = Go.GetComponent<ForSound>();
		Script.ButtonClick ();
	}
}

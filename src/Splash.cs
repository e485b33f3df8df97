/*
 * Runs the title screen. On start it seeds first-run coins and stock, switches the shared ForSound
 * object to title music, queues ad calls, restores the saved music and sound toggles, and begins a
 * platform sign-in. The other public methods are button handlers, and most play the click sound
 * through ForSound before opening a store page, showing or hiding the options canvas, or loading
 * the map-choice scene. Sound state lives in PlayerPrefs, so toggles persist across scenes and
 * launches.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;


public class Splash : MonoBehaviour {

	public Canvas Sound_Alert;
	public Animation Sound_Alert_anmation;
	public RawImage Sound_On_Box_Aero,Sound_Off_Box_Aero,Music_On_Box_Aero,Music_off_Box_Aero;

	void Start () 
	{
		// An unset key reads as 0, so this block runs only until the marker below is written with
		// a nonzero value.
		if(PlayerPrefs.GetInt("getRewordOne")==0)
		{
			PlayerPrefs.SetInt("reword",100000);
			PlayerPrefs.SetInt("Pistol",400);
			PlayerPrefs.SetInt("Rifle",1000);
			PlayerPrefs.SetInt("Medical",5);
			PlayerPrefs.SetFloat("Energy",1f);

			
			PlayerPrefs.SetInt("SortGun",400);
			PlayerPrefs.SetInt("MachineGun",5000);
			
			PlayerPrefs.SetInt("getRewordOne",1234);
		}




		GameObject Go_Snd = GameObject.Find("ForSound");
		ForSound Script_Snd = Go_Snd.GetComponent<ForSound>();
		Script_Snd.SplashBGPlay ();
		Script_Snd.PlayAreaStop ();

		// Both ad coroutines wait a second before looking up the ForAdd object.
		StartCoroutine("BanerAdd");
		StartCoroutine("InterstailAdd");

		// Both off icons start hidden, and soundFunction then decides which icon of each pair
		// shows.
		Sound_Alert.enabled = false;
		Sound_Off_Box_Aero.enabled = false;
		Music_off_Box_Aero.enabled = false;

		soundFunction ();

		Social.localUser.Authenticate((bool success) => {
			if (success) {
				
			} else {

			}
		});
	}

	public void soundFunction()
		
	{
		// On a first launch, musicOnOff sees sound1 as 0 and stops music. Then sound1 and
		// soundImage are reset to 0, and because musicOnOff set allSound to 1, musicOnOff2 reads
		// soundImage 0 and plays music again. Later launches go straight to musicOnOff2, which
		// restores the saved choice.
		int newData = PlayerPrefs.GetInt ("FCheck");
		if (newData == 0) {
			musicOnOff ();
			PlayerPrefs.SetInt ("FCheck", 50);
			PlayerPrefs.SetInt ("sound1", 0);
			PlayerPrefs.SetInt("soundImage",0);
		}
		
		int allSound = PlayerPrefs.GetInt ("allSound");
		if (allSound == 1) {
			musicOnOff2 ();
		}
		
		
		
		
		// Effects follow the same pattern: the first run toggles once and then resets soundImage1
		// to 0, so soundOnOff2 shows the on icon.
		int newData1 = PlayerPrefs.GetInt ("FCheck1");
		if (newData1 == 0) {
			soundOnOff ();
			PlayerPrefs.SetInt ("FCheck1", 50);
			PlayerPrefs.SetInt ("sound2", 0);
			PlayerPrefs.SetInt("soundImage1",0);
		}
		if (allSound == 1) {
			soundOnOff2 ();
		}
		
		
		
	}
	
	/// <summary>
	/// A sound1 value of 0 means music is playing, so a tap stops it and stores 1 in sound1 and
	/// soundImage. Any other value plays the music and stores 0.
	/// </summary>
	public void musicOnOff()
	{
		int Sd=PlayerPrefs.GetInt("sound1");
		if(Sd==0)
		{
			GameObject Go_BG_Snd = GameObject.Find("ForSound");
			ForSound Script_BG_Snd = Go_BG_Snd.GetComponent<ForSound>();
			Script_BG_Snd.SplashBGStop();

			Music_On_Box_Aero.enabled=false;
			Music_off_Box_Aero.enabled=true;
			
			PlayerPrefs.SetInt("sound1",1);
			PlayerPrefs.SetInt("allSound",1);
			PlayerPrefs.SetInt("soundImage",1);
		}
		else
		{
			GameObject Go_BG_Snd = GameObject.Find("ForSound");
			ForSound Script_BG_Snd = Go_BG_Snd.GetComponent<ForSound>();
			Script_BG_Snd.SplashBGPlay();

			Music_On_Box_Aero.enabled=true;
			Music_off_Box_Aero.enabled=false;
			
			PlayerPrefs.SetInt("sound1", 0);
			PlayerPrefs.SetInt("allSound",1);
			PlayerPrefs.SetInt("soundImage",0);
		}
		
	}
	
	public void musicOnOff2()
	{
		// Restores the icons without toggling; a soundImage value of 1 means music was switched
		// off.
		int Snd=PlayerPrefs.GetInt("soundImage");
		if(Snd!=1)
		{
			GameObject Go_BG_Snd = GameObject.Find("ForSound");
			ForSound Script_BG_Snd = Go_BG_Snd.GetComponent<ForSound>();
			Script_BG_Snd.SplashBGPlay();

			Music_On_Box_Aero.enabled=true;
			Music_off_Box_Aero.enabled=false;
			
		}
		else
		{
			GameObject Go_BG_Snd = GameObject.Find("ForSound");
			ForSound Script_BG_Snd = Go_BG_Snd.GetComponent<ForSound>();
			Script_BG_Snd.SplashBGStop();

			Music_On_Box_Aero.enabled=false;
			Music_off_Box_Aero.enabled=true;
			
			
		}
		
	}
	
	public void soundOnOff()
	{
		
		// Changes only the icons and PlayerPrefs; no audio call is made here.
		int Sd=PlayerPrefs.GetInt("sound2");
		if(Sd==0)
		{
			
			Sound_On_Box_Aero.enabled=false;
			Sound_Off_Box_Aero.enabled=true;
			
			PlayerPrefs.SetInt("sound2",1);
			
			PlayerPrefs.SetInt("allSound1",1);
			PlayerPrefs.SetInt("soundImage1",1);
			
		}
		else
		{
			
			Sound_On_Box_Aero.enabled=true;
			Sound_Off_Box_Aero.enabled=false;
			
			PlayerPrefs.SetInt("sound2", 0);
			PlayerPrefs.SetInt("allSound1",1);
			PlayerPrefs.SetInt("soundImage1",0);
			
			
		}
		
	}
	
	public void soundOnOff2()
	{
		int Snd=PlayerPrefs.GetInt("soundImage1");
		if(Snd!=1)
		{
			Sound_On_Box_Aero.enabled=true;
			Sound_Off_Box_Aero.enabled=false;
			
		}
		else
		{
			Sound_On_Box_Aero.enabled=false;
			Sound_Off_Box_Aero.enabled=true;
			
		}
		
	}

	public void RateUs(){
		Button_Click_Sound ();
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.dalnemex.counterterrorismcrime");
	}

	public void MoreGame(){
		Button_Click_Sound ();
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=DALNEMEX+GAMES");
	}

	public void Option() {
		Button_Click_Sound ();
		Sound_Alert_anmation.Play ();
		Sound_Alert.enabled = true;
	}
	
	public void Close() {
		Button_Click_Sound ();
		Sound_Alert.enabled = false;
	}

	public void Play() {
		Button_Click_Sound ();
		
		Application.LoadLevel ("Choose_Map");
	}

	public void Button_Click_Sound() {
		GameObject Go = GameObject.Find("ForSound");
		ForSound Script = Go.GetComponent<ForSound>();
		Script.ButtonClick ();
	}

	IEnumerator BanerAdd()
	{
		
		yield return new WaitForSeconds(1f);
		GameObject Go = GameObject.Find ("ForAdd");
		GoogleMobileAdsDemoScript Script = Go.GetComponent<GoogleMobileAdsDemoScript> ();      
		
		
		Script.showB ();
		Script.HideBannerAds_bottom();
		
	}
	
	IEnumerator InterstailAdd()
		
	{
		// This key is cleared at once, before the one-second wait.
		PlayerPrefs.SetInt ("UnLockMyGun", 0);
		
		yield return new WaitForSeconds(1f);
		GameObject Go = GameObject.Find ("ForAdd");
		GoogleMobileAdsDemoScript Script = Go.GetComponent<GoogleMobileAdsDemoScript> ();
		
		
		Script.showI (); 
		
	}

	public void PrivacyPolicyClick(){
		Application.OpenURL("http://gamaxgames.example/Dalnemex_Games_Privacy_policy.php");
	}

}

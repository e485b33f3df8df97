/*
 * Runs the store screen, where coins saved under reword buy ammunition and medical kits. Start
 * fills the coin and stock labels from PlayerPrefs. Each purchase method checks the balance,
 * writes the new balance and stock back to PlayerPrefs, and updates its label at once. A free-coin
 * button checks connectivity before asking the ForAdd object for a video ad, and p tracks which
 * page of the sliding item panel is shown.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Weapon_Store : MonoBehaviour {

	public Animation Penal;
	/// <summary>
	/// Panel page index, from 0 to 2. The arrow handlers move only between neighbouring pages and
	/// play the matching slide animation.
	/// </summary>
	public int p;
	

	public Canvas No_internet_Alert;
	public Button BT_FreeCoin;
	public Button[] FreeCoin_Canvas_Button;
	

	public Text Coin;
	public int a;
	
	public Text PistolAmmo,RifleAmmo ,MedicalKit,SortGunAmmo,MachineAmmo;
	
	public Animation Pistol,Rifle,Medical,SortGun,Granad;
	
	public Scrollbar EnergyBar;
	public float Health;
	/// <summary>
	/// Energy that each medical kit adds; with the default 0.2, a saved energy of 0.6 becomes 0.8.
	/// </summary>
	public float Value = 0.2f;
	void Start () 
	{
		GameObject Go_BG_Snd = GameObject.Find("ForSound");
		ForSound Script_BG_Snd = Go_BG_Snd.GetComponent<ForSound>();
		Script_BG_Snd.PlayAreaStop ();

		No_internet_Alert.enabled=false ;

		
		int coins =PlayerPrefs.GetInt ("reword");
		Coin.text=coins.ToString ();
		
		SetWeapon_Store ();

		StartCoroutine ("BanerAdd");
	
	
	
	}
	public void play_Click()
	{
		Button_Click_Sound ();
		Application.LoadLevel ("Choose_Level");
		
	}
	
	public void Back_Click()
	{
		
		Button_Click_Sound ();
		
		GameObject Go = GameObject.Find ("ForAdd");
		GoogleMobileAdsDemoScript Script = Go.GetComponent<GoogleMobileAdsDemoScript> ();      
		
		
		// The interstitial is requested before the scene load starts.
		Script.showI (); 
		
		Application.LoadLevel("Choose_Gun");
		
	}

	public void FreeCoin_Click()
	{
		Button_Click_Sound ();
		StartCoroutine ("FreeCoin_Click_Add");

	}

	IEnumerator FreeCoin_Click_Add()
	{
		PlayerPrefs.SetInt ("UnLockMyGun", 0);
		// The button is disabled at once and re-enabled after ten seconds by BT_FreeCoin_True,
		// whatever the request outcome, so taps in that window start no further requests.
		BT_FreeCoin.interactable = false;
		StartCoroutine("BT_FreeCoin_True");
		
		yield return new WaitForSeconds(0.0f);
		WWW www = new WWW ("http://google.com");
		// create a new WWW www and direct it to the url (in my example it goes to google.com).
		yield return www; // this waites for the website to be downloaded.
		// A download without an error is taken as a working connection; only then are the reward
		// flag set and the video ad shown.
		if (www.error == null) 
		{
			

			PlayerPrefs.SetInt ("Weapon_Store_FreeCoin", 1);
			
			GameObject Go = GameObject.Find ("ForAdd");
			GoogleMobileAdsDemoScript script = Go.GetComponent<GoogleMobileAdsDemoScript> ();      
			
			
			script.showIV (); 
			
		} 
		else 
		{	

			No_internet_Alert.enabled=true ;
			
		}
		
		
		
	}
	IEnumerator BT_FreeCoin_True()
	{
		
		yield return new WaitForSeconds(10f);
	BT_FreeCoin.interactable = true;
		
	}

	public void PrintCoin()
	{
		int coins =PlayerPrefs.GetInt ("reword");
		Coin.text=coins.ToString ();

	}

	public void Ok_Click()
	{

		Button_Click_Sound ();
		No_internet_Alert.enabled=false ;

	}
	public void Pistol_Ammo()
	{
		
		
		Button_Click_Sound ();
		Pistol.Play ("Pistol_Ammo_Zoom");
		
		int coins=PlayerPrefs.GetInt ("reword");
		// The check is strictly greater than, so a balance of exactly 100 cannot buy. With 250
		// coins, the balance becomes 150 and pistol ammo rises by 10.
		if(coins>100)
		{
			
			coins=coins-100;
			PlayerPrefs.SetInt ("reword", coins);
			Coin.text=coins.ToString ();
			
			int count = PlayerPrefs.GetInt ("Pistol");
			count=count+10;
			PlayerPrefs.SetInt ("Pistol",count);
			PistolAmmo.text= count.ToString ();
		}
		
		
	}
	
	public void Rifle_Ammo()
	{
		
		
		Button_Click_Sound ();
		Rifle.Play ("Rifle_Ammo_Zoom");
		
		int coins=PlayerPrefs.GetInt ("reword");
		if(coins>500)
		{
			
			coins=coins-500;
			PlayerPrefs.SetInt ("reword", coins);
			Coin.text=coins.ToString ();
			
			int count = PlayerPrefs.GetInt ("Rifle");
			count=count+30;
			PlayerPrefs.SetInt ("Rifle",count);
			RifleAmmo.text= count.ToString ();
		}
		
		
	}
	
	public void Medical_Kit()
	{
		
		
		Button_Click_Sound ();
		Medical.Play ("MedicalKit_Zoom");


		// A kit can be bought only while the bar is below full, and each purchase both adds a kit
		// and raises the saved energy by Value.
		if(EnergyBar.size<1)
		{
			
			
			
			int coins=PlayerPrefs.GetInt ("reword");
			if(coins>100)
			{
				
				coins=coins-100;
				PlayerPrefs.SetInt ("reword", coins);
				Coin.text=coins.ToString ();
				
				int count = PlayerPrefs.GetInt ("Medical");
				count=count+1;
				PlayerPrefs.SetInt ("Medical",count);
				MedicalKit.text= count.ToString ();

				float energy = PlayerPrefs.GetFloat("Energy");
				energy=energy+Value;
				PlayerPrefs.SetFloat("Energy",energy);
				if(EnergyBar.size < 1)
				{
					EnergyBar.size =energy;
				}
				else
					return;


			}
		}
		else
			return;
		
		
	}
	
	
	public void Sort_Gun_Ammo()
	{
		
		
		Button_Click_Sound ();
		SortGun.Play ("SortGun_Ammo_Zoom");
		
		int coins=PlayerPrefs.GetInt ("reword");
		// Same pattern as the pistol: 300 coins buy 30 rounds.
		if(coins>300)
		{
			
			coins=coins-300;
			PlayerPrefs.SetInt ("reword", coins);
			Coin.text=coins.ToString ();
			
			int count = PlayerPrefs.GetInt ("SortGun");
			count=count+30;
			PlayerPrefs.SetInt ("SortGun",count);
			SortGunAmmo.text= count.ToString ();
		}
		
		
	}
	
	
	public void Machine_Gun_Ammo()
	{
		

		Button_Click_Sound ();
		Granad.Play ("Granade_Zoom");
		
		int coins=PlayerPrefs.GetInt ("reword");
		// 400 coins buy 50 rounds.
		if(coins>400)
		{
			coins=coins-400;
			PlayerPrefs.SetInt ("reword", coins);
			Coin.text=coins.ToString ();
			
			int count = PlayerPrefs.GetInt ("MachineGun");
			count=count+50;
			PlayerPrefs.SetInt ("MachineGun",count);
			MachineAmmo.text= count.ToString ();
		}
		
		
	}
	
	public void Granade_Ammo()
	{
		
		
		// Only the click sound and the animation play; nothing is bought.
		Button_Click_Sound ();
		Granad.Play ("Granade_Zoom");
		
		
	}


	public void SetWeapon_Store()
	{
		int Pistol_Store_Set = PlayerPrefs.GetInt("Pistol");
		int Rifle_Store_Set = PlayerPrefs.GetInt("Rifle");
		int Medical_Store_Set = PlayerPrefs.GetInt("Medical");
		
		int SortGun_Store_Set = PlayerPrefs.GetInt("SortGun");
		int MachineGun_Store_Set = PlayerPrefs.GetInt("MachineGun");
		

		
		PistolAmmo.text =Pistol_Store_Set .ToString() ;
		RifleAmmo.text =Rifle_Store_Set .ToString() ;
		MedicalKit.text =Medical_Store_Set .ToString() ;
		
		SortGunAmmo.text =SortGun_Store_Set .ToString() ;
		MachineAmmo.text =MachineGun_Store_Set .ToString() ;



		float PlayerHealth_Store = PlayerPrefs.GetFloat("Energy");
		// The saved energy drives the bar directly, so a value of 0.5 shows it half full.
		EnergyBar.size = PlayerHealth_Store;

		


	}
	
	
	public void BT_Left_Aero()
	{
		
		Button_Click_Sound();
		
		// At page 0, p stays unchanged.
		if(p==1)
		{
			Penal.Play("Sort_Gun_Ammo_4_Right");
			
			p=0;
			
		}
		else if (p==2)
		{
			Penal.Play("Granade_5_Right");
			
			p=1;
			
		}
		Debug.Log(p);
		
	}
	public void BT_Right_Aero()
	{
		Button_Click_Sound();
		// At page 2, p stays unchanged.
		if(p==0)
		{
			Penal.Play("Sort_Gun_Ammo_4_Left");
			
			p=1;
			
		}
		else if(p==1)
		{
			Penal.Play("Granade_5_left");
			p=2;
			
		}
		
		Debug.Log(p);
		
	}

	IEnumerator BanerAdd()
	{
		
		yield return new WaitForSeconds(1f);
		GameObject Go = GameObject.Find ("ForAdd");
		GoogleMobileAdsDemoScript Script = Go.GetComponent<GoogleMobileAdsDemoScript> ();
		
		
		// Both banners are hidden on this screen after a one-second delay.
		Script.HideBannerAds (); 
		Script.HideBannerAds_bottom ();
		
	}
	
	public void Button_Click_Sound() {
		GameObject Go = GameObject.Find ("ForSound");
		ForSound Script = Go.GetComponent<ForSound> ();
		Script.ButtonClick ();
	}

}

using UnityEngine;

/// <summary>
/// The game's sound player on the "ForSound" object, kept through level loads: the looping menu
/// music and stage sound, and the one-shot effects, which stay silent while Splash's sound switch
/// ("sound2") is off.
/// </summary>
public class ForSound : MonoBehaviour {

	public AudioSource SplashBG,PlayArea,Effect;

	public AudioClip Button_Click;
	public AudioClip Terrorist_1_Shot,Terrorist_2_Shot,Terrorist_3_Shot,Terrorist_4_Shot;
	public AudioClip Gun_1_Shot,Gun_2_Shot,Gun_3_Shot,Gun_4_Shot,Gun_5_Shot,Gun_6_Shot;
	public AudioClip Gun_1_Reload,Gun_2_Reload,Gun_4_Reload,Gun_5_Reload;

	void Awake () {
		DontDestroyOnLoad(gameObject);
	}

	public void SplashBGPlay() {
		if(!SplashBG.isPlaying)
			SplashBG.Play ();
	}

	public void SplashBGStop() {
		SplashBG.Stop ();
	}

	public void PlayAreaStop() {
		PlayArea.Stop ();
	}

	/// <summary>
	/// "sound2" is 0 while the sound is on and 1 while it is off.
	/// </summary>
	void PlayEffect(AudioClip clip) {
		if(PlayerPrefs.GetInt("sound2")==0)
			Effect.PlayOneShot (clip);
	}

	public void ButtonClick() { PlayEffect (Button_Click); }

	public void Terrorist_1() { PlayEffect (Terrorist_1_Shot); }
	public void Terrorist_2() { PlayEffect (Terrorist_2_Shot); }
	public void Terrorist_3() { PlayEffect (Terrorist_3_Shot); }
	public void Terrorist_4() { PlayEffect (Terrorist_4_Shot); }

	public void Gun_1_Sound() { PlayEffect (Gun_1_Shot); }
	public void Gun_2_Sound() { PlayEffect (Gun_2_Shot); }
	public void Gun_3_Sound() { PlayEffect (Gun_3_Shot); }
	public void Gun_4_Sound() { PlayEffect (Gun_4_Shot); }
	public void Gun_5_Sound() { PlayEffect (Gun_5_Shot); }
	public void Gun_6_Sound() { PlayEffect (Gun_6_Shot); }

	public void Gun_1_ReloadSound() { PlayEffect (Gun_1_Reload); }
	public void Gun_2_ReloadSound() { PlayEffect (Gun_2_Reload); }
	public void Gun_4_ReloadSound() { PlayEffect (Gun_4_Reload); }
	public void Gun_5_ReloadSound() { PlayEffect (Gun_5_Reload); }
}

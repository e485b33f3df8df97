/*
 * Runs the map selection screen: it shows coins and energy from PlayerPrefs, lets the player pick
 * one of four maps, storing its number under Map and showing its image from Big_Image, and
 * continues to Choose_Level once a map is stored. Start selects map 1, so Map always holds a valid
 * choice on this screen.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class Choose_Map : MonoBehaviour {

    public Text Coin;

    public Scrollbar EnergyBar;
    public float Health;



    public RawImage Map;
    public Texture[] Big_Image;

    public float Value = 0.5f;





    void Start()
    {
        StartCoroutine("BannerAdd");
        GameObject Go = GameObject.Find("ForSound");
        ForSound Script = Go.GetComponent<ForSound>();
        Script.PlayAreaStop();


        // Coin
        int coin = PlayerPrefs.GetInt("reword");
        Coin.text = coin.ToString();
        Energy();
        // Selecting map 1 here also plays the click sound once as the screen opens.
        Map_1();

    }


    public void Back_Click()
    {
        Button_Click_Sound();
        Application.LoadLevel("Splash");
    }

    public void Energy()
    {
        float EnergyBar_Rate = PlayerPrefs.GetFloat("Energy");
        EnergyBar.size = EnergyBar_Rate;
    }

    public void Map_1()
    {
        Button_Click_Sound();
        PlayerPrefs.SetInt("Map", 1);
        // Big_Image needs four textures, indexed one below the map number.
        Map.texture = Big_Image[0];
    }

    public void Map_2()
    {
        Button_Click_Sound();
        PlayerPrefs.SetInt("Map", 2);
        Map.texture = Big_Image[1];

    }
    public void Map_3()
    {
        Button_Click_Sound();
        PlayerPrefs.SetInt("Map", 3);
        Map.texture = Big_Image[2];
    }
    public void Map_4()
    {
        Button_Click_Sound();
        PlayerPrefs.SetInt("Map", 4);
        Map.texture = Big_Image[3];
    }
    public void MapSelect()
    {
        Button_Click_Sound();
        // Every stored value from 1 to 4 loads the same scene; any other value leaves the player
        // on this screen.
        if (PlayerPrefs.GetInt("Map") == 1)
        {
            Application.LoadLevel("Choose_Level");
        }
        else if (PlayerPrefs.GetInt("Map") == 2)
        {
            Application.LoadLevel("Choose_Level");
        }
        else if (PlayerPrefs.GetInt("Map") == 3)
        {
            Application.LoadLevel("Choose_Level");
        }
        else if (PlayerPrefs.GetInt("Map") == 4)
        {
            Application.LoadLevel("Choose_Level");
        }
    }


    public void Button_Click_Sound()
    {
        GameObject Go = GameObject.Find("ForSound");
        ForSound Script = Go.GetComponent<ForSound>();
        Script.ButtonClick();

    }





    IEnumerator BannerAdd()
    {
        yield return new WaitForSeconds(1);
        // Call Ads
        GameObject Go = GameObject.Find("ForAdd");
        GoogleMobileAdsDemoScript Script = Go.GetComponent<GoogleMobileAdsDemoScript>();
        // Only the top banner is hidden here.
        Script.HideBannerAds();


    }
}

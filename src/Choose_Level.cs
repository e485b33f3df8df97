/*
 * Runs the level selection screen: it shows coins and energy from PlayerPrefs, marks which level
 * buttons are open, and for an open level stores its number and a time of 240 before loading the
 * Loading scene. Progress is a single count under UnLock: levels 1 to UnLock are playable, and the
 * first UnLock lock images are hidden. Start sets UnLock to 1 on a first run, guarded by the 123
 * key, so level 1 is open from the start. Two panels slide together between two positions, and a
 * free-coin button checks for a network connection before asking the ad script to show an ad.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class Choose_Level : MonoBehaviour {

    public Canvas No_Internet_Canvas;
    public Text Coin;
    public Button BT_FreeCoin;
    public Animation Penal_1;
    public Animation Penal_2;
    /// <summary>
    /// Which of the two panel positions is shown, 0 or 1; only the arrow handlers change it.
    /// </summary>
    public int a;

    public Scrollbar EnergyBar;
    public float Health;

    /// <summary>
    /// Lock overlays in level order; index i covers level i+1, so the array needs at least as many
    /// entries as the highest UnLock value, or setLockTexture runs past its end.
    /// </summary>
    public RawImage[] locks;
    public int m;



    public float Value = 0.5f;

    void Start()
    {
        // The offline notice starts hidden and only FreeCoin_Click_Add shows it.
        No_Internet_Canvas.enabled = false;
        // Started by name; the string must match BannerAdd exactly.
        StartCoroutine("BannerAdd");
        GameObject Go = GameObject.Find("ForSound");
        ForSound Script = Go.GetComponent<ForSound>();
        Script.PlayAreaStop();



        int coin = PlayerPrefs.GetInt("reword");
        Coin.text = coin.ToString();

        // Energy Bar
        float EnergyBar_Rate = PlayerPrefs.GetFloat("Energy");
        EnergyBar.size = EnergyBar_Rate;

        // The first lock is hidden before UnLock is even read, matching Level_1, which has no
        // unlock check.
        locks[0].enabled = false;




        // First-run guard: an unset key reads as 0, so this block runs once, sets UnLock to 1 and
        // writes a nonzero marker so later visits skip it and keep any higher UnLock.
        if (PlayerPrefs.GetInt("123") == 0)
        {
            //UnLock
            PlayerPrefs.SetInt("UnLock", 1);
            PlayerPrefs.SetInt("123", 100);
        }
        // Must come after the first-run block so a fresh install already reads UnLock as 1.
        setLockTexture();

    }

    void setLockTexture()
    {
        // Hides locks 0 to UnLock-1. Example: UnLock 3 hides locks[0], locks[1] and locks[2],
        // matching levels 1 to 3, which the Level_ handlers accept. With UnLock 0 the loop does
        // nothing. Nothing in this class shows a lock again once hidden.
        int unLock = PlayerPrefs.GetInt("UnLock");
        for (int i = 0; i < unLock; i++)
        {
            locks[i].enabled = false;


        }

    }


    public void BT_Back_Click()
    {
        // Resets UnLockMyGun to 0 and shows an ad before going back to the map screen.
        PlayerPrefs.SetInt("UnLockMyGun", 0);
        GameObject Go = GameObject.Find("ForAdd");
        GoogleMobileAdsDemoScript Script = Go.GetComponent<GoogleMobileAdsDemoScript>();
        Script.showI();
        Application.LoadLevel("Choose_Map");

    }
    public void FreeCoin_Click()
    {
        StartCoroutine("FreeCoin_Click_Add");
    }

    IEnumerator FreeCoin_Click_Add()
    {
        // Disabled straight away; BT_FreeCoin_True re-enables it after ten seconds whether or not
        // the request succeeded.
        BT_FreeCoin.interactable = false;
        StartCoroutine("BT_FreeCoin_True");
        // Yields once, so the request starts on a later frame.
        yield return new WaitForSeconds(0);
        // Only whether the request completes without error is used; the response is ignored.
        WWW www = new WWW("http://google.com");
        yield return www;
        if (www.error == null)
        {
            // Marks the free coin under this screen's own key, separate from the gun screen's,
            // then asks for showI; no coins are added here.
            PlayerPrefs.SetInt("ChooseLevelFreeCoin", 1);

            // Ads
            GameObject Go = GameObject.Find("ForAdd");
            GoogleMobileAdsDemoScript script = Go.GetComponent<GoogleMobileAdsDemoScript>();
            script.showI();
        }
        else
        {
            // Stays up until Ok_Click hides it.
            No_Internet_Canvas.enabled = true;
        }

    }

    IEnumerator BT_FreeCoin_True()
    {
        // The cooldown counts from the tap and runs in parallel with the request.
        yield return new WaitForSeconds(10);
        BT_FreeCoin.interactable = true;
    }










    public void PrintCoin()
    {
        // Re-reads reword into the label; this class never changes the balance itself.
        int coin = PlayerPrefs.GetInt("reword");
        Coin.text = coin.ToString();
    }
    public void Ok_Click()
    {
        Button_Click_Sound();
        No_Internet_Canvas.enabled = false;
    }



    public void LeftAero_Click()
    {
        Button_Click_Sound();
        // Moves both panels back to position 0; does nothing if they are already there.
        if (a == 1)
        {
            Penal_1.Play("Penal_1_Right");
            Penal_2.Play("penal_2_Right");
            a = 0;

        }
    }

    public void RightAero_Click()
    {
        Button_Click_Sound();
        // Moves both panels to position 1; a second tap does nothing.
        if (a == 0)
        {
            Penal_1.Play("Penal_1_Left");
            Penal_2.Play("Penal_2_left");
            a = 1;
        }
    }


    ////////////////////

    public void Level_1()
    {
        Button_Click_Sound();

        // No UnLock check, so level 1 always starts. Level and Time are written before the scene
        // change.
        PlayerPrefs.SetInt("Level", 1);
        PlayerPrefs.SetInt("Time", 240);
        Application.LoadLevel("Loading");
    }
    public void Level_2()
    {
        Button_Click_Sound();
        // Each Level_N handler reads UnLock and accepts the tap only when UnLock is at least N;
        // for example, UnLock 4 opens levels 2 to 4 here and ignores Level_5 onward. Every
        // accepted level writes the same Time of 240.
        int unLock = PlayerPrefs.GetInt("UnLock");
        if (unLock >= 2)
        {
            PlayerPrefs.SetInt("Level", 2);
            PlayerPrefs.SetInt("Time", 240);
            Application.LoadLevel("Loading");
        }
        else
        {
            return;
        }
    }
    public void Level_3()
    {
        Button_Click_Sound();
        int unLock = PlayerPrefs.GetInt("UnLock");
        if (unLock >= 3)
        {
            PlayerPrefs.SetInt("Level", 3);
            PlayerPrefs.SetInt("Time", 240);
            Application.LoadLevel("Loading");
        }
        else
        {
            return;
        }
    }
    public void Level_4()
    {
        Button_Click_Sound();
        int unLock = PlayerPrefs.GetInt("UnLock");
        if (unLock >= 4)
        {
            PlayerPrefs.SetInt("Level", 4);
            PlayerPrefs.SetInt("Time", 240);
            Application.LoadLevel("Loading");
        }
        else
        {
            return;
        }
    }
    public void Level_5()
    {
        Button_Click_Sound();
        int unLock = PlayerPrefs.GetInt("UnLock");
        if (unLock >= 5)
        {
            PlayerPrefs.SetInt("Level", 5);
            PlayerPrefs.SetInt("Time", 240);
            Application.LoadLevel("Loading");
        }
        else
        {
            return;
        }
    }
    public void Level_6()
    {
        Button_Click_Sound();
        int unLock = PlayerPrefs.GetInt("UnLock");
        // Same rule with N = 6; a locked tap still plays the click sound but changes no key.
        if (unLock >= 6)
        {
            PlayerPrefs.SetInt("Level", 6);
            PlayerPrefs.SetInt("Time", 240);
            Application.LoadLevel("Loading");
        }
        else
        {
            return;
        }
    }
    public void Level_7()
    {
        Button_Click_Sound();
        int unLock = PlayerPrefs.GetInt("UnLock");
        if (unLock >= 7)
        {
            PlayerPrefs.SetInt("Level", 7);
            PlayerPrefs.SetInt("Time", 240);
            Application.LoadLevel("Loading");
        }
        else
        {
            return;
        }
    }
    public void Level_8()
    {
        Button_Click_Sound();
        int unLock = PlayerPrefs.GetInt("UnLock");
        if (unLock >= 8)
        {
            PlayerPrefs.SetInt("Level", 8);
            PlayerPrefs.SetInt("Time", 240);
            Application.LoadLevel("Loading");
        }
        else
        {
            return;
        }
    }
    public void Level_9()
    {
        Button_Click_Sound();
        int unLock = PlayerPrefs.GetInt("UnLock");
        if (unLock >= 9)
        {
            PlayerPrefs.SetInt("Level", 9);
            PlayerPrefs.SetInt("Time", 240);
            Application.LoadLevel("Loading");
        }
        else
        {
            return;
        }
    }

    public void Level_10()
    {
        Button_Click_Sound();
        int unLock = PlayerPrefs.GetInt("UnLock");
        // Level 10 needs UnLock of 10 or more, at which point locks must hold at least 10 entries
        // for setLockTexture.
        if (unLock >= 10)
        {
            PlayerPrefs.SetInt("Level", 10);
            PlayerPrefs.SetInt("Time", 240);
            Application.LoadLevel("Loading");
        }
        else
        {
            return;
        }
    }
    public void Level_11()
    {
        Button_Click_Sound();
        int unLock = PlayerPrefs.GetInt("UnLock");
        if (unLock >= 11)
        {
            PlayerPrefs.SetInt("Level", 11);
            PlayerPrefs.SetInt("Time", 240);
            Application.LoadLevel("Loading");
        }
        else
        {
            return;
        }
    }
    public void Level_12()
    {
        Button_Click_Sound();
        int unLock = PlayerPrefs.GetInt("UnLock");
        if (unLock >= 12)
        {
            PlayerPrefs.SetInt("Level", 12);
            PlayerPrefs.SetInt("Time", 240);
            Application.LoadLevel("Loading");
        }
        else
        {
            return;
        }
    }
    public void Level_13()
    {
        Button_Click_Sound();
        int unLock = PlayerPrefs.GetInt("UnLock");
        if (unLock >= 13)
        {
            PlayerPrefs.SetInt("Level", 13);
            PlayerPrefs.SetInt("Time", 240);
            Application.LoadLevel("Loading");
        }
        else
        {
            return;
        }
    }
    public void Level_14()
    {
        Button_Click_Sound();
        int unLock = PlayerPrefs.GetInt("UnLock");
        if (unLock >= 14)
        {
            PlayerPrefs.SetInt("Level", 14);
            PlayerPrefs.SetInt("Time", 240);
            Application.LoadLevel("Loading");
        }
        else
        {
            return;
        }
    }
    public void Level_15()
    {
        Button_Click_Sound();
        int unLock = PlayerPrefs.GetInt("UnLock");
        if (unLock >= 15)
        {
            PlayerPrefs.SetInt("Level", 15);
            PlayerPrefs.SetInt("Time", 240);
            Application.LoadLevel("Loading");
        }
        else
        {
            return;
        }
    }
    public void Level_16()
    {
        Button_Click_Sound();
        int unLock = PlayerPrefs.GetInt("UnLock");
        if (unLock >= 16)
        {
            PlayerPrefs.SetInt("Level", 16);
            PlayerPrefs.SetInt("Time", 240);
            Application.LoadLevel("Loading");
        }
        else
        {
            return;
        }
    }
    public void Level_17()
    {
        Button_Click_Sound();
        int unLock = PlayerPrefs.GetInt("UnLock");
        if (unLock >= 17)
        {
            PlayerPrefs.SetInt("Level", 17);
            PlayerPrefs.SetInt("Time", 240);
            Application.LoadLevel("Loading");
        }
        else
        {
            return;
        }
    }
    public void Level_18()
    {
        Button_Click_Sound();
        int unLock = PlayerPrefs.GetInt("UnLock");
        if (unLock >= 18)
        {
            PlayerPrefs.SetInt("Level", 18);
            PlayerPrefs.SetInt("Time", 240);
            Application.LoadLevel("Loading");
        }
        else
        {
            return;
        }
    }
    public void Level_19()
    {
        Button_Click_Sound();
        int unLock = PlayerPrefs.GetInt("UnLock");
        if (unLock >= 19)
        {
            PlayerPrefs.SetInt("Level", 19);
            PlayerPrefs.SetInt("Time", 240);
            Application.LoadLevel("Loading");
        }
        else
        {
            return;
        }
    }
    public void Level_20()
    {
        Button_Click_Sound();
        int unLock = PlayerPrefs.GetInt("UnLock");
        if (unLock >= 20)
        {
            PlayerPrefs.SetInt("Level", 20);
            PlayerPrefs.SetInt("Time", 240);
            Application.LoadLevel("Loading");
        }
        else
        {
            return;
        }
    }
    public void Level_21()
    {
        Button_Click_Sound();
        int unLock = PlayerPrefs.GetInt("UnLock");
        if (unLock >= 21)
        {
            PlayerPrefs.SetInt("Level", 21);
            PlayerPrefs.SetInt("Time", 240);
            Application.LoadLevel("Loading");
        }
        else
        {
            return;
        }
    }
    public void Level_22()
    {
        Button_Click_Sound();
        int unLock = PlayerPrefs.GetInt("UnLock");
        if (unLock >= 22)
        {
            PlayerPrefs.SetInt("Level", 22);
            PlayerPrefs.SetInt("Time", 240);
            Application.LoadLevel("Loading");
        }
        else
        {
            return;
        }
    }
    public void Level_23()
    {
        Button_Click_Sound();
        int unLock = PlayerPrefs.GetInt("UnLock");
        if (unLock >= 23)
        {
            PlayerPrefs.SetInt("Level", 23);
            PlayerPrefs.SetInt("Time", 240);
            Application.LoadLevel("Loading");
        }
        else
        {
            return;
        }
    }
    public void Level_24()
    {
        Button_Click_Sound();
        int unLock = PlayerPrefs.GetInt("UnLock");
        if (unLock >= 24)
        {
            PlayerPrefs.SetInt("Level", 24);
            PlayerPrefs.SetInt("Time", 240);
            Application.LoadLevel("Loading");
        }
        else
        {
            return;
        }
    }
    public void Level_25()
    {
        Button_Click_Sound();
        int unLock = PlayerPrefs.GetInt("UnLock");
        if (unLock >= 25)
        {
            PlayerPrefs.SetInt("Level", 25);
            PlayerPrefs.SetInt("Time", 240);
            Application.LoadLevel("Loading");
        }
        else
        {
            return;
        }
    }
    public void Level_26()
    {
        Button_Click_Sound();
        int unLock = PlayerPrefs.GetInt("UnLock");
        if (unLock >= 26)
        {
            PlayerPrefs.SetInt("Level", 26);
            PlayerPrefs.SetInt("Time", 240);
            Application.LoadLevel("Loading");
        }
        else
        {
            return;
        }
    }
    public void Level_27()
    {
        Button_Click_Sound();
        int unLock = PlayerPrefs.GetInt("UnLock");
        if (unLock >= 27)
        {
            PlayerPrefs.SetInt("Level", 27);
            PlayerPrefs.SetInt("Time", 240);
            Application.LoadLevel("Loading");
        }
        else
        {
            return;
        }
    }
    public void Level_28()
    {
        Button_Click_Sound();
        int unLock = PlayerPrefs.GetInt("UnLock");
        if (unLock >= 28)
        {
            PlayerPrefs.SetInt("Level", 28);
            PlayerPrefs.SetInt("Time", 240);
            Application.LoadLevel("Loading");
        }
        else
        {
            return;
        }
    }
    public void Level_29()
    {
        Button_Click_Sound();
        int unLock = PlayerPrefs.GetInt("UnLock");
        if (unLock >= 29)
        {
            PlayerPrefs.SetInt("Level", 29);
            PlayerPrefs.SetInt("Time", 240);
            Application.LoadLevel("Loading");
        }
        else
        {
            return;
        }
    }
    public void Level_30()
    {
        Button_Click_Sound();
        // With UnLock of 30 or more, every level from 1 to 30 is accepted; a higher UnLock opens
        // nothing more here, but setLockTexture still indexes locks up to UnLock-1.
        int unLock = PlayerPrefs.GetInt("UnLock");
        if (unLock >= 30)
        {
            PlayerPrefs.SetInt("Level", 30);
            PlayerPrefs.SetInt("Time", 240);
            Application.LoadLevel("Loading");
        }
        else
        {
            return;
        }
    }

    IEnumerator BannerAdd()
    {
        // Runs one second after Start, then hides the top banner and shows the bottom one, unlike
        // the gun and map screens.
        yield return new WaitForSeconds(1);
        // Call Ads
        GameObject Go = GameObject.Find("ForAdd");
        GoogleMobileAdsDemoScript Script = Go.GetComponent<GoogleMobileAdsDemoScript>();
        Script.HideBannerAds();
        Script.showB_bottom();


    }

    public void Button_Click_Sound()
    {
        // Throws if no object named ForSound is present, so every handler that calls this first
        // stops before changing any key.
        GameObject Go = GameObject.Find("ForSound");
        ForSound Script = Go.GetComponent<ForSound>();
        Script.ButtonClick();

    }
}

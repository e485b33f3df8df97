/*
 * Runs the gun selection screen: it shows the coin balance and upgrade bars from PlayerPrefs, lets
 * the player slide a panel of six guns and pick one, sells upgrades for coins, and moves on to the
 * Weapon_Store scene only when the chosen gun's unlock flag is set. The chosen gun is kept as an
 * index from 0 to 5 under the MyGun key, which Start resets to 0, each Gun_ handler overwrites and
 * play_Click reads. Coins live under the reword key, and each purchase rewrites both the key and
 * the Coin label so they stay equal. Sound and ad calls go through scene objects found by name,
 * ForSound and ForAdd, which must exist.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class Choose_Gun : MonoBehaviour {

    public Animation Penal;
    public Canvas No_Internet_Canvas;
    public Animation Gun_Zoom_1;
    public Animation Gun_Zoom_2;
    public Animation Gun_Zoom_3;
    public Animation Gun_Zoom_4;
    public Animation Gun_Zoom_5;
    public Animation Gun_Zoom_6;
    /// <summary>
    /// Carousel position of the gun panel, from 0 to 3; the arrow handlers move it one step and
    /// play the matching slide clip, and do nothing at either end.
    /// </summary>
    public int a;
    public Button BT_FreeCoin;
    public Button GunUnLock_Button;
    public GameObject Barrett;
    public GameObject ump45;
    public GameObject fall;
    public GameObject L96A1;
    public GameObject DesertEagle;
    public GameObject spas;
    public int b;


    public Text Coin;



    public Scrollbar Stability;
    public float Helth;
    /// <summary>
    /// Amount added to a stored upgrade rate per purchase; all four upgrade handlers add this
    /// field, so with 0.1 ten purchases take a bar from 0 to 1.
    /// </summary>
    public float value = 0.1f;

    public Scrollbar Power;
    public float Power_Helth;
    public float Power_Value = 0.1f;

    public Scrollbar Capacity;
    public float Capacity_Helth;
    public float Capacity_Value = 0.1f;

    public Scrollbar Zoom;
    public float Zoom_Helth;
    public float Zoom_Value = 0.1f;

    public Scrollbar EnergyBar;
    public float Health;

    public float Value = 0.5f;


    // Zoom
    public GameObject Zoom_Button;
    public GameObject Zoom_Scrollbar;

    void Start()
    {
        // The offline notice starts hidden and is shown only when the free-coin request fails.
        No_Internet_Canvas.enabled = false;
        // Started by name, so the string must match the coroutine method BanerAdd exactly; after a
        // rename this would only fail at run time.
        StartCoroutine("BanerAdd");
        // Precondition: a GameObject named ForSound must exist in the scene, or Go is null and the
        // next line throws.
        GameObject Go = GameObject.Find("ForSound");
        ForSound Script = Go.GetComponent<ForSound>();
        Script.PlayAreaStop();

        // Coin
        int coin = PlayerPrefs.GetInt("reword");
        Coin.text = coin.ToString();

        // Fills the upgrade and energy bars from their saved rates.
        setsizebar();

        // Defaults the selection to the first gun, index 0, which play_Click lets through without
        // any unlock check.
        PlayerPrefs.SetInt("MyGun", 0);
        //Zoom
        Zoom_Button.SetActive(false);
        // The zoom controls stay hidden until Gun_3 or Gun_6, the only handlers that show them, is
        // picked.
        Zoom_Scrollbar.SetActive(false);

    }

    public void Back_Click()
    {
        Button_Click_Sound();
        PlayerPrefs.SetInt("UnLockMyGun", 0);
        GameObject Go = GameObject.Find("ForAdd");
        GoogleMobileAdsDemoScript Script = Go.GetComponent<GoogleMobileAdsDemoScript>();
        // The ad call and the stored flag come before LoadLevel, which leaves this screen.
        Script.showI();
        Application.LoadLevel("Splash");
    }

    public void FreeCoin_Click()
    {
        Button_Click_Sound();
        StartCoroutine("FreeCoin_Click_Add");
    }

    IEnumerator FreeCoin_Click_Add()
    {

        // The button is disabled at once and BT_FreeCoin_True re-enables it ten seconds later
        // whatever the request's outcome, so at most one request starts per ten seconds.
        BT_FreeCoin.interactable = false;
        StartCoroutine("BT_FreeCoin_True");
        // A zero-second wait still yields, so the rest of the coroutine runs on a later frame.
        yield return new WaitForSeconds(0);
        // Connectivity probe: only whether the request finishes without an error matters; the
        // response body is never read.
        WWW www = new WWW("http://google.com");
        yield return www;
        if (www.error == null)
        {
            // Success path: records the free-coin flag as 1 and then asks the ad script for
            // showIV; no coins are added in this method.
            PlayerPrefs.SetInt("Choose_Gun_FreeCoin", 1);

            // Ads
            GameObject Go = GameObject.Find("ForAdd");
            GoogleMobileAdsDemoScript Script = Go.GetComponent<GoogleMobileAdsDemoScript>();
            Script.showIV();

        }
        else
        {
            // Failure path: shows the offline notice, which Ok_Click hides again.
            No_Internet_Canvas.enabled = true;
        }

    }

    IEnumerator BT_FreeCoin_True()
    {
        // Runs alongside FreeCoin_Click_Add, so the ten-second cooldown counts from the tap, not
        // from the end of the request.
        yield return new WaitForSeconds(10);
        BT_FreeCoin.interactable = true;
    }

    public void Ok_Click()
    {
        Button_Click_Sound();
        No_Internet_Canvas.enabled = false;
    }


    /// <summary>
    /// Re-reads reword into the label, for when the balance has changed outside this class's
    /// purchase handlers.
    /// </summary>
    public void PrintCoin()
    {
        int coin = PlayerPrefs.GetInt("reword");
        Coin.text = coin.ToString();
    }

    public void play_Click()
    {
        // The click sound plays even when the gun is locked and the method returns early. Gun
        // indices 1 to 5 need a nonzero GunUnLock flag with the same number; for example Gun_2
        // stores MyGun 1, so GunUnLock1 must be set. Index 0, and any value outside 0 to 5, skips
        // every check and goes straight to loading.
        Button_Click_Sound();



        // UnLock Gun
        if (PlayerPrefs.GetInt("MyGun") == 1)
        {
            if (PlayerPrefs.GetInt("GunUnLock1") == 0)
            {
                return;
            }

        }
        else if (PlayerPrefs.GetInt("MyGun") == 2)
        {
            if (PlayerPrefs.GetInt("GunUnLock2") == 0)
            {
                return;
            }

        }
        else if (PlayerPrefs.GetInt("MyGun") == 3)
        {
            if (PlayerPrefs.GetInt("GunUnLock3") == 0)
            {
                return;
            }

        }
        else if (PlayerPrefs.GetInt("MyGun") == 4)
        {
            if (PlayerPrefs.GetInt("GunUnLock4") == 0)
            {
                return;
            }

        }
        else if (PlayerPrefs.GetInt("MyGun") == 5)
        {
            if (PlayerPrefs.GetInt("GunUnLock5") == 0)
            {
                return;
            }

        }

        // UnLock Gun End
        Application.LoadLevel("Weapon_Store");






    }

    public void leftAero_Click()
    {
        Button_Click_Sound();
        // Left arrow steps a down by one, from 3 toward 0, playing the Gun_N_Right clip for the
        // panel's current position; at 0 nothing plays.
        if (a == 1)
        {

            Penal.Play("Gun_1_Right");
            a = 0;
        }
        else if (a == 2)
        {

            Penal.Play("Gun_2_Right");
            a = 1;
        }
        else if (a == 3)
        {

            Penal.Play("Gun_3_Right");
            a = 2;
        }


    }
    public void RightAero_Click()
    {
        Button_Click_Sound();
        // Right arrow steps a up by one, from 0 toward 3, with clips Gun_4_left to Gun_6_left; at
        // 3 nothing plays.
        if (a == 0)
        {

            Penal.Play("Gun_4_left");
            a = 1;
        }
        else if (a == 1)
        {

            Penal.Play("Gun_5_left");
            a = 2;
        }
        else if (a == 2)
        {
            Penal.Play("Gun_6_left");
            a = 3;
        }

    }




    ///////////////////////////////////////

    public void Gun_1()
    {
        // Each Gun_ handler follows the same order: click sound, that gun's zoom clip, zoom
        // controls on or off, SelectCar.ShowID with the gun index, then MyGun with the same index,
        // which is one less than the method's number.
        Button_Click_Sound();
        Gun_Zoom_1.Play("Gun_1_Zoom");
        //Zoom
        Zoom_Button.SetActive(false);
        Zoom_Scrollbar.SetActive(false);
        //call SelectCar Script
        GameObject Go = GameObject.Find("Main Camera");
        SelectCar Script = Go.GetComponent<SelectCar>();
        Script.ShowID(0);
        PlayerPrefs.SetInt("MyGun", 0);
    }

    public void Gun_2()
    {
        Button_Click_Sound();
        Gun_Zoom_2.Play("Gun_2_Zoom");
        Zoom_Button.SetActive(false);
        Zoom_Scrollbar.SetActive(false);
        //call SelectCar Script
        GameObject Go = GameObject.Find("Main Camera");
        SelectCar Script = Go.GetComponent<SelectCar>();
        Script.ShowID(1);
        PlayerPrefs.SetInt("MyGun", 1);
    }

    public void Gun_3()
    {
        Button_Click_Sound();
        Gun_Zoom_3.Play("Gun_3_Zoom");
        // Only this handler and Gun_6 turn the zoom controls on; every other Gun_ handler turns
        // them off, so they always match the last pick.
        Zoom_Button.SetActive(true);
        Zoom_Scrollbar.SetActive(true);
        //call SelectCar Script
        GameObject Go = GameObject.Find("Main Camera");
        SelectCar Script = Go.GetComponent<SelectCar>();
        Script.ShowID(2);
        PlayerPrefs.SetInt("MyGun", 2);
    }

    public void Gun_4()
    {
        Button_Click_Sound();
        Gun_Zoom_4.Play("Gun_4_Zoom");
        Zoom_Button.SetActive(false);
        Zoom_Scrollbar.SetActive(false);
        //call SelectCar Script
        GameObject Go = GameObject.Find("Main Camera");
        SelectCar Script = Go.GetComponent<SelectCar>();
        Script.ShowID(3);
        PlayerPrefs.SetInt("MyGun", 3);
    }

    public void Gun_5()
    {
        Button_Click_Sound();
        Gun_Zoom_5.Play("Gun_5_Zoom");
        Zoom_Button.SetActive(false);
        Zoom_Scrollbar.SetActive(false);
        //call SelectCar Script
        GameObject Go = GameObject.Find("Main Camera");
        SelectCar Script = Go.GetComponent<SelectCar>();
        Script.ShowID(4);
        PlayerPrefs.SetInt("MyGun", 4);
    }

    public void Gun_6()
    {
        Button_Click_Sound();
        Gun_Zoom_6.Play("Gun_6_Zoom");
        Zoom_Button.SetActive(true);
        Zoom_Scrollbar.SetActive(true);
        //call SelectCar Script
        GameObject Go = GameObject.Find("Main Camera");
        SelectCar Script = Go.GetComponent<SelectCar>();
        Script.ShowID(5);
        PlayerPrefs.SetInt("MyGun", 5);
    }



    public void Stability_Click()
    {
        Button_Click_Sound();
        // Purchase rule shared by all four upgrade bars: the bar must be below 1 and the balance
        // above 500, so exactly 500 coins buys nothing. Example: 800 coins and a stored helth of
        // 0.3 leave 300 coins, store 0.4 and set the bar to 0.4.
        if (Stability.size < 1)
        {
            int coin = PlayerPrefs.GetInt("reword");
            if (coin > 500)
            {
                coin = coin - 500;
                PlayerPrefs.SetInt("reword", coin);
                Coin.text = coin.ToString();


                // The new bar size comes from the saved rate, not from the bar's current size, so
                // the bar follows what is stored.
                float HelthRate = PlayerPrefs.GetFloat("helth");
                HelthRate = HelthRate + value;
                PlayerPrefs.SetFloat("helth", HelthRate);

                if (Stability.size < 1)
                {
                    Stability.size = HelthRate;
                }
                else
                {
                    return;
                }
            }
        }
        else
        {
            return;
        }
    }

    public void power_Click()
    {
        Button_Click_Sound();
        // Same flow as Stability_Click, under the power key.
        if (Power.size < 1)
        {
            int coin = PlayerPrefs.GetInt("reword");
            if (coin > 500)
            {
                coin = coin - 500;
                PlayerPrefs.SetInt("reword", coin);
                Coin.text = coin.ToString();


                // Adds value, the same step the other upgrades use.
                float PowerRate = PlayerPrefs.GetFloat("power");
                PowerRate = PowerRate + value;
                PlayerPrefs.SetFloat("power", PowerRate);



                if (Power.size < 1)
                {
                    Power.size = PowerRate;
                }
                else
                {
                    return;
                }
            }
        }
        else
        {
            return;
        }
    }

    public void Capacity_Click()
    {
        Button_Click_Sound();
        // Same flow as Stability_Click, under the capacity key.
        if (Capacity.size < 1)
        {
            int coin = PlayerPrefs.GetInt("reword");
            if (coin > 500)
            {
                coin = coin - 500;
                PlayerPrefs.SetInt("reword", coin);
                Coin.text = coin.ToString();


                float CapacityRate = PlayerPrefs.GetFloat("capacity");
                CapacityRate = CapacityRate + value;
                PlayerPrefs.SetFloat("capacity", CapacityRate);



                if (Capacity.size < 1)
                {
                    Capacity.size = CapacityRate;
                }
                else
                {
                    return;
                }
            }
        }
        else
        {
            return;
        }
    }
    public void Zoom_Click()
    {
        Button_Click_Sound();
        // Same flow, under the zoom key; this bar is separate from the zoom controls shown by
        // Gun_3 and Gun_6.
        if (Zoom.size < 1)
        {
            int coin = PlayerPrefs.GetInt("reword");
            if (coin > 500)
            {
                coin = coin - 500;
                PlayerPrefs.SetInt("reword", coin);
                Coin.text = coin.ToString();


                float ZoomRate = PlayerPrefs.GetFloat("zoom");
                ZoomRate = ZoomRate + value;
                PlayerPrefs.SetFloat("zoom", ZoomRate);



                if (Zoom.size < 1)
                {
                    Zoom.size = ZoomRate;
                }
                else
                {
                    return;
                }
            }

        }
        else
        {
            return;
        }
    }

    public void setsizebar()
    {
        // Unset keys read as 0, so on a first run every bar starts empty.
        float HelthRate = PlayerPrefs.GetFloat("helth");
        float PowerRate = PlayerPrefs.GetFloat("power");
        float CapacityRate = PlayerPrefs.GetFloat("capacity");
        float ZoomRate = PlayerPrefs.GetFloat("zoom");


        Stability.size = HelthRate;
        Power.size = PowerRate;
        Capacity.size = CapacityRate;
        Zoom.size = ZoomRate;



        // Energy Bar
        float EnergyBar_Rate = PlayerPrefs.GetFloat("Energy");
        // Energy is only displayed here; nothing in this class changes it.
        EnergyBar.size = EnergyBar_Rate;


    }


    public void Button_Click_Sound()
    {
        // Found fresh on every call; throws if no object named ForSound is present.
        GameObject Go = GameObject.Find("ForSound");
        ForSound Script = Go.GetComponent<ForSound>();
        Script.ButtonClick();

    }



    IEnumerator BanerAdd()
    {
        // Runs one second after Start; both banners are hidden on this screen.
        yield return new WaitForSeconds(1);
        // Call Ads
        GameObject Go = GameObject.Find("ForAdd");
        GoogleMobileAdsDemoScript Script = Go.GetComponent<GoogleMobileAdsDemoScript>();
        Script.HideBannerAds();
        Script.HideBannerAds_bottom();


    }
}

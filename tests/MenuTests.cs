/*
 * Drives the menu scenes end to end through the Game and Host helpers. Game.Open loads a scene,
 * optionally after a callback that seeds PlayerPrefs. Game.Click calls a named handler, and
 * Host.Wait and Host.Frame advance game time. Results are read back from PlayerPrefs, from fields
 * of the scene's components fetched with Game.Get, and from report lines checked with Game.Said
 * and Game.Count. Each Game.Open starts from the same first-launch preferences unless its callback
 * changes them, which is why coins start at 100000 even where Splash never ran;
 * Application.LoadLevel keeps what was saved.
 */
using UnityEngine;
using Xunit;

/// <summary>The menus.</summary>
public class MenuTests
{
	/// <summary>
	/// Coins live in the "reword" preference, so every cost below is read as a drop from the 100000
	/// starting sum.
	/// </summary>
	static int Coins { get { return PlayerPrefs.GetInt("reword"); } }

	[Fact]
	public void Splash_first_launch_grants_once_starts_music_and_shows_ads()
	{
		Game.Open("Splash");
		// The first-launch grant in order: coins, pistol, rifle, medical kits, energy as a
		// fraction of a full bar, sort-gun ammo and machine-gun ammo.
		Assert.Equal(new object[] { 100000, 400, 1000, 5, 1f, 400, 5000 }, new object[] { Coins, PlayerPrefs.GetInt("Pistol"),
			PlayerPrefs.GetInt("Rifle"), PlayerPrefs.GetInt("Medical"), PlayerPrefs.GetFloat("Energy"), PlayerPrefs.GetInt("SortGun"), PlayerPrefs.GetInt("MachineGun") });
		Assert.True(Game.Sound.SplashBG.isPlaying);
		Game.Said("sign-in refused: no sign-in service here");
		Host.Wait(1.1f);
		Game.Said("ad: Top banner shown");
		Game.Said("ad: Bottom banner hidden");
		Game.Said("ad: interstitial shown, closed");

		// A later launch grants nothing.
		PlayerPrefs.SetInt("reword", 7);
		// Reloading through Application.LoadLevel keeps the saved preferences; had the grant run
		// again, the coins would read 100000, not 7.
		Application.LoadLevel("Splash");
		Host.Frame();
		Assert.Equal(7, Coins);
	}

	[Fact]
	public void Splash_music_and_sound_switches_flip_icons_keep_state_and_silence_effects()
	{
		Game.Open("Splash");
		Game.Click("musicOnOff");
		Assert.False(Game.Sound.SplashBG.isPlaying);
		Game.Click("soundOnOff");
		// The reload shows that both switches are stored rather than held by the old Splash
		// instance: the new one starts silent, with the off icons showing.
		Application.LoadLevel("Splash");
		Host.Frame();
		Splash splash = Game.Get<Splash>();
		Assert.False(Game.Sound.SplashBG.isPlaying);
		Assert.True(splash.Music_off_Box_Aero.enabled && !splash.Music_On_Box_Aero.enabled);
		Assert.True(splash.Sound_Off_Box_Aero.enabled && !splash.Sound_On_Box_Aero.enabled);
		// Clearing the reports first makes the zero count below apply only to the Close click made
		// while sound is off.
		Engine.Reports.Clear();
		Game.Click("Close");
		Assert.Equal(0, Game.Count("sound Button_Click"));

		// Turning both switches back on restarts the music at once and lets the same Close click
		// report its sound.
		Game.Click("musicOnOff");
		Assert.True(Game.Sound.SplashBG.isPlaying);
		Game.Click("soundOnOff");
		Assert.True(splash.Sound_On_Box_Aero.enabled && !splash.Sound_Off_Box_Aero.enabled);
		Game.Click("Close");
		Game.Said("sound Button_Click");
	}

	[Fact]
	public void Splash_buttons_open_the_panel_the_addresses_and_the_map_screen()
	{
		Game.Open("Splash");
		Splash splash = Game.Get<Splash>();
		Game.Click("Option");
		Assert.True(splash.Sound_Alert.enabled && splash.Sound_Alert_anmation.isPlaying);
		Game.Click("Close");
		Assert.False(splash.Sound_Alert.enabled);
		Game.Click("RateUs");
		Game.Click("MoreGame");
		Game.Click("PrivacyPolicyClick");
		Game.Said("open https://play.google.com/store/apps/details?id=com.dalnemex.counterterrorismcrime");
		Game.Said("open https://play.google.com/store/apps/developer?id=DALNEMEX+GAMES");
		Game.Said("open http://gamaxgames.example/Dalnemex_Games_Privacy_policy.php");
		Game.Click("Play");
		Assert.Equal("Choose_Map", Application.loadedLevelName);
	}

	[Fact]
	public void Choose_Map_shows_coins_and_energy_saves_the_map_and_goes_on_or_back()
	{
		Game.Open("Choose_Map");
		Choose_Map map = Game.Get<Choose_Map>();
		Assert.Equal("100000", map.Coin.text);
		Assert.Equal(1f, map.EnergyBar.size);
		// Map_4 stores 4 but shows Big_Image[3], because the preference counts from one and the
		// image array from zero.
		Game.Click("Map_4");
		Assert.Equal(4, PlayerPrefs.GetInt("Map"));
		Assert.Same(map.Big_Image[3], map.Map.texture);
		Game.Click("MapSelect");
		Assert.Equal("Choose_Level", Application.loadedLevelName);

		Game.Open("Choose_Map");
		Game.Click("Back_Click");
		Assert.Equal("Splash", Application.loadedLevelName);
	}

	[Fact]
	public void Choose_Level_unlocks_level_1_and_plays_only_unlocked_levels()
	{
		Game.Open("Choose_Level");
		Choose_Level screen = Game.Get<Choose_Level>();
		// After opening, UnLock is 1, so lock 0 (level 1) is off and lock 1 (level 2) is still on.
		Assert.Equal(1, PlayerPrefs.GetInt("UnLock"));
		Assert.True(!screen.locks[0].enabled && screen.locks[1].enabled);
		// Each arrow steps a by one from 0, to the right and back.
		Game.Click("RightAero_Click");
		Assert.Equal(1, screen.a);
		Game.Click("LeftAero_Click");
		Assert.Equal(0, screen.a);
		Host.Wait(1);
		Game.Said("ad: Bottom banner shown");

		// A locked level keeps the screen. Level 1 stores Level 1 and a 240 s limit before loading
		// Map_1.
		Game.Click("Level_2");
		Assert.Equal("Choose_Level", Application.loadedLevelName);
		Game.Click("Level_1");
		Assert.Equal(new[] { 1, 240 }, new[] { PlayerPrefs.GetInt("Level"), PlayerPrefs.GetInt("Time") });
		Assert.Equal("Map_1", Application.loadedLevelName);

		// The helper is given the screen, its back handler and the scene expected after it.
		Game.LeavesWithAnInterstitial("Choose_Level", "BT_Back_Click", "Choose_Map");
	}

	[Fact]
	public void Choose_Level_later_visit_keeps_the_unlocked_levels_open()
	{
		// The seeded UnLock of 30 must take effect before the screen sets its locks, since all
		// thirty come out open.
		Game.Open("Choose_Level", () => { PlayerPrefs.SetInt("123", 100); PlayerPrefs.SetInt("UnLock", 30); });
		Assert.DoesNotContain(Game.Get<Choose_Level>().locks, l => l.enabled);
		Game.Click("Level_30");
		Assert.Equal(30, PlayerPrefs.GetInt("Level"));
	}

	[Fact]
	public void Free_coins_are_credited_when_the_ad_closes_and_the_button_waits_10_s()
	{
		// Game.Online(true) runs the body in the connected case; the next test makes the same
		// clicks with false.
		Game.Online(true, () =>
		{
			Game.Open("Choose_Gun");
			Choose_Gun screen = Game.Get<Choose_Gun>();
			Game.Click("FreeCoin_Click");
			// The button is disabled the moment it is clicked and comes back only after the 10 s
			// wait below.
			Assert.False(screen.BT_FreeCoin.interactable);
			Host.Wait(0.1f);
			Game.Said("ad: rewarded video shown, rewarded, closed");
			// A closed rewarded video adds 500, so 100000 becomes 100500 in both the preference
			// and the label, and the "Choose_Gun_FreeCoin" flag reads 0 afterwards.
			Assert.Equal(100500, Coins);
			Assert.Equal("100500", screen.Coin.text);
			Assert.Equal(0, PlayerPrefs.GetInt("Choose_Gun_FreeCoin"));
			Host.Wait(10);
			Assert.True(screen.BT_FreeCoin.interactable);
		});
	}

	[Fact]
	public void Free_coins_offline_open_the_no_internet_canvas_and_credit_nothing()
	{
		Game.Online(false, () =>
		{
			Game.Open("Choose_Gun");
			Choose_Gun screen = Game.Get<Choose_Gun>();
			Game.Click("FreeCoin_Click");
			Host.Wait(0.1f);
			// Offline, the same click shows the no-internet canvas instead. Coins stay at 100000,
			// Ok_Click hides the canvas, and the button still comes back after 10 s.
			Assert.True(screen.No_Internet_Canvas.enabled);
			Assert.Equal(100000, Coins);
			Game.Click("Ok_Click");
			Assert.False(screen.No_Internet_Canvas.enabled);
			Host.Wait(10);
			Assert.True(screen.BT_FreeCoin.interactable);
		});
	}

	[Fact]
	public void An_ad_that_closes_with_no_flag_set_credits_nothing()
	{
		Game.Open("Choose_Level");
		// This click also ends with an ad closing, but nothing set the free-coin flag before it,
		// so the coins must stay at 100000.
		Game.Click("BT_Back_Click");
		Assert.Equal(100000, Coins);
	}

	[Fact]
	public void Loading_goes_on_to_Map_1_and_hides_the_banners_a_second_later()
	{
		Game.Open("Loading");
		// Loading reaches Map_1 during the open itself. Only the banner hiding and the removal of
		// the Loading object wait a second.
		Assert.Equal("Map_1", Application.loadedLevelName);
		Host.Wait(1);
		Game.Said("ad: Top banner hidden");
		Game.Said("ad: Bottom banner hidden");
		Assert.Null(GameObject.Find("Loading"));
	}

	[Fact]
	public void Choose_Gun_shows_the_chosen_gun_buys_upgrades_and_goes_on_or_back()
	{
		Game.Open("Choose_Gun");
		Choose_Gun screen = Game.Get<Choose_Gun>();
		SelectCar car = Game.Get<SelectCar>();
		Game.Click("Gun_6");
		// Gun_6 stores MyGun 5, counted from zero, and shows the zoom controls; Gun_2 below hides
		// them again.
		Assert.True(screen.Gun_Zoom_6.isPlaying && car.GOList[5].activeSelf && screen.Zoom_Button.activeSelf && screen.Zoom_Scrollbar.activeSelf);
		Assert.Equal(5, PlayerPrefs.GetInt("MyGun"));
		Game.Click("Gun_2");
		Assert.True(car.GOList[1].activeSelf && !car.GOList[5].activeSelf && !screen.Zoom_Button.activeSelf);
		// Two steps right and one left from a = 0 leave a at 1.
		Game.Click("RightAero_Click");
		Game.Click("RightAero_Click");
		Game.Click("leftAero_Click");
		Assert.Equal(1, screen.a);

		// One stability purchase costs 500 coins and adds 0.1 to both the bar and the "helth"
		// preference.
		Game.Click("Stability_Click");
		Assert.Equal(99500, Coins);
		Assert.Equal("99500", screen.Coin.text);
		Assert.Equal(0.1f, screen.Stability.size, 5);
		Assert.Equal(0.1f, PlayerPrefs.GetFloat("helth"), 5);

		// Gun 2 is locked; gun 1 is always open.
		Game.Click("play_Click");
		Assert.Equal("Choose_Gun", Application.loadedLevelName);
		Game.Click("Gun_1");
		// Gun 1 always plays through to Weapon_Store.
		Game.Click("play_Click");
		Assert.Equal("Weapon_Store", Application.loadedLevelName);

		Game.LeavesWithAnInterstitial("Choose_Gun", "Back_Click", "Splash");
	}

	[Fact]
	public void Choose_Gun_upgrades_stop_when_the_bar_is_full_or_coins_are_500()
	{
		Game.Open("Choose_Gun");
		Choose_Gun screen = Game.Get<Choose_Gun>();
		// Each upgrade gets eleven clicks. The first ten fill its bar in 0.1 steps at 500 each,
		// and the eleventh is refused, so 4 x 10 x 500 = 20000 coins go and 80000 remain.
		foreach (string handler in new[] { "Stability_Click", "power_Click", "Capacity_Click", "Zoom_Click" })
			for (int i = 0; i < 11; i++)
				Game.Click(handler);
		Assert.Equal(100000 - 4 * 10 * 500, Coins);
		Assert.True(screen.Stability.size == 1 && screen.Power.size == 1 && screen.Capacity.size == 1 && screen.Zoom.size == 1);
		Assert.Equal(1f, PlayerPrefs.GetFloat("zoom"), 5);

		// With exactly 500 coins the purchase is refused: coins stay at 500 and the power bar
		// stays at 0.
		Game.Open("Choose_Gun", () => PlayerPrefs.SetInt("reword", 500));
		Game.Click("power_Click");
		Assert.Equal(500, Coins);
		Assert.Equal(0f, Game.Get<Choose_Gun>().Power.size);
	}

	[Fact]
	public void SelectCar_steps_through_six_guns_wrapping_with_lock_and_zoom()
	{
		// With GunUnLock2 set, gun index 2 is open while index 1 stays locked, as the steps below
		// show.
		Game.Open("Choose_Gun", () => PlayerPrefs.SetInt("GunUnLock2", 1));
		SelectCar car = Game.Get<SelectCar>();
		// Stepping left from index 0 wraps to 5, which is locked and has a scope.
		Game.Click("getLeftHit");
		Assert.True(car.GOList[5].activeSelf && !car.GOList[0].activeSelf);
		Assert.Equal(5, PlayerPrefs.GetInt("MyGun"));
		Assert.True(car.GunLock_Canvas.enabled && car.Zoom.activeSelf && car.ZoomButton.activeSelf);
		// Stepping right from 5 wraps to 0 (open, no zoom), then goes to 1 (locked, no zoom), then
		// to 2 (open, zoom).
		Game.Click("getRightHit");
		Assert.True(car.GOList[0].activeSelf && !car.GunLock_Canvas.enabled && !car.Zoom.activeSelf);
		Game.Click("getRightHit");
		Assert.True(car.GunLock_Canvas.enabled && !car.Zoom.activeSelf);
		Game.Click("getRightHit");
		Assert.True(!car.GunLock_Canvas.enabled && car.Zoom.activeSelf);

		// The arrow keys step the same way: left from 2 gives 1, and two rights then give 3.
		Host.Run("key LeftArrow");
		Assert.True(car.GOList[1].activeSelf);
		Host.Run("key RightArrow");
		Host.Run("key RightArrow");
		Assert.True(car.GOList[3].activeSelf);
	}

	[Fact]
	public void Weapon_Store_sells_ammo_above_its_price_and_pages_and_leaves()
	{
		// With 1301 coins, the four buys add 10, 30, 30 and 50 rounds and leave 1 coin. So their
		// prices sum to 1300, and each buy still had more coins than its price.
		Game.Open("Weapon_Store", () => PlayerPrefs.SetInt("reword", 1301));
		Weapon_Store store = Game.Get<Weapon_Store>();
		Game.Click("Pistol_Ammo");
		Game.Click("Rifle_Ammo");
		Game.Click("Sort_Gun_Ammo");
		Game.Click("Machine_Gun_Ammo");
		Assert.Equal(new[] { 1, 410, 1030, 430, 5050 }, new[] { Coins, PlayerPrefs.GetInt("Pistol"), PlayerPrefs.GetInt("Rifle"),
			PlayerPrefs.GetInt("SortGun"), PlayerPrefs.GetInt("MachineGun") });
		Assert.Equal(new[] { "1", "410", "1030", "430", "5050" }, new[] { store.Coin.text, store.PistolAmmo.text, store.RifleAmmo.text,
			store.SortGunAmmo.text, store.MachineAmmo.text });
		Engine.Reports.Clear();
		// Granade_Ammo is checked here only for the animation it plays.
		Game.Click("Granade_Ammo");
		Game.Said("Granad plays Granade_Zoom");

		// Paging right three times logs 1, 2, 2, so the page stops at 2; one step left returns it
		// to 1.
		Game.Click("BT_Right_Aero");
		Game.Click("BT_Right_Aero");
		Game.Click("BT_Right_Aero");
		Game.Click("BT_Left_Aero");
		Assert.Equal(new[] { "log 1", "log 2", "log 2", "log 1" }, Engine.Reports.FindAll(r => r.StartsWith("log")));
		Game.Click("play_Click");
		Assert.Equal("Choose_Level", Application.loadedLevelName);

		Game.LeavesWithAnInterstitial("Weapon_Store", "Back_Click", "Choose_Gun");
	}

	[Fact]
	public void Weapon_Store_refuses_a_buy_at_exactly_its_price_and_a_kit_while_energy_is_full()
	{
		// A buy at exactly the price is refused: 100 coins buy no pistol ammo, which stays at the
		// starting 400.
		Game.Open("Weapon_Store", () => PlayerPrefs.SetInt("reword", 100));
		Game.Click("Pistol_Ammo");
		Assert.Equal(100, Coins);
		Assert.Equal(400, PlayerPrefs.GetInt("Pistol"));

		Game.Open("Weapon_Store");
		// A kit is refused at full energy. At 0.5 energy it costs 100, adds one kit and raises
		// energy by 0.2, to 0.7.
		Game.Click("Medical_Kit");
		Assert.Equal(new[] { 100000, 5 }, new[] { Coins, PlayerPrefs.GetInt("Medical") });

		Game.Open("Weapon_Store", () => PlayerPrefs.SetFloat("Energy", 0.5f));
		Game.Click("Medical_Kit");
		Assert.Equal(new[] { 99900, 6 }, new[] { Coins, PlayerPrefs.GetInt("Medical") });
		Assert.Equal(0.7f, PlayerPrefs.GetFloat("Energy"), 5);
		Assert.Equal(0.7f, Game.Get<Weapon_Store>().EnergyBar.size, 5);
	}
}

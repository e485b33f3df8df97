/*
 * Exercises the Map_1 stage with the same helpers as the menu tests. Game.Open loads the stage,
 * and Host.Frame, Host.Wait and Host.Run drive frames, time and input. Assertions read components,
 * objects found by name and report lines. Spawn places an extra copy of a prefab at an exact point
 * with no turn, so enemy behaviour can be checked at known positions. Empty and Refilled script
 * the fire-and-reload pattern that several gun tests share.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>The stage, Map_1.</summary>
public class StageTests
{
	/// <summary>
	/// Clones with identity rotation; the cast relies on the prefabs passed in being GameObjects.
	/// </summary>
	static GameObject Spawn(GameObject prefab, Vector3 at) { return (GameObject)UnityEngine.Object.Instantiate(prefab, at, Quaternion.identity); }

	[Fact]
	public void Level_sets_blood_time_and_target_for_levels_1_to_30_only()
	{
		Game.Open("Map_1", () => PlayerPrefs.SetInt("Level", 30));
		// Level 30 is the last band: full blood, 240 s and a target of 11.
		Assert.Equal(1f, PlayerPrefs.GetFloat("Blood"));
		Assert.Equal(new[] { 240, 11 }, new[] { PlayerPrefs.GetInt("Time"), PlayerPrefs.GetInt("Target") });

		// Level 31 lies outside 1 to 30, so the seeded Time of 99 is left as it is and Target
		// reads 0.
		Game.Open("Map_1", () => { PlayerPrefs.SetInt("Level", 31); PlayerPrefs.SetInt("Time", 99); });
		Assert.Equal(new[] { 99, 0 }, new[] { PlayerPrefs.GetInt("Time"), PlayerPrefs.GetInt("Target") });
	}

	[Fact]
	public void Timer_counts_down_as_mm_ss_and_its_buttons_restore_the_time_scale()
	{
		Game.Open("Map_1", () => PlayerPrefs.SetInt("Level", 1));
		Timer timer = Game.Get<Timer>();
		// Level 1's 240 s shows as 04:00, and a second later as 03:59.
		Assert.Equal("04:00", timer.timer.text);
		Host.Wait(1.1f);
		Assert.Equal("03:59", timer.timer.text);
		foreach (string handler in new[] { "RateUs_Click", "More_Game_Click", "Home_Click" })
		{
			// Each handler is clicked from a paused game and must restore a time scale of 1,
			// whether it opens a page or leaves.
			Time.timeScale = 0;
			Game.Click(handler);
			Assert.Equal(1, Time.timeScale);
		}
		Game.Said("open https://play.google.com/store/apps/details?id=com.dalnemex.counterterrorismcrime");
		Game.Said("open https://play.google.com/store/apps/developer?id=DALNEMEX+GAMES");
		Assert.Equal("Splash", Application.loadedLevelName);
	}

	[Fact]
	public void Timer_at_0_opens_the_failed_canvas_and_stops()
	{
		Game.Open("Map_1", () => PlayerPrefs.SetInt("Time", 2));
		Timer timer = Game.Get<Timer>();
		// With 2 s on the clock, the failed canvas is still hidden at 1.98 s and shows after one
		// more frame.
		Host.Wait(1.98f);
		Assert.False(timer.Level_Failed_Canvas.enabled);
		Host.Frame();
		Assert.True(timer.Level_Failed_Canvas.enabled);
		// Two more seconds leave the display at 00:00, so the countdown stops at zero.
		Host.Wait(2);
		Assert.Equal("00:00", timer.timer.text);
	}

	/// <summary>
	/// Each row gives a level and its enemy counts for WhoI 1, 2, 3 and 5. Level 22, for example,
	/// spawns 2 + 2 + 3 + 2 = 9 enemies, and levels 0 and 31 spawn none.
	/// </summary>
	[Theory]
	[InlineData(5, 2, 1, 1, 1)]
	[InlineData(6, 1, 1, 2, 2)]
	[InlineData(15, 1, 2, 2, 2)]
	[InlineData(16, 2, 2, 2, 2)]
	[InlineData(22, 2, 2, 3, 2)]
	[InlineData(30, 3, 2, 2, 3)]
	[InlineData(31, 0, 0, 0, 0)]
	[InlineData(0, 0, 0, 0, 0)]
	public void Span_Enemy_spawns_the_level_band_at_random_points(int level, int first, int second, int third, int fourth)
	{
		Game.Open("Map_1", () => PlayerPrefs.SetInt("Level", level));
		int[] counts = new int[4];
		foreach (GameObject go in Engine.Objects)
			if (go.GetComponent<AIPolice>() is AIPolice enemy)
			{
				// WhoI picks the column. A value outside 1, 2, 3 and 5 gives index -1, so the test
				// throws.
				counts[Array.IndexOf(new[] { 1, 2, 3, 5 }, enemy.WhoI)]++;
				Vector3 p = go.transform.position;
				// Every spawn point lies within x -10 to 10 and z -25 to 7, at height -1.2.
				Assert.True(p.x >= -10 && p.x <= 10 && p.z >= -25 && p.z <= 7 && p.y == -1.2f, p.ToString());
			}
		Assert.Equal(new[] { first, second, third, fourth }, counts);
	}

	[Fact]
	public void AIPolice_near_the_hero_turns_and_fires_every_2_s()
	{
		Game.Open("Map_1");
		// One frame after the spawn, the enemy must face the hero to within about 8 degrees
		// (cosine 0.99), and its bullet must fly to within about 26 degrees (cosine 0.9).
		AIPolice enemy = Spawn(Game.Get<Span_Enemy>().Terrorist_2, new Vector3(3, -1.2f, 3)).GetComponent<AIPolice>();
		Host.Frame();
		Vector3 toHero = (GameObject.FindWithTag("Hero").transform.position - enemy.transform.position).normalized;
		Assert.True(Vector3.Dot(enemy.transform.forward, toHero) > 0.99f);
		Assert.True(Vector3.Dot(GameObject.Find("Bullet(Clone)").rigidbody.velocity.normalized, toHero) > 0.9f);
		Assert.Same(enemy.transform, GameObject.Find("Muzzle_Flash(Clone)").transform.parent);
		Assert.Equal(1, Game.Count("sound Terrorist_2_Shot"));
		// A second shot sound after 2.1 s marks the 2 s fire interval.
		Host.Wait(2.1f);
		Assert.Equal(2, Game.Count("sound Terrorist_2_Shot"));
	}

	[Fact]
	public void AIPolice_that_has_not_moved_is_put_at_a_random_point_and_Stopm_ends_its_fire()
	{
		Game.Open("Map_1");
		Span_Enemy span = Game.Get<Span_Enemy>();
		// The far enemy is left alone for 4.1 s and is then found at a random point in the spawn
		// area, at height -1.4 rather than the -1.2 it was spawned at.
		GameObject far = Spawn(span.Terrorist_1, new Vector3(50, -1.2f, 50));
		AIPolice near = Spawn(span.Terrorist_3, new Vector3(0, -1.2f, 3)).GetComponent<AIPolice>();
		Host.Frame();
		// Calling Stopm right after the first frame holds the near enemy to one shot over 4.1 s,
		// where the 2 s interval would otherwise give more.
		near.Stopm();
		Host.Wait(4.1f);
		Vector3 p = far.transform.position;
		Assert.True(p.x >= -10 && p.x <= 10 && p.z >= -25 && p.z <= 7 && p.y == -1.4f, p.ToString());
		Assert.Equal(1, Game.Count("sound Terrorist_3_Shot"));
	}

	[Fact]
	public void ShotRocat_fires_rockets_that_explode_on_a_hit_or_end_after_their_time()
	{
		Game.Open("Map_1");
		GameObject shooter = Spawn(Game.Get<Span_Enemy>().Terrorist_4, new Vector3(0, -1.2f, 10));
		// With safeDist raised to 100, the shooter at z 10 fires after one frame, and its rocket
		// moves towards negative z.
		shooter.GetComponent<ShotRocat>().safeDist = 100;
		Host.Frame();
		GameObject rocket = GameObject.Find("Rocket(Clone)");
		Assert.True(rocket.rigidbody.velocity.z < 0);
		// Left alone, the rocket is gone by 3.1 s. Its smoke trail is detached and stops emitting
		// instead of vanishing with it.
		Host.Wait(3.1f);
		Assert.False(rocket);
		ParticleEmitter trail = GameObject.Find("Smoke_Trail").GetComponent<ParticleEmitter>();
		Assert.True(!trail.emit && trail.transform.parent == null);

		// Two seconds later a new rocket is out. A hit on the hero destroys it and places an
		// explosion at the hero's position, turned so that its up points along the direction from
		// hero to rocket.
		Host.Wait(2);
		rocket = GameObject.Find("Rocket(Clone)");
		GameObject hero = GameObject.FindWithTag("Hero");
		Vector3 normal = (rocket.transform.position - hero.transform.position).normalized;
		Host.Hit(rocket, hero);
		Assert.False(rocket);
		Transform explosion = GameObject.Find("Explosion(Clone)").transform;
		Assert.Equal(hero.transform.position, explosion.position);
		Assert.True(Vector3.Dot(explosion.rotation * Vector3.up, normal) > 0.999f);
	}

	[Fact]
	public void Run_Bulet_fires_with_count_cooldown_flash_sound_and_a_bullet_gone_after_3_s()
	{
		Game.Open("Map_1");
		runbullet gun = Game.Get<runbullet>();
		// Turning the muzzle away from identity makes the flash check below depend on the muzzle's
		// actual rotation.
		gun.Muzzlepos.rotation = Quaternion.Euler(-20, 60, 0);
		Game.Click("Run_Bulet");
		// The pistol starts with 5 rounds, so one shot leaves 4; the immediate second click falls
		// inside the cooldown and leaves 4.
		Assert.Equal("4", gun.Bullet.text);
		Game.Said("sound Gun_1_Shot");
		Game.Said("draw Scope at (x 0, y 0, 1032 x 600)");
		// The flash is the muzzle's turn, tipped 90 degrees about x: its up is the muzzle's forward.
		Assert.True(Vector3.Dot(GameObject.Find("Muzzle_Flash(Clone)").transform.rotation * Vector3.up, gun.Muzzlepos.forward) > 0.999f);
		GameObject bullet = GameObject.Find("Bullet(Clone)");
		Assert.True(bullet.transform.position.z > 0.5f);
		Game.Click("Run_Bulet");
		Assert.Equal("4", gun.Bullet.text);
		// The bullet fired first is destroyed 3 s after it left.
		Host.Wait(3);
		Assert.False(bullet);
	}

	[Fact]
	public void ChangeGun_cycles_through_the_six_guns_with_their_counts()
	{
		Game.Open("Map_1");
		runbullet gun = Game.Get<runbullet>();
		// Expected readings for guns 1, 2, 3, 4, 5 and then 0: guns 1, 2 and 5 show a single
		// count, and the rest show rounds over capacity.
		string[] counts = { "2", "2", "5/5", "10/10", "2", "5/5" };
		for (int i = 1; i <= 6; i++)
		{
			Game.Click("ChangeGun");
			// i % 6 wraps the sixth click back to gun 0, and Gun[i - 1] is the gun just left.
			Assert.Equal(i % 6, PlayerPrefs.GetInt("MyGun"));
			Assert.True(gun.Gun[i % 6].activeSelf && !gun.Gun[i - 1].activeSelf);
			Assert.Equal(counts[i - 1], gun.BulletMidal.enabled ? gun.BulletMidal.text : gun.Bullet.text + "/" + gun.StaticBullet.text);
		}
	}

	// Fires the gun empty, a shot each cooldown.
	static void Empty(int rounds, float cooldown)
	{
		// With 5 rounds and a 0.5 s cooldown, it fires at 0, 0.5, 1, 1.5 and 2 s, and the last
		// shot empties the gun.
		for (int i = 0; i < rounds; i++)
		{
			if (i > 0)
				Host.Wait(cooldown);
			Game.Click("Run_Bulet");
		}
	}

	// The count is refilled the given time after the gun went empty, not before.
	static void Refilled(UnityEngine.UI.Text count, float seconds, string full)
	{
		// Brackets the refill to within 0.1 s either way: for 2 s, the count still reads 0 at 1.9
		// s and is full at 2.1 s.
		Host.Wait(seconds - 0.1f);
		Assert.Equal("0", count.text);
		Host.Wait(0.2f);
		Assert.Equal(full, count.text);
	}

	[Fact]
	public void Empty_guns_reload_the_pistol_after_2_s_gun_1_at_once_gun_3_after_3_s()
	{
		Game.Open("Map_1");
		runbullet gun = Game.Get<runbullet>();
		// After five shots empty the pistol, the ChangeGun click that follows leaves MyGun at 0,
		// so the gun is not swapped while it reloads.
		Empty(5, 0.5f);
		Game.Click("ChangeGun");
		Assert.Equal(0, PlayerPrefs.GetInt("MyGun"));
		// The 2 s are counted from the last shot, which comes just before the ChangeGun click.
		Refilled(gun.Bullet, 2, "5");
		Host.Wait(1);

		// Gun 1's two rounds are back as soon as it is emptied.
		Game.Click("ChangeGun");
		Empty(2, 1.3f);
		Assert.Equal("2", gun.BulletMidal.text);

		Host.Wait(1.3f);
		// Two more clicks reach gun 3, whose five rounds come back 3 s after its last shot.
		Game.Click("ChangeGun");
		Game.Click("ChangeGun");
		Empty(5, 0.8f);
		Refilled(gun.Bullet, 3, "5");
	}

	[Fact]
	public void Machine_gun_fires_while_held_and_reloads_after_3_s()
	{
		Game.Open("Map_1");
		runbullet gun = Game.Get<runbullet>();
		// Four clicks from gun 0 reach the machine gun, gun 4, which holds 10 rounds.
		for (int i = 0; i < 4; i++)
			Game.Click("ChangeGun");
		gun.OnPointerDown();
		// Held for 0.2 s, it fires between 2 and 9 rounds, leaving 1 to 8, and the count stays put
		// once the button is up.
		Host.Wait(0.2f);
		gun.OnPointerUp();
		string left = gun.Bullet.text;
		Assert.InRange(int.Parse(left), 1, 8);
		Host.Wait(0.3f);
		Assert.Equal(left, gun.Bullet.text);
		// Each emptying, the first and one right after the refill, starts one reload of 3 s.
		for (int round = 0; round < 2; round++)
		{
			gun.OnPointerDown();
			// Holds for at most 50 frames, or until the count reads 0.
			for (int i = 0; i < 50 && gun.Bullet.text != "0"; i++)
				Host.Frame();
			gun.OnPointerUp();
			Refilled(gun.Bullet, 3, "10");
		}
		Game.Said("sound Gun_5_Shot");
		Assert.Equal(2, Game.Count("sound Gun_5_Reload"));
	}

	[Fact]
	public void Zoombutton_toggles_the_scope_for_guns_2_3_and_5()
	{
		Game.Open("Map_1");
		runbullet gun = Game.Get<runbullet>();
		Zoominscope zoom = Game.Get<Zoominscope>();
		foreach (int n in new[] { 2, 3, 5 })
		{
			// Steps to each scoped gun in turn; the loop relies on ChangeGun cycling through all
			// six.
			while (PlayerPrefs.GetInt("MyGun") != n)
				Game.Click("ChangeGun");
			Game.Click("zoombutton");
			Assert.True(zoom.isZoomed && zoom.Scope_Canvas.enabled && !zoom.Small_Scope.enabled && !gun.Gun[n].activeSelf && !zoom.ChangeGun_Button.interactable);
			// Zooming sets the field of view to 40.2, adjustcamera can then set it freely, and
			// unzooming gives 59.7 rather than the starting 60.
			Assert.Equal(40.2f, zoom.camera.fieldOfView, 3);
			Game.Click("adjustcamera", 20);
			Assert.Equal(20, zoom.camera.fieldOfView);
			Game.Click("zoombutton");
			Assert.True(!zoom.isZoomed && !zoom.Scope_Canvas.enabled && zoom.Small_Scope.enabled && gun.Gun[n].activeSelf && zoom.ChangeGun_Button.interactable);
			Assert.Equal(59.7f, zoom.camera.fieldOfView, 3);
		}
	}

	[Fact]
	public void Zoombutton_does_nothing_for_a_gun_without_a_scope_nor_adjustcamera_unzoomed()
	{
		Game.Open("Map_1");
		Zoominscope zoom = Game.Get<Zoominscope>();
		// Gun 0 has no scope, so both the zoom button and adjustcamera are ignored and the field
		// of view stays at 60.
		Game.Click("zoombutton");
		Game.Click("adjustcamera", 20);
		Assert.True(!zoom.isZoomed && !zoom.Scope_Canvas.enabled);
		Assert.Equal(60, zoom.camera.fieldOfView);
	}

	[Fact]
	public void A_drag_outside_the_corner_zones_turns_the_view_slower_when_zoomed()
	{
		Game.Open("Map_1");
		Transform hero = GameObject.FindWithTag("Hero").transform;
		// Each call starts the hero with no turn, so forward.x is the sine of the yaw that one
		// touch gave.
		float Turned(string touch)
		{
			hero.rotation = Quaternion.identity;
			Host.Run(touch);
			return hero.forward.x;
		}
		// The plain drag turns the view 6 degrees.
		Assert.Equal(Math.Sin(6 * Math.PI / 180), Turned("touch 500 100 10 0"), 3);
		// A touch's y counts from the bottom: the zones are the bottom corners, not the top ones.
		Assert.Equal(0, Turned("touch 10 10 10 0"));
		Assert.Equal(0, Turned("touch 1000 10 10 0"));
		Assert.Equal(Math.Sin(6 * Math.PI / 180), Turned("touch 10 590 10 0"), 3);
		Assert.Equal(Math.Sin(6 * Math.PI / 180), Turned("touch 10 10 0 0 500 100 10 0"), 3);
		Game.Get<Camera>().fieldOfView = 30;
		// At field of view 30 the same drag turns 2 degrees, a third of the unzoomed 6.
		Assert.Equal(Math.Sin(2 * Math.PI / 180), Turned("touch 500 100 10 0"), 3);
	}

	[Fact]
	public void Plane_flies_on_restarts_past_z_50_and_falls_to_two_bullet_hits()
	{
		Game.Open("Map_1");
		GameObject plane = GameObject.Find("Plane");
		// After 1 s of flight, the plane is within 0.2 of z -15.
		Host.Wait(1);
		Assert.InRange(plane.transform.position.z, -15.2f, -14.8f);
		plane.transform.position = new Vector3(0, 8, 50);
		// Placed at z 50, it restarts one frame later at z -20 and height 8, with x between -10.8
		// and -3.7.
		Host.Frame();
		Vector3 p = plane.transform.position;
		Assert.True(p.z == -20 && p.y == 8 && p.x >= -10.8f && p.x <= -3.7f, p.ToString());

		Game.Click("Run_Bulet");
		GameObject bullet = GameObject.Find("Bullet(Clone)");
		// The first hit leaves the plane; the second destroys it and leaves an Explosion Rocket
		// clone.
		Host.Hit(plane, bullet);
		Assert.True(plane);
		Host.Hit(plane, bullet);
		Assert.False(plane);
		Assert.NotNull(GameObject.Find("Explosion Rocket(Clone)"));
	}

	[Fact]
	public void Fan_spins_and_the_two_effects_remove_themselves_after_1_4_and_2_s()
	{
		Game.Open("Map_1");
		Transform fan = GameObject.Find("Fan").transform;
		Quaternion before = fan.rotation;
		Host.Frame();
		Assert.NotEqual(before, fan.rotation);
		// Dead_Terrorist is still there at 1.3 s and gone at 1.5 s, which brackets its 1.4 s.
		// Death_Smoke outlasts it and is gone by 2.1 s, which brackets its 2 s.
		Host.Wait(1.3f);
		Assert.NotNull(GameObject.Find("Dead_Terrorist"));
		Host.Wait(0.2f);
		Assert.Null(GameObject.Find("Dead_Terrorist"));
		Assert.NotNull(GameObject.Find("Death_Smoke"));
		Host.Wait(0.6f);
		Assert.Null(GameObject.Find("Death_Smoke"));
	}

	[Fact]
	public void Background_takes_its_parent_size_and_a_button_scales_keeping_its_aspect()
	{
		Game.Open("Map_1");
		// Growing the UI parent to 2064 by 900 must, after one frame, carry the same size to
		// Background and resize Fire_Button to 150 by 60.
		GameObject.Find("UI").GetComponent<RectTransform>().sizeDelta = new Vector2(2064, 900);
		Host.Frame();
		Assert.Equal(new Vector2(2064, 900), GameObject.Find("Background").GetComponent<RectTransform>().sizeDelta);
		Assert.Equal(new Vector2(150, 60), GameObject.Find("Fire_Button").GetComponent<RectTransform>().sizeDelta);
	}

	[Fact]
	public void Gizmos_draw_the_path_through_the_children()
	{
		Game.Open("Map_1");
		// The path runs through the children in order, with a white line between each pair and a
		// sphere of radius 0.1 at the last point.
		string drawn = Host.Run("gizmos");
		Assert.Contains("gizmo line (0.00, 0.00, 0.00) to (4.00, 0.00, 2.00) RGBA(1, 1, 1, 1)", drawn);
		Assert.Contains("gizmo line (4.00, 0.00, 2.00) to (8.00, 0.00, 4.00) RGBA(1, 1, 1, 1)", drawn);
		Assert.Contains("gizmo sphere (8.00, 0.00, 4.00) r 0.1 RGBA(1, 1, 1, 1)", drawn);
	}
}

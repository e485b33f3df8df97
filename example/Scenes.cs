using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The host's part: builds each scene that the scripts load in code, as its scene file would, with
/// every reference the scripts use filled by plain parts and blank placeholders.
/// </summary>
public static class Scenes
{
	/// <summary>The scenes that Build makes.</summary>
	public static readonly string[] Names = { "Splash", "Choose_Map", "Choose_Level", "Loading", "Weapon_Store", "Choose_Gun", "Map_1" };
	/// <summary>The buttons that the scripts switch off, by the handler each calls, as the scene files wire them.</summary>
	public static readonly Dictionary<string, string> Buttons = new Dictionary<string, string> { { "FreeCoin_Click", "BT_FreeCoin" }, { "ChangeGun", "ChangeGun_Button" } };

	/// <summary>Starts as the built game does: the persistent "ForSound" and "ForAdd", then Splash.</summary>
	public static void Boot()
	{
		Engine.Reset();
		Engine.LoadScene = Build;
		ForSound sound = Fill(new GameObject("ForSound").AddComponent<ForSound>());
		sound.SplashBG.clip = new AudioClip { name = "Menu_Music" };
		sound.PlayArea.clip = new AudioClip { name = "Play_Area" };
		sound.SplashBG.loop = sound.PlayArea.loop = true;
		new GameObject("ForAdd").AddComponent<GoogleMobileAdsDemoScript>();
		Application.LoadLevel("Splash");
		Host.Frame();
	}

	public static void Build(string scene)
	{
		switch (scene)
		{
			case "Splash": Fill(Add<Splash>(scene)); break;
			case "Choose_Map": Fill(Add<Choose_Map>(scene), ("Big_Image", 4)); break;
			case "Choose_Level": Fill(Add<Choose_Level>(scene), ("locks", 30)); break;
			case "Loading": Add<Loding>(scene); break;
			case "Weapon_Store": Fill(Add<Weapon_Store>(scene)); break;
			case "Choose_Gun":
				Choose_Gun gun = Fill(Add<Choose_Gun>(scene));
				SelectCar car = Add<SelectCar>("Main Camera");
				car.Zoom = gun.Zoom_Scrollbar;
				car.ZoomButton = gun.Zoom_Button;
				Fill(car, ("GOList", 6));
				break;
			case "Map_1": Map_1(); break;
			default: throw new ArgumentException("no scene " + scene);
		}
	}

	static void Map_1()
	{
		Add<Level>("Level");
		Fill(Add<Timer>("Timer"));

		GameObject hero = new GameObject("Hero") { tag = "Hero" };
		GameObject view = new GameObject("Main Camera");
		view.transform.parent = hero.transform;
		Camera camera = view.AddComponent<Camera>();
		rotateobject look = hero.AddComponent<rotateobject>();
		look.maincamera = camera;
		GameObject bullet = Prefab("Bullet", typeof(Rigidbody));
		bullet.tag = "Bullet";
		GameObject muzzle = Prefab("Muzzle_Flash", typeof(Renderer));
		runbullet guns = view.AddComponent<runbullet>();
		guns.bullet = bullet;
		guns.muzzle = muzzle;
		guns.Speed = 2000;
		guns.position = new Rect(0, 0, Screen.width, Screen.height);
		Fill(guns, ("Gun", 6));
		Zoominscope scope = view.AddComponent<Zoominscope>();
		scope.Gun_2 = guns.Gun[2];
		scope.Gun_3 = guns.Gun[3];
		scope.Gun_5 = guns.Gun[5];
		Fill(scope);

		Span_Enemy span = Add<Span_Enemy>("Span_Enemy");
		span.Terrorist_1 = Enemy(1, bullet, muzzle);
		span.Terrorist_2 = Enemy(2, bullet, muzzle);
		span.Terrorist_3 = Enemy(3, bullet, muzzle);
		span.Terrorist_4 = Enemy(5, bullet, muzzle);
		ShotRocat rockets = span.Terrorist_4.AddComponent<ShotRocat>();
		rockets.safeDist = 15;
		rockets.Rocketspeed = 1000;
		rockets.Rocketpos = Part(span.Terrorist_4, "Rocketpos", new Vector3(0, 1.5f, 0.5f)).transform;
		rockets.Rocket = Prefab("Rocket", typeof(Rocket));
		rockets.Rocket.GetComponent<Rocket>().explosion = Prefab("Explosion");
		Part(rockets.Rocket, "Smoke_Trail", Vector3.zero).AddComponent<ParticleEmitter>();

		Add<planerun>("Plane").transform.position = new Vector3(-7, 8, -20);
		Add<rotatefan>("Fan");
		Add<Destoy_Trrorist>("Dead_Terrorist");
		Add<Destroy_Death_enemy>("Death_Smoke");

		GameObject ui = new GameObject("UI");
		RectTransform screen = ui.AddComponent<RectTransform>();
		screen.sizeDelta = new Vector2(Screen.width, Screen.height);
		Part(ui, "Background", Vector3.zero).AddComponent<RectTransform>().gameObject.AddComponent<BGScale>().parentsize = screen;
		BTScale button = Part(ui, "Fire_Button", Vector3.zero).AddComponent<RectTransform>().gameObject.AddComponent<BTScale>();
		button.parentsize = screen;
		button.realwidth = 100;
		button.realheight = 40;

		GameObject path = Add<Resetpoints>("Path").gameObject;
		for (int i = 0; i < 3; i++)
			Part(path, "Point_" + (i + 1), new Vector3(i * 4, 0, i * 2));
	}

	// An enemy prefab: not in the scene until Span_Enemy makes one.
	static GameObject Enemy(int who, GameObject bullet, GameObject muzzle)
	{
		GameObject enemy = Prefab("Terrorist_" + who);
		AIPolice police = enemy.AddComponent<AIPolice>();
		police.WhoI = who;
		police.Speed = 1000;
		police.rotationDamping = 6;
		police.bullet = bullet;
		police.muzzle = muzzle;
		police.materials = new[] { new Material { name = "Flash" } };
		police.bulletpos = Part(enemy, "bulletpos", new Vector3(0, 1.5f, 0.5f)).transform;
		return enemy;
	}

	static GameObject Prefab(string name, params Type[] components)
	{
		GameObject prefab = new GameObject(name, false);
		foreach (Type type in components)
			prefab.AddComponent(type);
		return prefab;
	}

	// A child of the object, in the scene or in the prefab as its parent is.
	static GameObject Part(GameObject parent, string name, Vector3 position)
	{
		GameObject part = new GameObject(name, parent.inScene);
		part.transform.parent = parent.transform;
		part.transform.position = parent.transform.position + position;
		return part;
	}

	static T Add<T>(string name) where T : MonoBehaviour
	{
		return new GameObject(name).AddComponent<T>();
	}

	/// <summary>
	/// Gives every public reference of the script that is still empty a plain part of its own (a
	/// child object with that component) or a blank placeholder; arrays are one long unless named.
	/// </summary>
	static T Fill<T>(T script, params (string field, int length)[] lengths) where T : Component
	{
		foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
		{
			Type type = f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType;
			if (!typeof(UnityEngine.Object).IsAssignableFrom(type) || f.GetValue(script) != null)
				continue;
			if (!f.FieldType.IsArray)
			{
				f.SetValue(script, Placeholder(type, f.Name, script.gameObject));
				continue;
			}
			Array parts = Array.CreateInstance(type, Math.Max(1, Array.Find(lengths, l => l.field == f.Name).length));
			for (int i = 0; i < parts.Length; i++)
				parts.SetValue(Placeholder(type, f.Name + i, script.gameObject), i);
			f.SetValue(script, parts);
		}
		return script;
	}

	static object Placeholder(Type type, string name, GameObject owner)
	{
		if (type != typeof(GameObject) && !typeof(Component).IsAssignableFrom(type))
		{
			UnityEngine.Object blank = (UnityEngine.Object)Activator.CreateInstance(type);
			blank.name = name;
			return blank;
		}
		GameObject part = Part(owner, name, Vector3.zero);
		if (type == typeof(GameObject))
			return part;
		return part.GetComponent(type) ?? part.AddComponent(type);
	}
}

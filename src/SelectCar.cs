using UnityEngine;

/// <summary>
/// Weapon selection screen: one object in GOList is active at a time and its index is stored in
/// "MyGun".
/// </summary>
public class SelectCar : MonoBehaviour {
	public GameObject[] GOList;
	
	private int _currentID;
	private int _currentID1;

	public GameObject Zoom;
	public GameObject ZoomButton;
	
	// 자물쇠 캔버스...
	public Canvas GunLock_Canvas;
	
	// Use this for initialization
	void Start () {
		// "MyGun" is reset to 0 on every entry to this screen, whatever was chosen before.
		_currentID = 0; 
		PlayerPrefs.SetInt("MyGun", _currentID);	// MyGun은 처음에 0으로 저장시켜준다,,
		
		// Everything is hidden first so only the object ShowID(0) turns on stays visible; GOList
		// must hold at least one entry.
		foreach (GameObject go in GOList)
			go.SetActive(false);
		
		ShowID(0);		// 화면상에 보이게...
		
		// 자물쇠 캔버스 끔
		GunLock_Canvas.enabled = false;		// Canvas 꺼줌...
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.RightArrow))
		{
			getRightHit();
		}
		if (Input.GetKeyDown (KeyCode.LeftArrow))
		{
			getLeftHit();
		}
	}
	
	/// <summary>
	/// Left button handler: steps back one weapon, saves the index, then sets the zoom controls and
	/// the lock overlay for it.
	/// </summary>
	public void getLeftHit()
	{
		ShowPrevious();		// 이전 무기로...
		
		PlayerPrefs.SetInt("MyGun", _currentID);		// _currentID번호를 등록시켜줌.
		
		// 화면수 만큼 무기를 다르게 보이게 함...
		int Choice_Gun = PlayerPrefs.GetInt("MyGun");
		// Weapons 2 and 5 show the zoom controls. Weapons 1 to 5 show the lock unless their
		// "GunUnLockN" key is nonzero. Weapon 0 and any index above 5 never show the lock.
		if (Choice_Gun == 0)	// 무기 일때,
		{
			ZoomButton.SetActive(false);
			Zoom.SetActive(false);
			
			// 자물쇠 캔버스 끔
			GunLock_Canvas.enabled = false;
		}
		else if (Choice_Gun == 1)	// 무기 일때,
		{
			ZoomButton.SetActive(false);
			Zoom.SetActive(false);
			
			// 자물쇠 캔버스 켬
			if (PlayerPrefs.GetInt("GunUnLock1") == 0)
			{
				GunLock_Canvas.enabled = true;
			}
			else
			{
				GunLock_Canvas.enabled = false;
			}
		}
		else if (Choice_Gun == 2)	// 무기 일때,
		{
			ZoomButton.SetActive(true);
			Zoom.SetActive(true);
			
			// 자물쇠 캔버스 켬
			if (PlayerPrefs.GetInt("GunUnLock2") == 0)
			{
				GunLock_Canvas.enabled = true;
			}
			else
			{
				GunLock_Canvas.enabled = false;
			}
		}
		else if (Choice_Gun == 3)	// 무기 일때,
		{
			ZoomButton.SetActive(false);
			Zoom.SetActive(false);
			
			// 자물쇠 캔버스 켬
			if (PlayerPrefs.GetInt("GunUnLock3") == 0)
			{
				GunLock_Canvas.enabled = true;
			}
			else
			{
				GunLock_Canvas.enabled = false;
			}
		}
		else if (Choice_Gun == 4)	// 무기 일때,
		{
			ZoomButton.SetActive(false);
			Zoom.SetActive(false);
			
			// 자물쇠 캔버스 켬
			if (PlayerPrefs.GetInt("GunUnLock4") == 0)
			{
				GunLock_Canvas.enabled = true;
			}
			else
			{
				GunLock_Canvas.enabled = false;
			}
		}
		else if (Choice_Gun == 5)	// 무기 일때,
		{
			ZoomButton.SetActive(true);
			Zoom.SetActive(true);
			
			// 자물쇠 캔버스 켬
			if (PlayerPrefs.GetInt("GunUnLock5") == 0)
			{
				GunLock_Canvas.enabled = true;
			}
			else
			{
				GunLock_Canvas.enabled = false;
			}
		}
		else
		{
			// 자물쇠 캔버스 끔
			GunLock_Canvas.enabled = false;
		}
	}
	
	/// <summary>
	/// Right button handler, mirroring getLeftHit but stepping forward.
	/// </summary>
	public void getRightHit()
	{
		ShowNext();		// 다음 무기로...
		
		PlayerPrefs.SetInt("MyGun", _currentID);		// _currentID번호를 등록시켜줌.

		
		// 화면수 만큼 무기를 다르게 보이게 함...
		int Choice_Gun = PlayerPrefs.GetInt("MyGun");
		if (Choice_Gun == 0)	// 무기 일때,
		{
			ZoomButton.SetActive(false);
			Zoom.SetActive(false);
			
			// 자물쇠 캔버스 끔
			GunLock_Canvas.enabled = false;
		}
		else if (Choice_Gun == 1)	// 무기 일때,
		{
			ZoomButton.SetActive(false);
			Zoom.SetActive(false);
			
			// 자물쇠 캔버스 켬
			if (PlayerPrefs.GetInt("GunUnLock1") == 0)
			{
				GunLock_Canvas.enabled = true;
			}
			else
			{
				GunLock_Canvas.enabled = false;
			}
		}
		else if (Choice_Gun == 2)	// 무기 일때,
		{
			ZoomButton.SetActive(true);
			Zoom.SetActive(true);
			
			// 자물쇠 캔버스 켬
			if (PlayerPrefs.GetInt("GunUnLock2") == 0)
			{
				GunLock_Canvas.enabled = true;
			}
			else
			{
				GunLock_Canvas.enabled = false;
			}
		}
		else if (Choice_Gun == 3)	// 무기 일때,
		{
			ZoomButton.SetActive(false);
			Zoom.SetActive(false);
			
			// 자물쇠 캔버스 켬
			if (PlayerPrefs.GetInt("GunUnLock3") == 0)
			{
				GunLock_Canvas.enabled = true;
			}
			else
			{
				GunLock_Canvas.enabled = false;
			}
		}
		else if (Choice_Gun == 4)	// 무기 일때,
		{
			ZoomButton.SetActive(false);
			Zoom.SetActive(false);

			// 자물쇠 캔버스 켬
			if (PlayerPrefs.GetInt("GunUnLock4") == 0)
			{
				GunLock_Canvas.enabled = true;
			}
			else
			{
				GunLock_Canvas.enabled = false;
			}
		}
		else if (Choice_Gun == 5)	// 무기 일때,
		{
			ZoomButton.SetActive(true);
			Zoom.SetActive(true);
			
			// 자물쇠 캔버스 켬
			if (PlayerPrefs.GetInt("GunUnLock5") == 0)
			{
				GunLock_Canvas.enabled = true;
			}
			else
			{
				GunLock_Canvas.enabled = false;
			}
		}
		else
		{
			// 자물쇠 캔버스 끔
			GunLock_Canvas.enabled = false;
		}
	}
	
	/// <summary>
	/// Only _currentID decides the shown weapon; ShowID wraps the value past the ends.
	/// </summary>
	void ShowNext()
	{
		_currentID1 ++;
		ShowID(_currentID + 1);
	}
	
	void ShowPrevious()
	{
		_currentID1 --;
		ShowID(_currentID - 1);
	}
	
	/// <summary>
	/// Wraps out of range IDs: with 6 entries, -1 becomes 5 and 6 becomes 0. Any other value
	/// outside the range is also mapped to one of the two ends, not taken modulo.
	/// </summary>
	public void ShowID(int ID)
	{
		if (ID < 0)
		{
			
			ID = GOList.Length - 1;

		}
		else if (ID > GOList.Length - 1)
		{
			ID = 0;
		}
		
		// The old object is hidden before _currentID changes, because afterwards the old index is
		// gone.
		GOList[_currentID].SetActive(false);
		_currentID = ID;
		GOList[_currentID].SetActive(true);
	}
}

/*
 * Toggles a scope view for the guns saved as 2, 3 or 5 under MyGun. Zooming in narrows the
 * camera's field of view, shows the scope canvas, hides the gun model and locks the change-gun
 * button, and a second press reverses all of it. isZoomed is the shared state, and adjustcamera
 * acts only while it is true.
 */
using UnityEngine;
using UnityEngine.UI;

public class Zoominscope : MonoBehaviour {

	public bool isZoomed;
	public float zoom= 20.0f;
	public float normal= 60.0f;
	public float smooth = 5;

	

	public int a;
	public Canvas Scope_Canvas;

	public GameObject Gun_2 ,Gun_3,Gun_5;

	public Button ChangeGun_Button;
	
	public RawImage Small_Scope ;


	void Start () {

		Scope_Canvas.enabled=false ;
		Small_Scope.enabled=true ;
	}
	

	public void zoombutton()
	{
		// Any other MyGun value leaves the view and isZoomed unchanged.
		int myGun = PlayerPrefs.GetInt("MyGun");
		if(myGun==2)
		{
			if(isZoomed)
			{
				isZoomed= false;
				// A single Lerp with a tiny t lands near its first argument. At 60 frames per
				// second, t is about 0.008, which gives roughly 59.8 here and about 40.2 when
				// zooming in.
				camera.fieldOfView = Mathf .Lerp (60 ,30,Time.deltaTime*0.5f);
				
				Scope_Canvas.enabled=false ;
				Gun_2.SetActive(true);
				
				ChangeGun_Button.interactable=true;

				Small_Scope.enabled=true ;
			}

			else 
			{
				
				isZoomed= true;
				
				camera.fieldOfView= Mathf .Lerp (40 ,60,Time.deltaTime*0.5f);
				
				Scope_Canvas.enabled=true;
				
				Gun_2.SetActive(false);
				
				ChangeGun_Button.interactable=false;

				Small_Scope.enabled=false ;

			}
		}
		else   if(myGun==3)
		{
				if(isZoomed)
				{
					isZoomed= false;
					camera.fieldOfView = Mathf .Lerp (60 ,30,Time.deltaTime*0.5f);
					
					Scope_Canvas.enabled=false ;
					Gun_3.SetActive(true);
					
					ChangeGun_Button.interactable=true;
					
					Small_Scope.enabled=true ;
				}
				
				else 
				{
					
					isZoomed= true;
					
					camera.fieldOfView= Mathf .Lerp (40 ,60,Time.deltaTime*0.5f);
					
					Scope_Canvas.enabled=true;
					
					Gun_3.SetActive(false);
					
					ChangeGun_Button.interactable=false;
					
					Small_Scope.enabled=false ;
					
				}


			}
		else   if(myGun==5)
			
		{
			if(isZoomed)
			{
				isZoomed= false;
				camera.fieldOfView = Mathf .Lerp (60 ,30,Time.deltaTime*0.5f);
				
				Scope_Canvas.enabled=false ;
				Gun_5.SetActive(true);
				
				ChangeGun_Button.interactable=true;
				
				Small_Scope.enabled=true ;
			}
			
			else 
			{
				
				isZoomed= true;
				
				camera.fieldOfView= Mathf .Lerp (40 ,60,Time.deltaTime*0.5f);
				
				Scope_Canvas.enabled=true;
				
				Gun_5.SetActive(false);
				
				ChangeGun_Button.interactable=false;
				
				Small_Scope.enabled=false ;
				
			}
			
			
		}
		

		
	}
	
	public void adjustcamera(float fieldOfView)
		
	{
		// Outside the scope, the requested field of view is ignored, so the view stays as
		// zoombutton left it.
		if(isZoomed)
		{
			camera.fieldOfView=fieldOfView;
		}
		
		
	}
	
	
}

using UnityEngine;

/// <summary>
/// Touch look-around: dragging rotates this object, except where a touch starts in the corner zones
/// kept for on-screen controls.
/// </summary>
public class rotateobject : MonoBehaviour {

	private float x ;
	private float y ;
	
	public bool invertX ;
	public bool invertY ;

	public Camera maincamera;
	
	public float sensitivityX =5F ;
	public float sensitivityY =5F ;
	
	private float speed =30;
	private float speed1 =25;

	private bool fire;

	private Rect myRect,myRect1;

	private Vector2 touchPos,touchPos1;
	
	void OnGUI () 
	{
		
	}
	

	void Update () 
	{

		 // Where the first and second finger touch, in GUI coordinates (y measured from the top) as
		 // the zones below are; a touch's position counts y from the bottom.
		 if(Input.touchCount>0)
		 	touchPos = new Vector2(Input.GetTouch(0).position.x, Screen.height - Input.GetTouch(0).position.y);
		 if(Input.touchCount>1)
		 	touchPos1 = new Vector2(Input.GetTouch(1).position.x, Screen.height - Input.GetTouch(1).position.y);

	
			// Bottom-left zone: one seventh of the screen wide and one quarter high.
			float xMarGin = Screen.width/7f;
			float yMarGin = Screen.height/4f;
			myRect = new Rect(0, Screen.height-yMarGin, xMarGin , yMarGin);
		
		

		float width1 = Screen.width/3f;
		float height1 =  Screen.height/3f;
		myRect1 = new Rect(Screen.width-width1  , Screen.height-height1,width1, height1 );


		bool turned = false;
		if(Input.touchCount>0)
		 	{
				if(Input.GetTouch(0).phase ==TouchPhase.Moved 
				   &&  !myRect.Contains(touchPos)&&! myRect1.Contains(touchPos))
				{
					turned = true;
					
					Vector2 deltaPosition = Input.GetTouch(0).deltaPosition;

						// A field of view of exactly 30 or 15 counts as zoomed and slows the turn;
						// any other value uses the normal speed.
						if(maincamera.fieldOfView==30 ||maincamera .fieldOfView==15)
						{

							speed =10;
							speed1 =8;

						}
						else
						{
							speed =30;
							speed1 =25;
						}
						

		 
						// Multiplying by the frame time makes the rotation follow the finger and
						// not the frame rate.
						deltaPosition.y = deltaPosition.y * Time.deltaTime;
						deltaPosition.x = deltaPosition.x * Time.deltaTime;
						transform.Rotate(-deltaPosition.y * (speed1)
					                 ,deltaPosition.x * (speed)
					                 , 0);
						
											
						
		}
						
		}

		// With two touches, the second finger steers while the first is held or moving without
		// turning the view, for example a finger resting on a fire button.
		if(Input.touchCount >1 && !turned)
		{
			if(Input.GetTouch(0).phase ==TouchPhase.Stationary ||Input.GetTouch(0).phase ==TouchPhase.Moved )
			{
				if(Input.GetTouch(1).phase ==TouchPhase.Moved &&  !myRect.Contains(touchPos1)&&! myRect1.Contains(touchPos1))
				{
					Vector2 deltaPosition = Input.GetTouch(1).deltaPosition;

					if(maincamera.fieldOfView==30 ||maincamera .fieldOfView==15)
					{
						
						speed =10;
						speed1 =8;
						
						
					}
					else
					{
						speed =30;
						speed1 =25;
					}



		 
					deltaPosition.y = deltaPosition.y * Time.deltaTime;
					deltaPosition.x = deltaPosition.x * Time.deltaTime;
					transform.Rotate(-deltaPosition.y * (speed1)
					                 ,deltaPosition.x * (speed)
					                 , 0);

					
					
				}
			}
		}
		 
		 
	}
}

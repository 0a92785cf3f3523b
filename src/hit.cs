/*
 * Controls the ball through a rally. Before play starts, it parks the ball at the serving side. An
 * upward swipe seen in OnGUI arms the serve, and Update turns the serve and each racket contact
 * into velocity resets and forces. The two methods share static flags: Justonce and
 * ontimeForceAtStart pass the serve from OnGUI to Update, singletouchRacket alternates which
 * racket may hit next, and rePosition resets the point according to service. Hit flags raised by
 * the collision classes are cleared here once applied, and lastBatFind keeps which side touched
 * the ball last.
 */
using UnityEngine;

public class hit : MonoBehaviour {
	public bool onetime;
	public float startTime;
	public float endTime;
	public Vector2 startPosition;
	public Vector2 endPosition;
	public float timeFactor;
	public Vector2 direction;
	public static  bool singleClick;
	public GameObject Racket;
	public static bool ontimeForceAtStart;
	public static bool singletouchRacket;
	public GameObject racket2;
	public float ballRandomZpositions;
	public float force_For_Bat2_OutPut;
	public float force_for_bat1_output;
	public float racket1PositionZ;
	public int rangeStart;
	public int rangeEnds;
	int[][] bat1Position = new int [][] { new int[]{}, new int[]{} };
	public float batOnehitHeight;
	public AudioClip Bat1;
	public AudioClip Bat2;
	public static bool BAt1Force;
	public float timeToswing;
	public bool swingIt;
	public Vector2 batPosition;
	public static bool rePosition;
	public static int service;
	public GameObject ballAbove;
	public static bool gamePlay;
	public static int lastBatFind;
	public float timeTouch;
	public bool Touchme;
	public Vector2 StartPosTouch;
	public Vector2 EndPosTouch;
	public Vector2 directionTouch;
	public float StartTouchTime;
	public static bool Justonce;
	public GameObject cameraMain;
	public static bool takeDirection;

	public GameObject shadow;

	void Start() {
		takeDirection = false;
		timeTouch = 0;
		service = 1;
		onetime  = false;
		singleClick = false;
		ontimeForceAtStart = true;
		singletouchRacket = false;
		force_For_Bat2_OutPut = 550f;
		rangeStart =15;
		rangeEnds= 19;
		BAt1Force = false;
		timeToswing = 0;
		swingIt = false;
		rePosition = false;
		gamePlay = false;
		Touchme = false;
		Justonce = false;
		audio.Play ();
		
	}
	/// <summary>
	/// Watches for the serve swipe while Justonce is false. The first press records a start
	/// position and time. Each later GUI event within 3 seconds compares the current pointer
	/// position, and once it is more than 10 pixels above the start the serve is handed to Update.
	/// For example, a press at y 100 with the pointer now at y 115 gives directionTouch.y of -15
	/// and triggers it.
	/// </summary>
	void OnGUI () {
		if(!Justonce)
		{
		
			// OnGUI runs several times per frame, so time is added only on Repaint events to count
			// each frame once.
			if (Event.current.type == EventType.Repaint) {
				timeTouch += Time.deltaTime;
			}
			
			
			if(Input.GetMouseButtonDown(0)&&!Touchme)
			{
				Touchme = true;
				StartTouchTime = timeTouch;
				StartPosTouch = Input.mousePosition;
				
			}
			else if(Touchme)
			{
				if(timeTouch<=StartTouchTime+3) // 3 seconds
				{
					EndPosTouch = Input.mousePosition;
					directionTouch = StartPosTouch- EndPosTouch;
					
					if(directionTouch.magnitude>10 && directionTouch.y<-10)
					{
						ontimeForceAtStart = false;
						gamePlay = true;
						Justonce = true;
						Touchme = false;
					}
					
				}
				else
				{
					Touchme = false;
				}
			}
			
			
		}
	}

	/// <summary>
	/// Adds a sideways push opposite to where the racket stood, only when it was at least 2 units
	/// off centre. A racket at x 3 gives a force of -120 on x; at x 1.5 nothing is added.
	/// </summary>
	public void swingTheball()
	{
		if(batPosition.x >=2 ||batPosition.x < -2)
		{
			rigidbody.AddForce(-40*(batPosition.x),0,0);
			
			
		}
	}
	public void batOneForce()
	{
		racket1PositionZ = Mathf.Round( Racket.transform.position.z);

	}
	void Update () {


		shadow.gameObject.transform.position = new Vector3(transform.position.x,4.008242f,transform.position.z);
		
		// Until a serve starts, the ball and the ballAbove marker are pinned every frame to the
		// server's side: negative x for service 1, positive x otherwise.
		if( !gamePlay)
		{
			if(service ==1)
			{
				ballAbove.transform.position = new Vector3(-2.604621f,5.988163f,3.435715f);
				ballAbove.gameObject.SetActive(true);
				transform.position = new Vector3(-2.605378f,transform.position.y,3.433305f);
				
			}
			else
			{
				ballAbove.transform.position = new Vector3(2.604621f,5.988163f,3.435715f);
				ballAbove.gameObject.SetActive(true);
				transform.position = new Vector3(2.605378f,transform.position.y,3.433305f);
			}
			
		}
		
		
		// The start of the swipe is taken once Ignore_Service_Ball_tip is 2 and takeDirection is
		// set. The end is taken when the first racket's hit flag arrives, and the resulting
		// direction.x steers both rackets' hits.
		if(!singleClick && collisionDetectionGround.Ignore_Service_Ball_tip == 2 && takeDirection)
		{
			
			singleClick = true;
			startTime = Time.time;
			startPosition = Input.mousePosition;
		}else if (singleClick && colllisionDetection.hitTheBall)
		{
			takeDirection = false;
			singleClick = false;
			endTime= Time.time;
			endPosition  = Input.mousePosition;
			timeFactor = endTime- startTime;
			direction = endPosition - startPosition;
		}
		if(FoulFinder.stopMyball)
		{
			
			FoulFinder.stopMyball =false;
			rigidbody.velocity = new Vector3(0,0,0);
			FoulFinder.restartMyballAfterFoul = true;
		}
		
		
		
		
		if(colllisionDetection.hitTheBall && singletouchRacket)
		{
			singletouchRacket = false;
			audio.PlayOneShot(Bat1);
			rigidbody.velocity = new Vector3(0,2f,0);
			
			
		}
		
		
		// Runs in the same frame as the block above, which left the velocity at exactly (0,2,0).
		// It pushes the ball towards +z with the swipe's x as sideways force and starts the
		// delayed swing.
		if( (colllisionDetection.hitTheBall && !rePosition )&& (rigidbody.velocity == new Vector3(0,2f,0)))
		{
			colllisionDetection.hitTheBall = false;
			
			
			rigidbody.AddForce(direction.x ,0,600f);
			batPosition = Racket.transform.position;
			lastBatFind = 1;
			timeToswing = 0;
			swingIt = true;
			
		}
		
		if( swingIt)
		{
			// At least 0.2 is added per frame, so the swing fires within five frames. At 60 frames
			// per second each step adds about 0.217, and the fifth step reaches 1.08.
			timeToswing += Time.deltaTime +0.2f;
			if( timeToswing >=1)
			{
				swingIt = false;
				swingTheball();
			}
			
		}
		
		
		if(collisionDetection2.hitTheBall2 && !singletouchRacket)
		{
			singletouchRacket = true;
			collisionDetection2.hitTheBall2 = false;
			rigidbody.velocity = new Vector3(0,2f,0);
			audio.PlayOneShot(Bat2);
			rigidbody.AddForce(-direction.x,0,-600f);
			lastBatFind = 2;
			
		}
		
		
		
		if((!ontimeForceAtStart ) && ( Justonce  ))
		{
			ontimeForceAtStart = true;
			singletouchRacket = false;
			ballAbove.gameObject.SetActive(false);
			transform.position = new Vector3(transform.position.x,5.753226f,3.433305f);
			rigidbody.velocity = new Vector3(0,3f,0);
			if(service == 1)
			{
				rigidbody.AddForce(200,-140,300);
			}
			else
			{
				rigidbody.AddForce(-100,-140,300);
			}
			
			
			
			lastBatFind = 1;
			
		}
		
		// Consumed in one frame. For service up to 2, clearing Justonce and gamePlay makes OnGUI
		// wait for a new swipe and parks the ball again. For 3 and 4, the ball is instead launched
		// from the far end towards -z, and the first racket is allowed to return it.
		if( rePosition)
		{
			rePosition = false;
			
			if(service <=2)
			{
				Racket.transform.position = new Vector3(0,5.4f,2);
				rigidbody.velocity = new Vector3(0,0,0);
				transform.position = new Vector3(-0.09f,5.58442f,3.433305f);
				ballAbove.gameObject.SetActive(true);
				cameraMain.gameObject.transform.position= new Vector3(0,9,-2.78f);
				RacketMomentController.move_Racket_After_service = false;
				Justonce = false;
				gamePlay = false;
				singletouchRacket = false;
			}
			
			
			if(service <=4 && service >2)
			{
				
				if(service ==3)
				{
					transform.position = new Vector3(-2.604621f,6.1f,13);
					rigidbody.velocity = new Vector3(0,2f,0);
					
					rigidbody.AddForce(200,-130,-300);
					
				}
				else
				{
					transform.position = new Vector3(2.604621f,6.1f,13);
					rigidbody.velocity = new Vector3(0,2f,0);
					
					rigidbody.AddForce(-200,-130,-300);
					
				}
				singletouchRacket = true;
				
				
				lastBatFind = 2;
				
				
			}
			
		}
		
		
		if(Application.platform == RuntimePlatform.Android)
		{
			if(Input.GetKeyDown(KeyCode.Escape))
			{			
				Application.LoadLevel("Table tenis");
			}
		}
	}
}

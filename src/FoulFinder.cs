/*
 * On a collision while hit.Justonce is true, the ball is stopped, hit.service advances and a sound
 * chosen by hit.lastBatFind plays. Once restartMyballAfterFoul is set, Update counts three
 * seconds, scores the point for the side that did not hit last, then waits one more second and
 * sets hit.rePosition; OnGUI shows a banner through those three seconds.
 */
using UnityEngine;

public class FoulFinder : MonoBehaviour {
	private float timeDelay;
	private bool waitToReposition;
	
	public AudioClip CheekSound;
	public AudioClip BooSound;
	public static  bool stopMyball =false ;
	public static bool restartMyballAfterFoul=false;
	
	public float timedelayFoul;
	public Texture yourService;
	public Texture opponentService;
	public float timeLeft;
	public Texture illegalTexture;
	
	public static  float timeDiffernceShot;
	
	public bool timeDiffernceShotBool ;
	// Use this for initialization
	
	
	
	void Start () {
		stopMyball = false;
		restartMyballAfterFoul=false;
		timeLeft=480;
		
		timeDiffernceShot=0;
		timeDiffernceShotBool =false;
		
	}
	void OnGUI(){
	Vector3 scale = new Vector3(Screen.width / cameraScript.ScreenWidth, Screen.height / cameraScript.ScreenHeight, 1);
	GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
		
		
		
		// Services 1 and 2 show the your-service banner, and services 3 and 4 show the opponent's;
		// within 4 seconds of the collision the illegal texture shows instead.
		if(timedelayFoul <= 3 && restartMyballAfterFoul == true && hit.service <= 2)
		{
			
			if(timeDiffernceShot<4)
			{
				
				GUI.DrawTexture(new Rect(400,400,510,92), illegalTexture);
				
			}
			else
			{
		GUI.DrawTexture(new Rect(400,400,512,126), yourService);
			}
			
			
		}
		if(timedelayFoul <= 3 && restartMyballAfterFoul == true && hit.service > 2)
		{
			
			
			if(timeDiffernceShot<4)
			{
				
				GUI.DrawTexture(new Rect(400,400,510,92), illegalTexture);
				
			}
			else
			{
				GUI.DrawTexture(new Rect(400,400,512,126), opponentService);
			}
		}
		
		// Runs the collision timer up to 8 seconds, then clears it so the next collision starts
		// from zero.
		if(timeDiffernceShotBool)
		{
			
			if(timeDiffernceShot<8)
			{
				timeDiffernceShot=timeDiffernceShot+Time.deltaTime;
			}
			else
			{
				timeDiffernceShotBool=false;
				timeDiffernceShot=0;
			}
		}
	}
	
	void OnCollisionEnter(Collision col) {
		if(hit.Justonce == true)
		{
			
		timeDiffernceShotBool=true;
		stopMyball =true;
		
		
		// Cycles service through 1 to 4: a value of 4 becomes 0, then 1.
		if(hit.service >= 4)
		{
			hit.service=0;
		}
		hit.service=hit.service+1;
		if(hit.service <= 2)
		{
			hit.gamePlay=false;
		}
		
		if(hit.lastBatFind==1){
				if(PlayerPrefs.GetString("SOUND")=="ON")
				{
		audio.PlayOneShot(BooSound);}
		}
		else 
			if(hit.lastBatFind==2)
			{
					if(PlayerPrefs.GetString("SOUND")=="ON")
					{
		audio.PlayOneShot(CheekSound);
					}
			}
		}
		
	}
	public void ResetGame()
	{
		
	}
	// Update is called once per frame
	 void Update () {
		Debug.Log("Delae"+timeDelay);
		
		if(restartMyballAfterFoul == true)
		{
			timedelayFoul=timedelayFoul+Time.deltaTime;
		}
		if(restartMyballAfterFoul == true && timedelayFoul >= 3)
		{
			restartMyballAfterFoul=false;
			timedelayFoul=0;
			waitToReposition=true;
			// Last hitter 1 scores for the second bat, and last hitter 2 scores for the first.
			if(hit.lastBatFind==1){
				
				cameraScript.batSecondScore++;
			}
			else 
				if(hit.lastBatFind==2)
			{
				cameraScript.batOneScore++;
			}
		}
		if(waitToReposition == true)
		{
			timeDelay=timeDelay+Time.deltaTime;
			if(timeDelay >= 1)
			{
				waitToReposition=false;
				timeDelay=0;
				hit.rePosition=true;
			}
			
		}
	}
}

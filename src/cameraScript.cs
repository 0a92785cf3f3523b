/*
 * Runs the match scene's camera and its on-screen overlay. Update waits for the static
 * timeForSpline to reach zero, then swaps the dummy table for the real one, turns on the rackets
 * and ball, stops the spline-driven camera path and sets a fixed play pose. After that it eases
 * the camera toward a target taken from the ball's x whenever collisionDetectionGround raises
 * ballPositionFind. OnGUI draws the scores on a 1280×800 virtual canvas, ends the match when
 * either static score reaches 11, and shows pause, win and lose panels whose buttons reset
 * Time.timeScale and load scenes.
 */
using UnityEngine;

public class cameraScript : MonoBehaviour
{
	
	public float XpositionMin;
	public float ZpositionMin = 1.0f;
	public float ZpositionMax = 20.0f;
	public float XpositionMax = 5.0f;
	public float zPosCamera;	
	public float smooth = 10.0f;
	/// <summary>
	/// Target that Update lerps the camera toward; Start seeds it with the play pose so the camera
	/// holds still until the first recentering bounce.
	/// </summary>
	Vector3 newPosition;
	private Vector3 positionA = new Vector3 (-5f, 3f, 0);
	private Vector3 positionB = new Vector3 (0, 8, 0);
	public GameObject ball;
	
	
	public Font obelixproName,obelixproNumber;
	
	/// <summary>
	/// Shared across scripts: foulFinderGround raises batSecondScore, and both are reset in Start
	/// and as soon as either reaches 11.
	/// </summary>
	public static int batOneScore,batSecondScore;
	/// <summary>
	/// Reference resolution the overlay is laid out in; OnGUI scales by screen size over these, so
	/// a 1920×1200 screen gives a factor of 1.5 on each axis.
	/// </summary>
	public  const float ScreenWidth = 1280;
	public  const float ScreenHeight = 800;
	/// <summary>
	/// Update adds deltaTime while splineOff is false and ends the intro once this reaches 0, so a
	/// value of -3 gives about three seconds of intro.
	/// </summary>
	public static float timeForSpline;

	public static	bool splineOff;
	public GameObject Racket1,Racket2,tableDummy,tableOriginal;
	public Texture[] GameTexture;
	public Texture blackBar;
	public GUISkin myskin;
	public bool gamePaused;
	
	public bool gameWin;
	public bool gamelose ;
	
	public Texture gamePausedTexure,gameWinTexture,excellent,welldone,prepareNext,gameloseTexture, badLuck;
	public int playerlevel;
	public Texture flickToShoot;
	public float TimeFOrFlickToShoot;
	public AudioClip WinSound,lose;
	/// <summary>
	/// Raised by collisionDetectionGround on each bounce after the first, and cleared by Update
	/// when it consumes it.
	/// </summary>
	public static bool ballPositionFind = false;
	
	void  Awake ()
	{
		HeyzapAds.start ("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
		GoogleMobileAdsDemoScript.RequestInterstitial();
	}
	
	
	void Start ()
	{
		HeyzapAds.start ("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
		newPosition = new Vector3 (0f, 9f, -2.78f);
		splineOff = false;
		// Gameplay objects stay hidden and the ball's hit script stays off until Update ends the
		// intro.
		ball.GetComponent<hit> ().enabled = false;
		ball.gameObject.SetActive (false);
		Racket1.gameObject.SetActive (false);
		Racket2.gameObject.SetActive (false);
		tableOriginal.gameObject.SetActive (false);
	
		gamePaused = false;
		gameWin = false;
		gamelose = false;
		TimeFOrFlickToShoot = 0;
		batOneScore = 0;
		batSecondScore = 0;
		

	}
	
	void OnGUI ()
	{
		Vector3 scale = new Vector3 (Screen.width / ScreenWidth, Screen.height / ScreenHeight, 1.0f);
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, scale);
		
		var customLabel = new GUIStyle (GUI.skin.label);
		var customLabelred  = new GUIStyle (GUI.skin.label);
		customLabelred.normal.textColor = Color.red;
		customLabel.normal.textColor = Color.yellow;
		customLabelred.fontSize = 50;
		customLabelred.font = obelixproNumber;
		customLabel.fontSize = 50;
		customLabel.font = obelixproName;
		// Both scores are zeroed in the same step, so this check fires once per match end and the
		// win or lose panel stays up through its flag.
		if (batOneScore >= 11) {
			batOneScore = 0;
			batSecondScore = 0;
			gameWin = true;
			audio.PlayOneShot (WinSound);
			GoogleMobileAdsDemoScript.ShowInterstitial();
		}
		if (batSecondScore >= 11) {
			batSecondScore = 0;
			batOneScore = 0;
			gamelose = true;
			audio.PlayOneShot (lose);
			GoogleMobileAdsDemoScript.ShowInterstitial();
		}
		// OnGUI runs more than once per frame, so this timer adds deltaTime on the repaint alone.
		// It also stalls while timeScale is 0.
		if (TimeFOrFlickToShoot <= 5) {
			if (Event.current.type == EventType.Repaint) {
				TimeFOrFlickToShoot += Time.deltaTime;
			}
			GUI.DrawTexture (new Rect (300, 250, 656, 75), flickToShoot);
		}
		
		// The score bar and pause button show only when no overlay panel is open.
		if (!gamePaused && !gameWin && !gamelose) {
			
			GUI.DrawTexture (new Rect (0, 101, ScreenWidth, 115), blackBar);
			GUI.Label (new Rect (250, 120, 250, 250), mainMenu.playerName + " ", customLabel);
			// Both country indices also index GameTexture, so it needs an entry for every index
			// that either one can take.
			GUI.Label (new Rect (730, 120, 450, 250), mainMenu.opponentList[ mainMenu.opponentSelectedCountry] + "", customLabel);
			
			GUI.Label (new Rect (520, 120, 250, 250), "" + batOneScore + " -", customLabelred);
			GUI.Label (new Rect (630, 120, 250, 250), "" + batSecondScore + "", customLabelred);
			GUI.DrawTexture (new Rect (130, 101, 104, 104), GameTexture[mainMenu.playerSelectedCountry]);
			GUI.DrawTexture (new Rect (1040, 101, 104, 104), GameTexture[mainMenu.opponentSelectedCountry]);
			// Pausing sets timeScale to 0, which also zeroes deltaTime, so the hint timer and the
			// camera lerp stop with it.
			if (GUI.Button (new Rect (80, 640, 90, 107), "", myskin.customStyles [27])) {
				HZInterstitialAd.show ("default");   // Show an ad for the user
				Time.timeScale = 0;
				gamePaused=true;
				
			}
			
		}
		
		if (gamePaused) {
			GUI.DrawTexture (new Rect (0, 0, ScreenWidth, ScreenHeight), blackBar);
			GUI.DrawTexture (new Rect (170, 150, 950, 131), gamePausedTexure);
			
			
			if (GUI.Button (new Rect (200, 350, 187, 66), "", myskin.customStyles [28])) {
				// timeScale carries over into the next scene, so every exit button sets it back to
				// 1 before loading.
				Time.timeScale = 1;
				gamePaused = false;
				Application.LoadLevel ("mainGui");
				mainMenu.ScreenNo = 0;
				mainMenu.splashtime = 14.0f;
			}
			if (GUI.Button (new Rect (485, 350, 272, 66), "", myskin.customStyles [29])) {
				Time.timeScale = 1;
				gamePaused = false;
				Application.LoadLevel ("Table tenis");
				
			}
			if (GUI.Button (new Rect (855, 350, 227, 66), "", myskin.customStyles [30])) {
				Time.timeScale = 1;
				gamePaused = false;
			}
		}
		
		
		if (gameWin) {
			
			GUI.DrawTexture (new Rect (0, 0, ScreenWidth, ScreenHeight), blackBar);
			GUI.DrawTexture (new Rect (370, 150, 462, 143), gameWinTexture);
			GUI.DrawTexture (new Rect (300, 360, 683, 72), excellent);
			GUI.DrawTexture (new Rect (260, 450, 767, 70), welldone);
			GUI.DrawTexture (new Rect (400, 550, 475, 58), prepareNext);
			// Level number is one past the opponent index; Next stores it as a PlayerPrefs key, so
			// opponent index 2 writes key "3" with value 1.
			playerlevel = mainMenu.opponentSelectedCountry + 1;
			
			if (GUI.Button (new Rect (200, 650, 187, 66), "", myskin.customStyles [28])) {
				Time.timeScale = 1;
				gamePaused = false;
				Application.LoadLevel ("mainGui");
				mainMenu.ScreenNo = 0;
			}
			if (GUI.Button (new Rect (485, 650, 272, 66), "", myskin.customStyles [29])) {
				Time.timeScale = 1;
				gamePaused = false;
				Application.LoadLevel ("Table tenis");
					
				
			}
			if (GUI.Button (new Rect (855, 650, 165, 66), "", myskin.customStyles [31])) {
				Time.timeScale = 1;
				gamePaused = false;
				PlayerPrefs.SetInt ("" + playerlevel, 1);
				// After the last opponent, Next plays that opponent again.
				if (mainMenu.opponentSelectedCountry < mainMenu.opponentList.Length - 1) {
					mainMenu.opponentSelectedCountry++;
				}
				gameWin = false;
				Application.LoadLevel ("Table tenis");

	
			}
		}
		if (gamelose) {
			GUI.DrawTexture (new Rect (0, 0, ScreenWidth, ScreenHeight), blackBar);
			GUI.DrawTexture (new Rect (390, 150, 462, 117), gameloseTexture);
			GUI.DrawTexture (new Rect (300, 300, 683, 72), badLuck);
			if (GUI.Button (new Rect (360, 450, 187, 66), "", myskin.customStyles [28])) {
				Time.timeScale = 1;
				gamelose = false;
				Application.LoadLevel ("mainGui");
				mainMenu.splashtime = 14.0f;
				// After a loss the menu opens on screen 3, not on screen 0 as after pausing or
				// winning.
				mainMenu.ScreenNo = 3;
				
			}
			if (GUI.Button (new Rect (665, 450, 272, 66), "", myskin.customStyles [29])) {
				Time.timeScale = 1;
				gamelose = false;
				Application.LoadLevel ("Table tenis");
					
				
			}
		}
	}
	
	
	
	
	void Update ()
	{
		if (!splineOff) {
			timeForSpline += Time.deltaTime;
			if (timeForSpline >= 0.0f) {
				// Runs once: splineOff stops this block from repeating on later frames.
				splineOff = true;
				tableDummy.gameObject.SetActive (false);
				tableOriginal.gameObject.SetActive (true);
				Racket1.gameObject.SetActive (true);
				Racket2.gameObject.SetActive (true);
				ball.GetComponent<hit> ().enabled = true;
				ball.gameObject.SetActive (true);
				// Both spline components are turned off before the pose is set, so they no longer
				// move the camera.
				GetComponent<SplineController> ().enabled = false;
				GetComponent<SplineInterpolator> ().enabled = false;
				transform.position = new Vector3 (0f, 9f, -2.78f);
				transform.eulerAngles = new Vector3 (18.11f, 0f, 0f);
			}
		}

		if (ballPositionFind) {
			ballPositionFind = false;
			// Bounce parity picks the depth: a count of 2 gives z -1.78 and a count of 3 gives z
			// -2.78, with y held at 9.
			if (collisionDetectionGround.balltipsCount % 2 == 0) {
				newPosition = new Vector3 (ball.transform.position.x, 9f, -1.78f);
			} else {
				newPosition = new Vector3 (ball.transform.position.x, 9f, -2.78f);
			}
		}
		if (hit.gamePlay) {
			// The lerp factor is deltaTime×4, about 0.067 per frame at 60 fps, so the camera eases
			// toward the target and moves only while play is live.
			transform.position = Vector3.Lerp (transform.position, newPosition, Time.deltaTime * 4.0f);
		}
	}

}

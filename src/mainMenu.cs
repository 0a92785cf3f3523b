/*
 * Runs the front-end menu with immediate-mode GUI: a splash, a main screen with music, sound and
 * quit controls, name entry, player and opponent selection, and a short get-ready screen that
 * loads the match scene. OnGUI chooses what to draw from the static ScreenNo, and buttons change
 * ScreenNo, so the menu is one state machine redrawn on every GUI event. Choices reach later
 * scenes through static fields (playerName, playerSelectedCountry, opponentSelectedCountry) and
 * PlayerPrefs, which also hold the MUSIC and SOUND switches and the opponent unlock flags.
 */
using UnityEngine;

public class mainMenu : MonoBehaviour {

	public Texture bgImage;
	public GUISkin skin;
	public Texture gamelogo;
	/// <summary>
	/// Current screen: 8 splash, 0 main, 1 name entry, 2 player pick, 3 opponent pick, 4 get ready,
	/// 5 a full-screen panel, 6 quit prompt. Being static, it keeps its value when this scene is
	/// loaded again.
	/// </summary>
	public static int ScreenNo = 8;
	public static string[] opponentList = {"WANGHUA", "MAJOROS ", "ANDREAS", "ANTONIE", "SAMARA", "WALKER", "DOMINIK", "HSINGG", "LEVENKO", "DESHAUN"};
	public Texture EnterNameTexture;
	public Texture WitePati;
	public Texture SelectPlayer;
	public Texture SelectOpponent;
	public Texture lockTexture;
	public Texture vsTexture;
	public Texture getReadyTexture;
	public Texture[] testTextue;
	/// <summary>
	/// Top-left corners, in design coordinates, of the ten 226 by 164 cells on the pick screens,
	/// row by row. Index i matches the rectangle of the i-th player button.
	/// </summary>
	public int[][] selectionList = new int[][] {new int[]{30,255}, new int[]{278,255}, new int[]{523,255}, new int[]{768,255}, new int[]{1013,255}, 
		new int[]{30,445}, new int[]{278,445}, new int[]{523,445}, new int[]{768,445}, new int[]{1013,445}};
	public static int playerSelectedCountry;
	public static int opponentSelectedCountry;
	public static string  playerName = "Player";
	public Font RobotoFont;
	public float timeToStart;
	public AudioClip bgMusic;
	public AudioClip clickSound;
	public Texture whiteBorder;
	public Texture QuitTexture;
	public Texture selectTexture;
	public Texture splashTexture;
	/// <summary>
	/// Static and only ever increased in this class, so once 12 seconds have been counted the
	/// splash branch moves straight on to screen 0.
	/// </summary>
	public static float splashtime = 0;
	public AndroidJavaClass pluginClass;
   public  AndroidJavaObject jObject;


	/// <summary>
	/// Obtains a Java object through a static call on an Android plugin class, then fills in
	/// default audio preferences and starts the looped background music if MUSIC is ON.
	/// </summary>
	void Start () {

		pluginClass = new AndroidJavaClass("com.drasadex.myplugin.Plugins");
		jObject= pluginClass.CallStatic<AndroidJavaObject>("instance");

		audio.volume = 1;

		// GetString returns an empty string for a missing key, so a first run stores MUSIC as ON.
		if (PlayerPrefs.GetString("MUSIC") == string.Empty) {
			PlayerPrefs.SetString("MUSIC", "ON");
		}

		// SOUND is reset to ON for any value other than ON or OFF, not only when the key is
		// missing.
		if (PlayerPrefs.GetString("SOUND") != "ON" && PlayerPrefs.GetString("SOUND") != "OFF") {
			PlayerPrefs.SetString("SOUND", "ON");
		}

		if (PlayerPrefs.GetString("MUSIC") == "ON") {
			audio.clip = bgMusic;
			audio.loop = true;
			audio.Play ();
		}
	}	
	/// <summary>
	/// The screen branches are separate ifs in the order 8, 0, 1, 2, 3, 4, 6, 5. A move to a screen
	/// tested later (8 to 0, 0 to 1, 1 to 2, 2 to 3, 3 to 4, 0 to 6 or 5) draws the new screen in
	/// the same pass, while moves back show on the next call.
	/// </summary>
	void OnGUI () {
		// Every rectangle below is in cameraScript's design size; this matrix scales them by the
		// ratio of the real screen size to that size.
		Vector3 screenScale = new Vector3(Screen.width / cameraScript.ScreenWidth, Screen.height / cameraScript.ScreenHeight, 1);
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, screenScale);
		// Red 50-point style, used only by the name text field.
		GUIStyle textStyle = new GUIStyle(GUI.skin.label);
		textStyle.normal.textColor = Color.red;
		textStyle.fontSize = 50;
		textStyle.font = RobotoFont;
		
		
		if (ScreenNo == 8) {
			
			
			GUI.DrawTexture (new Rect (0, 0, cameraScript.ScreenWidth, cameraScript.ScreenHeight), splashTexture);
			
			// Time is added only on Repaint events, so the 12 seconds are counted once per frame
			// although OnGUI runs several times per frame.
			if( splashtime <= 12)
			{
				if (Event.current.type == EventType.Repaint) {
					splashtime += Time.deltaTime;
				}
			}
			else
			{			
				ScreenNo = 0;
			}
			
		}
		
		if (ScreenNo == 0) {
			
			
			GUI.DrawTexture (new Rect (0, 0, cameraScript.ScreenWidth, cameraScript.ScreenHeight), bgImage);
			GUI.DrawTexture (new Rect (250, 106, 771, 408), gamelogo);
			
			if (GUI.Button(new Rect(0, 0, 256,256), "", skin.customStyles[48])) {
				
			}
			
			// Lauch Button
			if (GUI.Button(new Rect(500, 545, 258,90), "", skin.customStyles[0])) {
				ScreenNo = 1;
				if (PlayerPrefs.GetString("SOUND") == "ON") {
					audio.PlayOneShot (clickSound);
				}
			}
			
			if (GUI.Button(new Rect(375, 660, 524,90), "", skin.customStyles[1])) {
				Application.OpenURL("https://play.google.com/store/apps/developer?id=BelroLio+Games+Studio");
				if (PlayerPrefs.GetString("SOUND") == "ON") {
					audio.PlayOneShot (clickSound);
				}
			}
			
			
			
			if (GUI.Button (new Rect (1130, 390, 132, 121), "", skin.customStyles [2])) {
				ScreenNo = 6;
				if (PlayerPrefs.GetString("SOUND") == "ON") {
					audio.PlayOneShot (clickSound);
				}	
			}
			
			
			if (GUI.Button (new Rect (1130, 250, 132, 121), "", skin.customStyles [5])) {
				
				if (PlayerPrefs.GetString("SOUND") == "ON") {
					audio.PlayOneShot (clickSound);
				}	
				ScreenNo = 5;
			}
			
			// The button shown depends on the stored MUSIC value. Clicking it writes the opposite
			// value and stops or restarts the looped background clip at once.
			if (PlayerPrefs.GetString ("MUSIC") == "ON") {
				if (GUI.Button (new Rect (15, 250, 132, 121), "", skin.customStyles [3])) {
					PlayerPrefs.SetString ("MUSIC", "OFF");
					audio.loop = false;
					audio.Stop ();
				}
			} else {
				if (GUI.Button (new Rect (15, 250, 131, 121), "", skin.customStyles [35])) {
					PlayerPrefs.SetString ("MUSIC", "ON");
					audio.clip = bgMusic;
					audio.loop = true;
					audio.Play ();
				}
			}
			
			// This toggle only writes the preference. Every click sound re-reads SOUND before
			// playing, so the change applies from the next click.
			if (PlayerPrefs.GetString ("SOUND") == "ON") {
				if (GUI.Button (new Rect (15, 390, 132, 121), "", skin.customStyles [4])) {
					PlayerPrefs.SetString ("SOUND", "OFF");
				}
			} else {
				if (GUI.Button (new Rect (15, 390, 132, 121), "", skin.customStyles [34])) {
					PlayerPrefs.SetString ("SOUND", "ON");
				}
			}
			
			
			// On Android the back key opens the quit prompt, screen 6.
			if(Application.platform == RuntimePlatform.Android)
			{
				if(Input.GetKeyDown(KeyCode.Escape))
				{			
					ScreenNo = 6;
				}
			}
		}
		
		
		
		if (ScreenNo == 1) {
			GUI.DrawTexture (new Rect (0, 0, cameraScript.ScreenWidth, cameraScript.ScreenHeight), bgImage);
			GUI.DrawTexture (new Rect (205, 140, 880, 117), EnterNameTexture);
			GUI.DrawTexture (new Rect (340,320,612,158), WitePati);
			
			// playerName is static, so the typed name stays available after the match scene loads,
			// and the field starts from the last value it held.
			playerName = GUI.TextField(new Rect(550, 370, 500, 110), playerName, textStyle);
			//Play Button
			if (GUI.Button(new Rect(370, 525, 240,110), "", skin.customStyles[6])) {
				
				if (PlayerPrefs.GetString("SOUND") == "ON") {
					audio.PlayOneShot (clickSound);
				}
				
				ScreenNo = 2;
			}
			
			//Back Button
			if (GUI.Button (new Rect (690, 525, 240, 110), "", skin.customStyles [32])) {
				if (PlayerPrefs.GetString("SOUND") == "ON") {
					audio.PlayOneShot (clickSound);
				}
				ScreenNo = 0;
			}
		}
		
		
		
		if (ScreenNo == 2) {
			
			GUI.DrawTexture (new Rect (0, 0, cameraScript.ScreenWidth, cameraScript.ScreenHeight), bgImage);
			GUI.DrawTexture (new Rect (215,110,872, 131), SelectPlayer);
			
			// Each of the ten cells stores its index in both playerSelectedCountry and the
			// SELECTED preference and moves to the opponent screen. Screen 4 later uses that index
			// to pick the player's picture from testTextue.
			if (GUI.Button (new Rect (30, 255, 226, 164), "", skin.customStyles [7])) {
				if (PlayerPrefs.GetString("SOUND") == "ON") {
					audio.PlayOneShot (clickSound);
				}
				playerSelectedCountry = 0;
				PlayerPrefs.SetInt("SELECTED", 0);
				ScreenNo = 3;
			}
			if (GUI.Button (new Rect (278, 255, 226, 164), "", skin.customStyles [8])) {
				if (PlayerPrefs.GetString("SOUND") == "ON") {
					audio.PlayOneShot (clickSound);
				}
				PlayerPrefs.SetInt("SELECTED", 1);
				playerSelectedCountry = 1;
				ScreenNo = 3;
			}
			if (GUI.Button (new Rect (523, 255, 226, 164), "", skin.customStyles [9])) {
				if (PlayerPrefs.GetString("SOUND") == "ON") {
					audio.PlayOneShot (clickSound);
				}
				PlayerPrefs.SetInt("SELECTED", 2);
				playerSelectedCountry = 2;
				ScreenNo = 3;
			}
			if (GUI.Button (new Rect (768, 255, 226, 164), "", skin.customStyles [10])) {
				if (PlayerPrefs.GetString("SOUND") == "ON") {
					audio.PlayOneShot (clickSound);
				}
				PlayerPrefs.SetInt("SELECTED", 3);
				playerSelectedCountry = 3;
				ScreenNo = 3;
			}
			if (GUI.Button (new Rect (1013, 255, 226, 164), "", skin.customStyles [11])) {
				if (PlayerPrefs.GetString("SOUND") == "ON") {
					audio.PlayOneShot (clickSound);
				}
				PlayerPrefs.SetInt("SELECTED", 4);
				playerSelectedCountry = 4;
				ScreenNo = 3;
			}
			
			if (GUI.Button (new Rect (30, 445, 226, 164), "", skin.customStyles [12])) {
				if (PlayerPrefs.GetString("SOUND") == "ON") {
					audio.PlayOneShot (clickSound);
				}
				PlayerPrefs.SetInt("SELECTED", 5);
				playerSelectedCountry = 5;
				ScreenNo = 3;
			}
			if (GUI.Button (new Rect (278, 445, 226, 164), "", skin.customStyles [13])) {
				if (PlayerPrefs.GetString("SOUND") == "ON") {
					audio.PlayOneShot (clickSound);
				}
				PlayerPrefs.SetInt("SELECTED", 6);
				playerSelectedCountry = 6;
				ScreenNo = 3;
			}
			if (GUI.Button (new Rect (523, 445, 226, 164), "", skin.customStyles [14])) {
				if (PlayerPrefs.GetString("SOUND") == "ON") {
					audio.PlayOneShot (clickSound);
				}
				PlayerPrefs.SetInt("SELECTED", 7);
				playerSelectedCountry = 7;
				ScreenNo = 3;
			}
			if (GUI.Button (new Rect (768, 445, 226, 164), "", skin.customStyles [15])) {
				if (PlayerPrefs.GetString("SOUND") == "ON") {
					audio.PlayOneShot (clickSound);
				}
				PlayerPrefs.SetInt("SELECTED", 8);
				playerSelectedCountry = 8;
				ScreenNo = 3;
			}
			if (GUI.Button (new Rect (1013, 445, 226, 164), "", skin.customStyles [16])) {
				if (PlayerPrefs.GetString("SOUND") == "ON") {
					audio.PlayOneShot (clickSound);
				}
				PlayerPrefs.SetInt("SELECTED", 9);
				playerSelectedCountry = 9;
				ScreenNo = 3;
			}
			
			
			
			
			//Back Button
			if (GUI.Button (new Rect (510, 650, 247, 123), "", skin.customStyles [32])) {
				if (PlayerPrefs.GetString("SOUND") == "ON") {
					audio.PlayOneShot (clickSound);
				}
				ScreenNo = 1;
			}
			
			// Drawn after the buttons so it appears on top. It reads the stored SELECTED value,
			// which is 0 when unset, so the first cell is highlighted on a first run.
			GUI.DrawTexture(new Rect (selectionList[PlayerPrefs.GetInt("SELECTED")][0], selectionList[PlayerPrefs.GetInt("SELECTED")][1], 226, 164), selectTexture);
			
		}
		
		
		if (ScreenNo == 3) {
			
			
			GUI.DrawTexture (new Rect (0, 0, cameraScript.ScreenWidth, cameraScript.ScreenHeight), bgImage);
			GUI.DrawTexture (new Rect (0,0,cameraScript.ScreenWidth, 259), SelectOpponent);
			
			if (GUI.Button (new Rect (30, 255, 226, 164), "", skin.customStyles [17])) {
				if (PlayerPrefs.GetString("SOUND") == "ON") {
					audio.PlayOneShot (clickSound);
				}
				opponentSelectedCountry = 0;
				ScreenNo = 4;
			}
			// Opponents 1 to 9 are unlocked by the preference keys "1" to "9". A stored 0, or a
			// missing key, keeps the cell locked: it shows a button with no action under the lock
			// image. Opponent 0 has no such check and is always selectable.
			if (PlayerPrefs.GetInt ("1") == 0) {
				if (GUI.Button (new Rect (278, 255, 226, 164), "", skin.customStyles [18])) {
				}
				GUI.DrawTexture (new Rect (278, 255, 226, 164), lockTexture);
			} else {
				if (GUI.Button (new Rect (278, 255, 226, 164), "", skin.customStyles [39])) {
					if (PlayerPrefs.GetString("SOUND") == "ON") {
						audio.PlayOneShot (clickSound);
					}
					opponentSelectedCountry = 1;
					ScreenNo = 4;
				}
			}
			if (PlayerPrefs.GetInt ("2") == 0) {
				if (GUI.Button (new Rect (523, 255, 226, 164), "", skin.customStyles [19])) {
				}
				GUI.DrawTexture (new Rect (523, 255, 226, 164), lockTexture);
			} else {
				if (GUI.Button (new Rect (523, 255, 226, 164), "", skin.customStyles [40])) {
					if (PlayerPrefs.GetString("SOUND") == "ON") {
						audio.PlayOneShot (clickSound);
					}
					opponentSelectedCountry = 2;
					ScreenNo = 4;
				}
			}
			if (PlayerPrefs.GetInt ("3") == 0) {
				if (GUI.Button (new Rect (768, 255, 226, 164), "", skin.customStyles [20])) {
				}
				GUI.DrawTexture (new Rect (768, 255, 226, 164), lockTexture);
				
			} else {
				if (GUI.Button (new Rect (768, 255, 226, 164), "", skin.customStyles [41])) {
					if (PlayerPrefs.GetString("SOUND") == "ON") {
						audio.PlayOneShot (clickSound);
					}
					opponentSelectedCountry = 3;
					ScreenNo = 4;
				}
			}
			if (PlayerPrefs.GetInt ("4") == 0) {
				if (GUI.Button (new Rect (1013, 255, 226, 164), "", skin.customStyles [21])) {
				}
				GUI.DrawTexture (new Rect (1013, 255, 226, 164), lockTexture);
			} else {
				if (GUI.Button (new Rect (1013, 255, 226, 164), "", skin.customStyles [42])) {
					if (PlayerPrefs.GetString("SOUND") == "ON") {
						audio.PlayOneShot (clickSound);
					}
					opponentSelectedCountry = 4;
					ScreenNo = 4;
				}
			}
			if (PlayerPrefs.GetInt ("5") == 0) {
				if (GUI.Button (new Rect (30, 445, 226, 164), "", skin.customStyles [22])) {
				}
				GUI.DrawTexture (new Rect (30, 445, 226, 164), lockTexture);
			} else {
				if (GUI.Button (new Rect (30, 445, 226, 164), "", skin.customStyles [43])) {
					if (PlayerPrefs.GetString("SOUND") == "ON") {
						audio.PlayOneShot (clickSound);
					}
					opponentSelectedCountry = 5;
					ScreenNo = 4;
				}
			}
			if (PlayerPrefs.GetInt ("6") == 0) {
				if (GUI.Button (new Rect (278, 445, 226, 164), "", skin.customStyles [23])) {
				}
				GUI.DrawTexture (new Rect (278, 445, 226, 164), lockTexture);
			} else {
				if (GUI.Button (new Rect (278, 445, 226, 164), "", skin.customStyles [44])) {
					if (PlayerPrefs.GetString("SOUND") == "ON") {
						audio.PlayOneShot (clickSound);
					}
					opponentSelectedCountry = 6;
					ScreenNo = 4;
				}
			}
			if (PlayerPrefs.GetInt ("7") == 0) {
				if (GUI.Button (new Rect (523, 445, 226, 164), "", skin.customStyles [24])) {
				}
				GUI.DrawTexture (new Rect (523, 445, 226, 164), lockTexture);
			} else {
				if (GUI.Button (new Rect (523, 445, 226, 164), "", skin.customStyles [45])) {
					if (PlayerPrefs.GetString("SOUND") == "ON") {
						audio.PlayOneShot (clickSound);
					}
					opponentSelectedCountry = 7;
					ScreenNo = 4;
				}
			}
			if (PlayerPrefs.GetInt ("8") == 0) {
				if (GUI.Button (new Rect (768, 445, 226, 164), "", skin.customStyles [25])) {
				}
				GUI.DrawTexture (new Rect (768, 445, 226, 164), lockTexture);
			} else {
				if (GUI.Button (new Rect (768, 445, 226, 164), "", skin.customStyles [46])) {
					if (PlayerPrefs.GetString("SOUND") == "ON") {
						audio.PlayOneShot (clickSound);
					}
					opponentSelectedCountry = 8;
					ScreenNo = 4;
				}
			}
			if (PlayerPrefs.GetInt ("9") == 0) {
				if (GUI.Button (new Rect (1013, 445, 226, 164), "", skin.customStyles [26])) {
				}
				GUI.DrawTexture (new Rect (1013, 445, 226, 164), lockTexture);
			} else {
				if (GUI.Button (new Rect (1013, 445, 226, 164), "", skin.customStyles [47])) {
					if (PlayerPrefs.GetString("SOUND") == "ON") {
						audio.PlayOneShot (clickSound);
					}
					opponentSelectedCountry = 9;
					ScreenNo = 4;
				}
			}
			
			
			
			
			//Back Button
			if (GUI.Button (new Rect (510, 650, 247, 123), "", skin.customStyles [32])) {
				if (PlayerPrefs.GetString("SOUND") == "ON") {
					audio.PlayOneShot (clickSound);
				}
				ScreenNo = 2;
			}
		}
		
		
		

		if (ScreenNo == 4) {
						GUI.DrawTexture (new Rect (0, 0, cameraScript.ScreenWidth, cameraScript.ScreenHeight), bgImage);
						GUI.DrawTexture (new Rect (580, 300, 125, 104), vsTexture);
						GUI.DrawTexture (new Rect (300, 595, 798, 169), getReadyTexture);
			
						// Both pictures are chosen by index from testTextue, so it must hold at
						// least ten entries to cover every possible choice.
						GUI.DrawTexture (new Rect (250, 210, 310, 276), testTextue [playerSelectedCountry]);
						GUI.DrawTexture (new Rect (725, 210, 310, 276), testTextue [opponentSelectedCountry]);
			
						// timeToStart grows only on Repaint events; once it passes 2 seconds, the
						// Table tenis scene is loaded.
						if (timeToStart <= 2 && Event.current.type == EventType.Repaint) {
								timeToStart += Time.deltaTime;
						}
			
						if (timeToStart > 2 && Event.current.type == EventType.Repaint) {
								Application.LoadLevel ("Table tenis");
						}
				}
		
		if (ScreenNo == 6) {
			
			GUI.DrawTexture (new Rect (0, 0, cameraScript.ScreenWidth, cameraScript.ScreenHeight), bgImage);
			GUI.DrawTexture (new Rect (200, 110, 905, 561), whiteBorder);
			GUI.DrawTexture (new Rect (330, 160, 653, 209), QuitTexture);
			// Quit closes the application directly and plays no click sound.
			if (GUI.Button (new Rect (460, 440, 162, 91), "", skin.customStyles [36])) {
				Application.Quit ();
			}
			if (GUI.Button (new Rect (690, 440, 162, 96), "", skin.customStyles [37])) {
				if (PlayerPrefs.GetString("SOUND") == "ON") {
					audio.PlayOneShot (clickSound);
				}
				ScreenNo = 0;
			}
		}
		
		if (ScreenNo == 5) {
			// The panel is a single button slightly larger than the design area, so a click
			// anywhere returns to the main screen.
			if (GUI.Button (new Rect (-15, -10, 1310, 820), "", skin.customStyles [33])) {
				if (PlayerPrefs.GetString("SOUND") == "ON") {
					audio.PlayOneShot (clickSound);
				}
				ScreenNo = 0;
			}
		}
		
		
		
		
		
	}
	
	void Update () {
		// Logs the stored Level value every frame; GetInt gives 0 when the key is absent.
		Debug.Log(PlayerPrefs.GetInt("Level"));
	}
}

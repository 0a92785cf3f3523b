/*
 * After the ball touches this collider during a rally, waits two seconds, then gives
 * batSecondScore a point, asks hit to reposition the ball and advances hit.service. A second
 * reposition request follows one second later if no swipe has started by then.
 */
using UnityEngine;

public class foulFinderGround : MonoBehaviour
{

	public GameObject ball;
	private float timeDelay;
	private bool waitToReposition;
	public float timedelayForFoul;

	private bool scoreFoul;
	private bool startCount;
	public AudioClip foulSound,cheerSound;

	// Use this for initialization
	void Start ()
	{
		timedelayForFoul = 0;
		waitToReposition = false;
		scoreFoul = false;
		startCount = false;
	}
	
	void OnCollisionEnter (Collision col)
	{
		if (hit.Justonce) {
			startCount = true;
			if (ball.transform.position.z > 12f) {
				if (PlayerPrefs.GetString ("SOUND") == "ON") {
					audio.PlayOneShot (foulSound);
				}
			} else {

				if (PlayerPrefs.GetString ("SOUND") == "ON") {
					audio.PlayOneShot (foulSound);
				}


			}

		}
		
		 
	}

	void Update ()
	{
		if (waitToReposition) {
			timeDelay += Time.deltaTime;
			
			if (timeDelay >= 1.0f) {
			
				waitToReposition = false;
				timeDelay = 0;
				// Places the ball again only while it still waits for a swipe, so a serve or a rally
				// that began in that second goes on.
				if (!hit.Justonce) {
					hit.rePosition = true;
				}
			}
		}
		if (scoreFoul) {
			
			scoreFoul = false;
			timedelayForFoul = 0f;
			
			waitToReposition = true;
			
			hit.rePosition = true;
			// hit.service cycles 1 to 4: at 4 it drops to 0 and is raised to 1.
			if(hit.service>=4)
			{
				hit.service=0;
			}
			hit.service++;
				
			// For services 1 and 2 play also stops.
			if (hit.service<=2) {
			hit.gamePlay = false;
			}
			
			if (ball.transform.position.z > 12f) {
				
				cameraScript.batSecondScore++;
				
			} else {
				
				cameraScript.batSecondScore++;
				
			}
		}


		// First stage: two seconds after the touch, the score step above runs on the next frame.
		if (startCount) {
			timedelayForFoul += Time.deltaTime;
			if (timedelayForFoul >= 2.0f) {
				startCount = false;
				scoreFoul = true;
			
			}
		}
		


		
	}
}

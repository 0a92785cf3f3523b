/*
 * Plays the bounce sound and counts bounces while hit.Justonce is set. The count starts at the
 * sentinel 777, the first bounce sets it to 1, and each later one increments it and asks
 * cameraScript to recenter. A bounce after two ignored ones with z at most 6.8 sets
 * hit.takeDirection.
 */
using UnityEngine;

public class collisionDetectionGround : MonoBehaviour
{
	public AudioClip ground;
	public  static  bool ballOnGroundHit;
	public static int Ignore_Service_Ball_tip;
	public  Vector3 ballPosition;
	public GameObject ball;
	public static  int balltipsCount = 777;
	// Use this for initialization
	void Start ()
	{
		Ignore_Service_Ball_tip = 0;
		audio.Play();
		
	
	}
	

	void OnCollisionEnter (Collision collision)
	{ 
		if (hit.Justonce) {
			RacketMomentController.move_Racket_After_service = true;
			if (Ignore_Service_Ball_tip < 2) {
				Ignore_Service_Ball_tip++;
			} else if (Ignore_Service_Ball_tip == 2 && ballPosition.z <= 6.8f) {
				hit.takeDirection = true;
			}
			if (balltipsCount == 777) {
				balltipsCount = 1;
			} else {
				balltipsCount++;
				cameraScript.ballPositionFind = true;
			}
				
			audio.PlayOneShot (ground);
		}
		
	}
	
	
	void Update ()
	{
		// Sampled each frame so that OnCollisionEnter can test the ball's z.
		ballPosition = ball.gameObject.transform.position;
	}
}

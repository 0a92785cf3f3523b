using UnityEngine;

public class collisionDetection2 : MonoBehaviour
{
	public static bool hitTheBall2 = false; //boolean check


	void Start ()
	{
	}

	/// <summary>
	/// Any trigger entry sets the flag, and nothing here clears it.
	/// </summary>
	void OnTriggerEnter (Collider other)
	{
		hitTheBall2 = true; // write - if player hit the ball , this bool will make TRUE.
	}

	void Update ()
	{

	}
}

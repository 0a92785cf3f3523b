using UnityEngine;

public class colllisionDetection : MonoBehaviour
{
	public static bool hitTheBall = false; //boolean check


	void Start ()
	{
	}

	/// <summary>
	/// Any trigger entry sets the flag, and nothing here clears it.
	/// </summary>
	void OnTriggerEnter (Collider other)
	{
		hitTheBall = true; // write - if player hit the ball , this bool will make TRUE.
		
	}

	void Update ()
	{

	}
}

using UnityEngine;

public class RacketMomentController : MonoBehaviour {
	
	public GameObject Racket;
	public float value;
	public float speed = 0.001F;
	
	public GameObject Racket2;
	public float value2;
	
	
	public Vector2 positionInxy;
	
	public static bool move_Racket_After_service;
	public bool justForStart;
	
	// Use this for initialization
	void Start () {
		move_Racket_After_service=false;
		justForStart=false;
		Racket.transform.position= new Vector3(0f, 5.4f, 2f);
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Input.GetMouseButtonDown(0) && justForStart==false)
		{
			justForStart=true;
		}
		
		
		positionInxy= Input.mousePosition;
		
		
		
		
		
		if(justForStart == false)
		{
			// Until the first click, a fixed screen point stands in for the pointer.
			positionInxy.x=242;
			positionInxy.y=58;
		}
		
		
		// Depth of the world origin in camera space; the +4 projects the pointer 4 units beyond
		// it.
		Vector3 objZ = Camera.main.transform.InverseTransformPoint(new Vector3(0,0,0));
		
		// Stores the positions of mouse .
		
		Vector3 position = Camera.main.ScreenToWorldPoint(new Vector3(positionInxy.x , positionInxy.y, objZ.z + 4));
		// Screen vertical drives table depth (z), and the racket height stays at 5.4.
		position. z = position.y;
		position.y = 5.4f;
		// It passes values for unity editor (Vector 3 values) 
		
		value = Mathf.Round(position.x);
		// It passes values for unity editor (Vector 3 values) 
		
		value2 = Mathf.Round(Racket2.transform.position.x);
		
		// Tilt is -10 degrees per rounded unit of x: x=2.4 gives -20. A value of 0 keeps the last
		// rotation.
		if (value > 0)  {
			
				// Rotate the mane object with the help of euler angle.
				transform.eulerAngles = new Vector3(0, 0, -value * 10);
				
		} else if(value < 0) {
				transform.eulerAngles = new Vector3(0, 0, -value * 10);
		}
		
		
		
		
		
		if (value2 > 0)  {
			
				// Rotate the mane object with the help of euler angle.
			Racket2.transform.eulerAngles = new Vector3(0, 0, -value2 * 10);
			
		} else if(value2 < 0) {
			Racket2.transform.eulerAngles = new Vector3(0, 0, -value2 * 10);
		}
		
		transform.position = position;
		
		
		// Later assignments override this clamp. Before the service the racket holds z=2.6, and
		// services 1–2 pin it left or right.
		if(transform.position.z > 6)
		{
			transform.position= new Vector3(transform.position.x, transform.position.y,6f);
		}
		
		if(move_Racket_After_service==false){
			
			transform.position= new Vector3(transform.position.x, transform.position.y,2.6f);
				
		}
		
		if(hit.gamePlay==false && hit.service==1)
		{
			transform.position= new Vector3(-2.7f, 5.4f,2.6f);
		}
		
		if(hit.gamePlay==false && hit.service==2)
		{
			transform.position=new Vector3(2.7f, 5.4f,2.6f);
		}
		
	}
}

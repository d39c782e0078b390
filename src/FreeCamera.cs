using UnityEngine;

public class FreeCamera : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	public float Speed = 10.0f;
	// Update is called once per frame
	void Update () {

		float speedFactor = 1;
		
		if (Input.GetKey(KeyCode.LeftShift))
		{
			speedFactor = 2;
		}
		
		// With Speed 10 this gives 10 units/s, 20 with Shift, and about 14.1 when both axes are
		// held.
		transform.position += (transform.forward*Input.GetAxis("Vertical")+transform.right*Input.GetAxis("Horizontal"))*Speed*speedFactor*Time.deltaTime;
	}
}

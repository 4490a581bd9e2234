/*
 * Slides the object along x between 1 and 21, reversing at each bound; superTricky also rerolls
 * the direction whenever its countdown expires.
 */
using UnityEngine;

public class Tricks : MonoBehaviour {

	private bool goingUp = true;
	public float trickspeed = 1;
	public bool superTricky;
	public bool roll;
	private float juke;
	
	public void Start () {
		if(Random.Range(0,2) == 0)
			goingUp = false;
		juke = Random.Range(25,150);
		if(roll) GetComponent<Rigidbody>().AddTorque(Vector3.forward * 300);
	}
	
	public void FixedUpdate () {
		if(superTricky)
		{
			juke -= 1;
			// juke starts as a whole number and drops by one each step, so reaching exactly zero
			// is reliable.
			if(juke == 0)
			{
				if(Random.Range(0,2) == 0)
					goingUp = false;
				else
					goingUp = true;
				juke = Random.Range(50,300);
			}
		}
	
		if(!goingUp && transform.position.x < 21) {
			Vector3 position = transform.position;
			position.x += trickspeed/100;
			transform.position = position;
		} else {
			goingUp = true;
		}
		
		// goingUp lowers x by trickspeed/100 per step; at 1 or below it flips back.
		if(goingUp && transform.position.x > 1) {
			Vector3 position = transform.position;
			position.x -= trickspeed/100;
			transform.position = position;
		} else {
			goingUp = false;
		}
	}
}

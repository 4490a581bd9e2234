/*
 * Gives the object a random roll and depth once, then keeps it spinning.
 */
using UnityEngine;

public class Spin : MonoBehaviour {
	
	public float Speed = 1;
	
	public void Start () {
		transform.Rotate(Vector3.forward * Random.Range(0, 360));
		Vector3 position = transform.position;
		// The integer range makes the shift anywhere from -60 to 119.
		position.z += Random.Range(-60, 120);
		transform.position = position;
	}

	public void FixedUpdate () {
		transform.Rotate(Vector3.forward * (Time.deltaTime * -Speed));
	}
	
}

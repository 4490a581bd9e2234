/*
 * Spins the planet, spawns explosions near it on a countdown, destroys whatever enters its
 * trigger, and loads the main scene on space.
 */
using UnityEngine;

public class TitlePlanet : MonoBehaviour {

	public GameObject explosion;
	private float count = 300;
	
	public void Start () {
		GetComponent<Rigidbody>().AddTorque(Vector3.up*10);
	}
	
	public void FixedUpdate () {
		count -= 1;
		if(count < 0)
		{
			// Later gaps are 5 to 29 steps, because the integer maximum is exclusive.
			count = Random.Range(5,30);
			Instantiate(explosion, new Vector3(transform.position.x+Random.Range(-50,51),transform.position.y+Random.Range(-20,21),transform.position.z+Random.Range(20,91)), transform.rotation);
		}
	}
	
	public void Update () {
		if(Input.GetKeyDown("space"))
		{
			GameMaster.Wave = 0;
			Application.LoadLevel("Main");
		}
	}

	public void OnTriggerEnter(Collider other) {
		Destroy(other.gameObject);
	}
}

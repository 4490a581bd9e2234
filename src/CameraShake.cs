using UnityEngine;

/// <summary>
/// The main camera. Shakeit (a note outside the scale reaching the planet) and Rockit (the dying
/// planet) shake it around where it stands for a few frames, then put it back there.
/// </summary>
public class CameraShake : MonoBehaviour {

	public float shake = 0.3f;
	public float rock = 1f;
	private Vector3 rest;
	private float strength;
	private int left;

	public void Shakeit () {
		Shake(shake);
	}

	public void Rockit () {
		Shake(rock);
	}

	void Shake (float amount) {
		if(left == 0) rest = transform.position;
		strength = amount;
		left = 10;
	}

	public void Update () {
		if(left > 0) {
			left -= 1;
			transform.position = rest;
			if(left > 0) transform.position = rest + new Vector3(Random.Range(-strength, strength), Random.Range(-strength, strength), 0);
		}
	}
}

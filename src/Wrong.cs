/*
 * Shows a reminder before wave 30, then removes itself after three seconds.
 */
using UnityEngine;
using System.Collections;

public class Wrong : MonoBehaviour {
	
	public GameObject reminder;
	
	IEnumerator Start () {
		if(GameMaster.Wave < 30)
			Instantiate (reminder, new Vector3(3.5f,0,12), reminder.transform.rotation);
		yield return new WaitForSeconds (3f);
		Destroy(gameObject);
	}
}

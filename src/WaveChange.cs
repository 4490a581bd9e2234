using UnityEngine;
using System.Collections;

public class WaveChange : MonoBehaviour {

	private float next;
	private string helper = " ";
	
	IEnumerator Start () {
		yield return new WaitForSeconds (3f);
		((TextMesh)GetComponent(typeof(TextMesh))).text = helper;
		yield return new WaitForSeconds (3f);
		((TextMesh)GetComponent(typeof(TextMesh))).text = helper;
	}
	
	public void Update () {
		// While the highscore is shown, the prompt text is blanked.
		if(Highscore.showHS) ((TextMesh)GetComponent(typeof(TextMesh))).text = " ";
		if(Rotate.health < 1) Destroy(gameObject);
		if(GameMaster.isIOS) {
			// On iOS, a touch in the bottom quarter and middle half of the screen starts the next
			// wave.
			if(Input.GetTouch(0).position.x <= Screen.width/4*3 && Input.GetTouch(0).position.x >= Screen.width/4 && Input.GetTouch(0).position.y <= Screen.height/4) {
				GameMaster.spawn = true;
				Control.hp = 5;
				Destroy(gameObject);
				GameMaster.ShowB = false;
			}
		} else {
			// next is never set in this class, so on desktop Return only works if next equals 1.
			if(Input.GetKeyDown(KeyCode.Return) && next == 1) {
				GameMaster.spawn = true;
				Control.hp = 5;
				Destroy(gameObject);
				GameMaster.ShowB = false;
			}
		}
	}
}

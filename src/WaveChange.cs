using UnityEngine;
using System.Collections;

public class WaveChange : MonoBehaviour {

	private float next;
	private string helper = " ";
	
	IEnumerator Start () {
		// Putting up the prompt begins the next wave, in a major scale picked at random.
		GameMaster.Wave += 1;
		GameMaster.scale = Random.Range(0, GameMaster.scales.Length);
		GameMaster.CurScale = GameMaster.scales[(int)GameMaster.scale];
		helper = "Wave " + GameMaster.Wave;
		yield return new WaitForSeconds (3f);
		((TextMesh)GetComponent(typeof(TextMesh))).text = helper;
		helper = GameMaster.CurScale;
		yield return new WaitForSeconds (3f);
		((TextMesh)GetComponent(typeof(TextMesh))).text = helper;
		// Once the scale is shown, the wave can be started.
		next = 1;
		GameMaster.ShowB = true;
	}
	
	public void Update () {
		// While the highscore is shown, the prompt text is blanked.
		if(Highscore.showHS) ((TextMesh)GetComponent(typeof(TextMesh))).text = " ";
		if(Rotate.health < 1) Destroy(gameObject);
		if(GameMaster.isIOS) {
			// On iOS, a touch in the bottom quarter and middle half of the screen starts the next
			// wave.
			if(Input.touchCount > 0 && Input.GetTouch(0).position.x <= Screen.width/4*3 && Input.GetTouch(0).position.x >= Screen.width/4 && Input.GetTouch(0).position.y <= Screen.height/4) {
				GameMaster.spawn = true;
				Control.hp = 5;
				Destroy(gameObject);
				GameMaster.ShowB = false;
			}
		} else {
			// On desktop, Return starts the next wave once the prompt has shown its scale.
			if(Input.GetKeyDown(KeyCode.Return) && next == 1) {
				GameMaster.spawn = true;
				Control.hp = 5;
				Destroy(gameObject);
				GameMaster.ShowB = false;
			}
		}
	}
}

/*
 * Draws the turret's health as a bar of pipes whose length and color follow Control.hp, from nine
 * green pipes at 5 down to one red pipe at 1.
 */
using UnityEngine;

public class TurretHealth : MonoBehaviour {

	// Update is called once per frame
	public void Update () {
		// Values outside 1 to 5 match no branch, so the text keeps whatever it last showed.
		if(Control.hp == 5)
		{
			((TextMesh)GetComponent(typeof(TextMesh))).text = "|||||||||";
			((TextMesh)GetComponent(typeof(TextMesh))).color = new Color(0,1,0);
		}
		else if(Control.hp == 4)
		{
			((TextMesh)GetComponent(typeof(TextMesh))).text = "|||||||";
			((TextMesh)GetComponent(typeof(TextMesh))).color = new Color(0.5f,1,0);
		}
		else if(Control.hp == 3)
		{
			((TextMesh)GetComponent(typeof(TextMesh))).text = "|||||";
			((TextMesh)GetComponent(typeof(TextMesh))).color = new Color(1,1,0);
		}
		else if(Control.hp == 2)
		{
			((TextMesh)GetComponent(typeof(TextMesh))).text = "|||";
			((TextMesh)GetComponent(typeof(TextMesh))).color = new Color(1,0.5f,0);
		}
		else if(Control.hp == 1)
		{
			((TextMesh)GetComponent(typeof(TextMesh))).text = "|";
			((TextMesh)GetComponent(typeof(TextMesh))).color = new Color(1,0,0);
		}
	}
}

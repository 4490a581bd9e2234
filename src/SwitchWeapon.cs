using UnityEngine;

public class SwitchWeapon : MonoBehaviour {

	// Use this for initialization
	public void Start () {
		// Dark red marks weapon 0, matching the value set when the toggle goes back to 0.
		GetComponent<Renderer>().material.color = new Color(0.3f,0,0);
	}
	
	// Update is called once per frame
	public void Update () {
		// Each press of left Control flips between weapon 0 and weapon 1, recolouring the marker
		// blue for 1.
		if(Input.GetKeyDown(KeyCode.LeftControl))
			if(Shoot.weapon == 0)
			{
				GetComponent<Renderer>().material.color = new Color(0f,0,0.3f);
				Shoot.weapon = 1;
			}
			else
			{
				GetComponent<Renderer>().material.color = new Color(0.3f,0,0);
				Shoot.weapon = 0;
			}
	}
}

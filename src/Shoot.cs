/*
 * Spawns a shot one unit up and two forward of this object when space is pressed or a touch begins
 * in the screen's right quarter, but only while Rotate.health is positive.
 */
using UnityEngine;

[System.Serializable]
public class Shoot : MonoBehaviour {
	public GameObject projectile; 
	public GameObject tractorbeam;
	/// <summary>
	/// Shared by all instances; 0 selects projectile, any other value selects tractorbeam.
	/// </summary>
	[System.NonSerialized]
	public static int weapon;
	public void Update () {
		if(Input.GetKeyDown("space")){
			if(Rotate.health > 0){
				if(weapon == 0){
					Instantiate(projectile, new Vector3(transform.position.x,transform.position.y+1,transform.position.z+2), transform.rotation);
				}
				else{
					Instantiate(tractorbeam, new Vector3(transform.position.x,transform.position.y+1,transform.position.z+2), transform.rotation);
				}
			}
		}
	
	
		for(var i = 0; i < Input.touchCount; i++){
				if(Input.GetTouch(i).phase == TouchPhase.Began && Rotate.health > 0){
					// Integer division, so at width 1080 the threshold is 810.
					if(Input.GetTouch(i).position.x > (Screen.width/4)*3){
					Instantiate(weapon == 0 ? projectile : tractorbeam, new Vector3(transform.position.x,transform.position.y+1,transform.position.z+2), transform.rotation);
					// Ends the loop, so touches fire at most one shot per frame.
					i = Input.touchCount;
				}
			}
		}
	}
}

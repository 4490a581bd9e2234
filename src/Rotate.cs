/*
 * Spins the object with one torque at start, then watches both shared health values. If Control.hp
 * falls below 1, it stops its audio and re-tags itself "Tractor". If Rotate.health falls below 1,
 * it also counts dieCount down once per frame with small explosions, then spawns explosion and
 * Lose, clears GameMaster.spawn and destroys itself.
 */
using Boo.Lang.Runtime;
using System;
[System.Serializable]
public class Rotate : UnityEngine.MonoBehaviour
{
    public float speedLeft;
    public UnityEngine.GameObject explosion;
    public UnityEngine.GameObject smallBoom;
    public UnityEngine.GameObject Lose;
    private float dieCount;
    public Rotate()
    {
        this.dieCount = 200;
    }
    [System.NonSerialized]
    public static float health = 10;
    public virtual void Start()
    {
        this.GetComponent<UnityEngine.Rigidbody>().AddTorque(UnityEngine.Vector3.up * this.speedLeft);
    }
    public virtual void Update()
    {
        if (!(Control.hp >= 1))
        {
            this.GetComponent<UnityEngine.AudioSource>().Stop();
            this.gameObject.tag = "Tractor";
        }
        if (!(Rotate.health >= 1))
        {
            this.gameObject.tag = "Tractor";
            if (!(this.dieCount >= 0))
            {
                UnityEngine.Object.Instantiate(this.explosion, new UnityEngine.Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z + 25), this.transform.rotation);
                UnityEngine.Object.Instantiate(this.Lose, new UnityEngine.Vector3(30, -20, (float)10.7), this.Lose.transform.rotation);
                GameMaster.spawn = false;
                UnityEngine.Object.Destroy(this.gameObject);
            }
            else
            {
                // The counts 200, 190 … 0 all match, so 21 small explosions appear at random
                // offsets of x −10 to 10 and z 50 to 66, each with a Rockit message to the camera.
                // The final explosion comes on the 202nd frame, when dieCount is −1, so its timing
                // depends on frame rate.
                if (this.dieCount % 10 == 0)
                {
                    UnityEngine.Object.Instantiate(this.smallBoom, new UnityEngine.Vector3(this.transform.position.x + UnityEngine.Random.Range(-10, 11), 10, this.transform.position.z + UnityEngine.Random.Range(50, 67)), this.transform.rotation);
                    UnityEngine.Camera.main.SendMessage("Rockit");
                }
                this.dieCount -= 1;
            }
        }
    }
}

using Boo.Lang.Runtime;
using System;
/// <summary>
/// The player ship. It moves only along world X, kept between HighBound and LowBound, and ends the
/// run when the static hp drops below 1.
/// </summary>
[System.Serializable]
public class Control : UnityEngine.MonoBehaviour
{
    public float Speed;
    /// <summary>
    /// This is static, so it survives a scene reload. GameOver sets it back to 5 before loading
    /// "Main", and Fly lowers it.
    /// </summary>
    [System.NonSerialized]
    public static float hp = 5;
    public float LowBound;
    public float HighBound;
    public UnityEngine.GameObject boom;
    public UnityEngine.GameObject Lose;
    public Control()
    {
        this.Speed = 1;
        // LowBound is the larger x limit. Moving "down" increases x up to 23, and moving "up"
        // decreases it down to -3.
        this.LowBound = 23;
        this.HighBound = -3;
    }
    public virtual void FixedUpdate()
    {
        int a;
        float x;
        UnityEngine.Vector3 y;
        float z;
        UnityEngine.Vector3 ab;
        float ac;
        UnityEngine.Vector3 ad;
        float ae;
        UnityEngine.Vector3 af;
        if (UnityEngine.Input.GetKey("s") || UnityEngine.Input.GetKey(UnityEngine.KeyCode.DownArrow))
            if (!(this.transform.position.x >= this.LowBound))
            {
                // The step is Speed/100 per physics step, e.g. Speed 1 moves 0.01 units. The bound
                // is checked before the step, so x can pass it by up to one step.
                x = this.transform.position.x + this.Speed / 100;
                y = this.transform.position;
                float ai;
                y.x = ai = x;
                UnityEngine.Vector3 aj;
                this.transform.position = aj = y;
            }
        if (UnityEngine.Input.GetKey("w") || UnityEngine.Input.GetKey(UnityEngine.KeyCode.UpArrow))
            if (!(this.transform.position.x <= this.HighBound))
            {
                z = this.transform.position.x - this.Speed / 100;
                ab = this.transform.position;
                float am;
                ab.x = am = z;
                UnityEngine.Vector3 an;
                this.transform.position = an = ab;
            }
        // A touch in the left quarter of the screen moves the ship. The bottom quarter of the
        // height acts like the down key, and higher acts like the up key. Each touch steps
        // separately, so two touches in one region move twice.
        for (a = 0; a < UnityEngine.Input.touchCount; a++)
        {
            // Screen.width / 4 is integer division, e.g. 1023 gives 255.
            if (!(UnityEngine.Input.GetTouch(a).position.x > UnityEngine.Screen.width / 4))
                if (!(UnityEngine.Input.GetTouch(a).position.y >= UnityEngine.Screen.height / 4))
                    if (!(this.transform.position.x >= this.LowBound))
                    {
                        ac = this.transform.position.x + this.Speed / 100;
                        ad = this.transform.position;
                        float au;
                        ad.x = au = ac;
                        UnityEngine.Vector3 av;
                        this.transform.position = av = ad;
                    }
            if (!(UnityEngine.Input.GetTouch(a).position.x > UnityEngine.Screen.width / 4))
                if (!(UnityEngine.Input.GetTouch(a).position.y < UnityEngine.Screen.height / 4))
                    if (!(this.transform.position.x <= this.HighBound))
                    {
                        ae = this.transform.position.x - this.Speed / 100;
                        af = this.transform.position;
                        float bc;
                        af.x = bc = ae;
                        UnityEngine.Vector3 bd;
                        this.transform.position = bd = af;
                    }
        }
        // The ship destroys itself in this block, so the explosion, the Lose object and the halt
        // of spawning happen only once.
        if (!(Control.hp >= 1))
        {
            UnityEngine.Object.Instantiate(this.boom, new UnityEngine.Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z), this.transform.rotation);
            UnityEngine.Object.Instantiate(this.Lose, new UnityEngine.Vector3(30, -20, (float)10.7), this.Lose.transform.rotation);
            GameMaster.spawn = false;
            UnityEngine.Object.Destroy(this.gameObject);
        }
    }
    /// <summary>
    /// Each time the ship becomes visible to a camera, the main camera rises 4 units in y.
    /// </summary>
    public virtual void OnBecameVisible()
    {
        float a = UnityEngine.Camera.main.transform.position.y + 4;
        UnityEngine.Vector3 x = UnityEngine.Camera.main.transform.position;
        float z;
        x.y = z = a;
        UnityEngine.Vector3 ab;
        UnityEngine.Camera.main.transform.position = ab = x;
    }
}

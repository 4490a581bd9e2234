/*
 * Moves this object along the x axis from keys or touches on each physics step, and ends the run
 * when the shared Control.hp falls below 1. Control.hp is static: Fly lowers it on hits, Rotate
 * reads it, and GameOver puts it back to 5. On loss the object spawns boom at its own position and
 * Lose at a fixed point, clears GameMaster.spawn and destroys itself.
 */
using Boo.Lang.Runtime;
using System;
[System.Serializable]
public class Control : UnityEngine.MonoBehaviour
{
    public float Speed;
    [System.NonSerialized]
    public static float hp = 5;
    public float LowBound;
    public float HighBound;
    public UnityEngine.GameObject boom;
    public UnityEngine.GameObject Lose;
    public Control()
    {
        this.Speed = 1;
        this.LowBound = 23;
        this.HighBound = -3;
    }
    public virtual void FixedUpdate()
    {
        int a;
        // Down keys raise x toward LowBound and up keys lower it toward HighBound. The bound is
        // checked before the step, so x can pass it by one step: with Speed 1 (0.01 per step), x
        // 22.995 goes to 23.005. Holding both keys cancels out.
        if (UnityEngine.Input.GetKey("s") || UnityEngine.Input.GetKey(UnityEngine.KeyCode.DownArrow))
            if (!(this.transform.position.x >= this.LowBound))
            {
                UnityEngine.Vector3 position = this.transform.position;
                position.x += this.Speed / 100;
                this.transform.position = position;
            }
        if (UnityEngine.Input.GetKey("w") || UnityEngine.Input.GetKey(UnityEngine.KeyCode.UpArrow))
            if (!(this.transform.position.x <= this.HighBound))
            {
                UnityEngine.Vector3 position = this.transform.position;
                position.x -= this.Speed / 100;
                this.transform.position = position;
            }
        for (a = 0; a < UnityEngine.Input.touchCount; a++)
        {
            // Only touches in the left quarter of the screen steer: below a quarter of the height
            // (Unity measures from the bottom) acts like down, otherwise like up. Screen.width / 4
            // is integer division, so a width of 1025 gives 256, and each such touch adds its own
            // step.
            if (!(UnityEngine.Input.GetTouch(a).position.x > UnityEngine.Screen.width / 4))
                if (!(UnityEngine.Input.GetTouch(a).position.y >= UnityEngine.Screen.height / 4))
                    if (!(this.transform.position.x >= this.LowBound))
                    {
                        UnityEngine.Vector3 position = this.transform.position;
                        position.x += this.Speed / 100;
                        this.transform.position = position;
                    }
            if (!(UnityEngine.Input.GetTouch(a).position.x > UnityEngine.Screen.width / 4))
                if (!(UnityEngine.Input.GetTouch(a).position.y < UnityEngine.Screen.height / 4))
                    if (!(this.transform.position.x <= this.HighBound))
                    {
                        UnityEngine.Vector3 position = this.transform.position;
                        position.x -= this.Speed / 100;
                        this.transform.position = position;
                    }
        }
        // Destroy takes effect at the end of the frame, so the loss runs once.
        if (!(Control.hp >= 1))
        {
            UnityEngine.Object.Instantiate(this.boom, new UnityEngine.Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z), this.transform.rotation);
            UnityEngine.Object.Instantiate(this.Lose, new UnityEngine.Vector3(30, -20, (float)10.7), this.Lose.transform.rotation);
            GameMaster.spawn = false;
            UnityEngine.Object.Destroy(this.gameObject);
        }
    }
    public virtual void OnBecameVisible()
    {
        // Raises the main camera by 4 units each time this renderer becomes visible.
        UnityEngine.Vector3 position = UnityEngine.Camera.main.transform.position;
        position.y += 4;
        UnityEngine.Camera.main.transform.position = position;
    }
}

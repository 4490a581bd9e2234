/*
 * Gives the object one forward push of fireSpeed when it starts and destroys it after delay
 * seconds, 5 by default. After the push, its motion depends on physics alone.
 */
using Boo.Lang.Runtime;
using System;
using System.Collections;
[System.Serializable]
public class Fire : UnityEngine.MonoBehaviour
{
    public float fireSpeed;
    public float delay;
    public Fire()
    {
        this.delay = 5;
    }
    public virtual System.Collections.IEnumerator Start()
    {
        this.GetComponent<UnityEngine.Rigidbody>().AddForce(UnityEngine.Vector3.forward * this.fireSpeed);
        yield return new UnityEngine.WaitForSeconds(this.delay);
        UnityEngine.Object.Destroy(this.gameObject);
    }
    public virtual void Update()
    {
    }
}

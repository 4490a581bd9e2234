/*
 * Settles each falling note against GameMaster.CurScale when it touches something. When a "Lazer"
 * hits a note in the current scale, the note costs one Control.hp; a hit on any other note adds
 * Value to the score. A note in the scale that reaches the object tagged "Earth" scores Value. Any
 * other note spawns Wrong and Boom2, shakes the camera and lowers Rotate.health by one.
 */
using Boo.Lang.Runtime;
using System;
[System.Serializable]
public class Fly : UnityEngine.MonoBehaviour
{
    public float flySpeed;
    public float delay;
    public float Value;
    public UnityEngine.GameObject Explosion;
    public UnityEngine.GameObject Wrong;
    public UnityEngine.GameObject Boom2;
    public Fly()
    {
        this.delay = 10;
        this.Value = 1;
    }
    /// <summary>
    /// The note takes a random name from GameMaster.allNotes as its tag and gets one push toward the
    /// planet. It is destroyed after delay seconds (10 by default) if it has hit nothing.
    /// </summary>
    public virtual System.Collections.IEnumerator Start()
    {
        this.tag = GameMaster.allNotes[UnityEngine.Random.Range(0, GameMaster.allNotes.Length)];
        this.GetComponent<UnityEngine.Rigidbody>().AddForce(UnityEngine.Vector3.back * this.flySpeed);
        yield return new UnityEngine.WaitForSeconds(this.delay);
        UnityEngine.Object.Destroy(this.gameObject);
    }
    public virtual void OnTriggerEnter(UnityEngine.Collider other)
    {
        if (other.gameObject.tag == "Lazer")
        {
            // IndexOf is a substring search on the space-separated scale string: tag "Fs" in "Gn
            // An Bn Cn Dn En Fs" is found at 18 and counts as in the scale, while "Fn" gives -1.
            // Every name has two letters and names are split by single spaces, so a match can only
            // be a whole name.
            if (GameMaster.CurScale.IndexOf(this.tag) > -1)
            {
                UnityEngine.Object.Instantiate(this.Wrong, new UnityEngine.Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z), this.Wrong.transform.rotation);
                UnityEngine.Object.Instantiate(this.Explosion, new UnityEngine.Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z), this.transform.rotation);
                Control.hp -= 1;
            }
            else
            {
                UnityEngine.Object.Instantiate(this.Explosion, new UnityEngine.Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z), this.transform.rotation);
                GameMaster.score += this.Value;
            }
            // The laser and the note are both destroyed, whichever branch ran.
            UnityEngine.Object.Destroy(other.gameObject);
            UnityEngine.Object.Destroy(this.gameObject);
        }
        else if (other.gameObject.tag == "Earth")
        {
            if (GameMaster.CurScale.IndexOf(this.tag) > -1)
                GameMaster.score += this.Value;
            else
            {
                UnityEngine.Object.Instantiate(this.Wrong, new UnityEngine.Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z), this.Wrong.transform.rotation);
                UnityEngine.Object.Instantiate(this.Boom2, new UnityEngine.Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z), this.transform.rotation);
                // SendMessage calls Shakeit on the main camera's scripts.
                UnityEngine.Camera.main.SendMessage("Shakeit");
                Rotate.health -= 1;
            }
            UnityEngine.Object.Destroy(this.gameObject);
        }
    }
}

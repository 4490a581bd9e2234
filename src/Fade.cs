/*
 * Fades a TextMesh, forced to red, by 0.005 alpha per frame and destroys its object once alpha
 * reaches zero, which from full opacity takes about 200 frames.
 */
using System;
[System.Serializable]
public class Fade : UnityEngine.MonoBehaviour
{
    public Fade()
    {
    }
    public virtual void Update()
    {
        ((UnityEngine.TextMesh)this.GetComponent(typeof(UnityEngine.TextMesh))).color = new UnityEngine.Color(1, 0, 0, ((UnityEngine.TextMesh)this.GetComponent(typeof(UnityEngine.TextMesh))).color.a - (float)0.005);
        if (((UnityEngine.TextMesh)this.GetComponent(typeof(UnityEngine.TextMesh))).color.a <= 0)
            UnityEngine.Object.Destroy(this.gameObject);
    }
}

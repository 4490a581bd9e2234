/*
 * Sets the transparency of a UI element every frame from two shared flags in GameMaster, and keeps
 * the element active only while GameMaster.isIOS holds.
 */
using System;
[System.Serializable]
public class Button : UnityEngine.MonoBehaviour
{
    public bool specialCase;
    public Button()
    {
    }
    public virtual void Update()
    {
        // Once isIOS is false the object deactivates itself, so this Update stops running until
        // something reactivates it.
        this.gameObject.active = GameMaster.isIOS;
        // Ordinary elements stay faintly visible, at alpha 0.4 with ShowB and 0.1 without;
        // specialCase ones are fully opaque with ShowB and invisible at 0 without.
        if (!this.specialCase)
            if (GameMaster.ShowB)
            {
                // Graphic.color returns a struct copy, so the alpha is changed on a local and
                // written back.
                UnityEngine.Color color = ((UnityEngine.UI.Graphic)this.GetComponent(typeof(UnityEngine.UI.Graphic))).color;
                color.a = 0.4f;
                ((UnityEngine.UI.Graphic)this.GetComponent(typeof(UnityEngine.UI.Graphic))).color = color;
            }
            else
            {
                UnityEngine.Color color = ((UnityEngine.UI.Graphic)this.GetComponent(typeof(UnityEngine.UI.Graphic))).color;
                color.a = 0.1f;
                ((UnityEngine.UI.Graphic)this.GetComponent(typeof(UnityEngine.UI.Graphic))).color = color;
            }
        else if (GameMaster.ShowB)
        {
            UnityEngine.Color color = ((UnityEngine.UI.Graphic)this.GetComponent(typeof(UnityEngine.UI.Graphic))).color;
            color.a = 1;
            ((UnityEngine.UI.Graphic)this.GetComponent(typeof(UnityEngine.UI.Graphic))).color = color;
        }
        else
        {
            UnityEngine.Color color = ((UnityEngine.UI.Graphic)this.GetComponent(typeof(UnityEngine.UI.Graphic))).color;
            color.a = 0;
            ((UnityEngine.UI.Graphic)this.GetComponent(typeof(UnityEngine.UI.Graphic))).color = color;
        }
    }
}

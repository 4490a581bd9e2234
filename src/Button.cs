using System;
/// <summary>
/// Shown only on iOS; when shown, ShowB switches its alpha. Normal buttons dim between 0.4 and 0.1.
/// specialCase buttons switch between fully opaque (1) and fully transparent (0).
/// </summary>
[System.Serializable]
public class Button : UnityEngine.MonoBehaviour
{
    public bool specialCase;
    public Button()
    {
    }
    public virtual void Update()
    {
        // This runs every frame, so a change to GameMaster.isIOS takes effect on the next frame.
        this.gameObject.active = GameMaster.isIOS;
        float a;
        UnityEngine.Color x;
        float y;
        UnityEngine.Color z;
        int ab;
        UnityEngine.Color ac;
        int ad;
        UnityEngine.Color ae;
        if (!this.specialCase)
            if (GameMaster.ShowB)
            {
                a = 0.4f;
                // Color is a struct, so the alpha is edited on a copy that must be assigned back
                // to the Graphic.
                x = ((UnityEngine.UI.Graphic)this.GetComponent(typeof(UnityEngine.UI.Graphic))).color;
                float af;
                x.a = af = a;
                UnityEngine.Color ag;
                ((UnityEngine.UI.Graphic)this.GetComponent(typeof(UnityEngine.UI.Graphic))).color = ag = x;
            }
            else
            {
                y = 0.1f;
                z = ((UnityEngine.UI.Graphic)this.GetComponent(typeof(UnityEngine.UI.Graphic))).color;
                float ah;
                z.a = ah = y;
                UnityEngine.Color ai;
                ((UnityEngine.UI.Graphic)this.GetComponent(typeof(UnityEngine.UI.Graphic))).color = ai = z;
            }
        else if (GameMaster.ShowB)
        {
            ab = 1;
            ac = ((UnityEngine.UI.Graphic)this.GetComponent(typeof(UnityEngine.UI.Graphic))).color;
            float aj;
            ac.a = aj = ab;
            UnityEngine.Color ak;
            ((UnityEngine.UI.Graphic)this.GetComponent(typeof(UnityEngine.UI.Graphic))).color = ak = ac;
        }
        else
        {
            ad = 0;
            ae = ((UnityEngine.UI.Graphic)this.GetComponent(typeof(UnityEngine.UI.Graphic))).color;
            float al;
            ae.a = al = ad;
            UnityEngine.Color am;
            ((UnityEngine.UI.Graphic)this.GetComponent(typeof(UnityEngine.UI.Graphic))).color = am = ae;
        }
    }
}

/*
 * Shows the high-score table from PlayerPrefs in a TextMesh. While Highscore.showHS is set, the
 * text moves to (12, -5) and lists all eight rows. Otherwise it sits at (-22, -50) and shows only
 * the top name and score. GameOver sets the flag at game over and clears it on restart.
 */
using Boo.Lang.Runtime;
using System;
[System.Serializable]
public class Highscore : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Shared with GameOver, which sets and clears it, and SendName, which shows its input field
    /// only while it is set.
    /// </summary>
    [System.NonSerialized]
    public static bool showHS = false;
    public Highscore()
    {
    }
    public virtual void Start()
    {
    }
    public virtual void Update()
    {
        // The text is rebuilt from PlayerPrefs every frame, so a row written by
        // GameOver.UpdateList shows on the next frame; missing score keys read as 0.
        if (Highscore.showHS)
        {
            // Transform.position returns a struct, so it is copied, changed and written back. The
            // text below joins row 1's name and score with ": " and the other rows' with a space,
            // one row per line, e.g. "1: ABC: 50" then "2: XYZ 40".
            UnityEngine.Vector3 position = this.transform.position;
            position.x = 12;
            position.y = -5;
            this.transform.position = position;
            ((UnityEngine.TextMesh)this.GetComponent(typeof(UnityEngine.TextMesh))).text = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("High Scores\n1: ", UnityEngine.PlayerPrefs.GetString("P1")), ": "), (object)UnityEngine.PlayerPrefs.GetInt("S1")), "\n2: "), UnityEngine.PlayerPrefs.GetString("P2")), " "), (object)UnityEngine.PlayerPrefs.GetInt("S2")), "\n3: "), UnityEngine.PlayerPrefs.GetString("P3")), " "), (object)UnityEngine.PlayerPrefs.GetInt("S3")), "\n4: "), UnityEngine.PlayerPrefs.GetString("P4")), " "), (object)UnityEngine.PlayerPrefs.GetInt("S4")), "\n5: "), UnityEngine.PlayerPrefs.GetString("P5")), " "), (object)UnityEngine.PlayerPrefs.GetInt("S5")), "\n6: "), UnityEngine.PlayerPrefs.GetString("P6")), " "), (object)UnityEngine.PlayerPrefs.GetInt("S6")), "\n7: "), UnityEngine.PlayerPrefs.GetString("P7")), " "), (object)UnityEngine.PlayerPrefs.GetInt("S7")), "\n8: "), UnityEngine.PlayerPrefs.GetString("P8")), " "), (object)UnityEngine.PlayerPrefs.GetInt("S8"));
        }
        else
        {
            // Only slot 1 is shown here, as in "High Score: ABC 50".
            UnityEngine.Vector3 position = this.transform.position;
            position.x = -22;
            position.y = -50;
            this.transform.position = position;
            ((UnityEngine.TextMesh)this.GetComponent(typeof(UnityEngine.TextMesh))).text = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("High Score: ", UnityEngine.PlayerPrefs.GetString("P1")), " "), (object)UnityEngine.PlayerPrefs.GetInt("S1"));
        }
    }
}

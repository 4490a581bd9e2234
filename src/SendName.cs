/*
 * While Highscore.showHS is set, copies the InputField text into GameMaster.thisPlayer every frame
 * at x 10, and moves the field to x −50 otherwise. Return key-down destroys it before GameOver's
 * key-up reads the name. It also destroys itself when the score is below slot 8.
 */
using Boo.Lang.Runtime;
using System;
[System.Serializable]
public class SendName : UnityEngine.MonoBehaviour
{
    public SendName()
    {
    }
    public virtual void Update()
    {
        if (Highscore.showHS)
        {
            // Destroy waits until the end of the frame, so the name is still copied below.
            if (!(GameMaster.score >= UnityEngine.PlayerPrefs.GetInt("S8")))
                UnityEngine.Object.Destroy(this.gameObject);
            UnityEngine.Vector3 position = this.transform.position;
            position.x = 10;
            this.transform.position = position;
            GameMaster.thisPlayer = ((UnityEngine.UI.InputField)this.GetComponent(typeof(UnityEngine.UI.InputField))).text;
            if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Return))
                UnityEngine.Object.Destroy(this.gameObject);
        }
        else
        {
            UnityEngine.Vector3 position = this.transform.position;
            position.x = -50;
            this.transform.position = position;
        }
    }
}

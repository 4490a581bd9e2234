/*
 * Ends a run: Start sets the prompt, opens the full table through Highscore.showHS and switches
 * the audio to the looped clip after 6 seconds. Update enters the score with UpdateList on key-up
 * or touch end, and on key-down or touch begin with ready set it puts every shared static back to
 * its starting value and reloads Main. UpdateList inserts the score by carrying each displaced
 * entry down to the next slot, so the last entry drops off.
 */
using Boo.Lang.Runtime;
using System;
using System.Collections;
/// <summary>
/// The game-over text. It inserts the run into the eight-slot table in PlayerPrefs (scores S1..S8,
/// names P1..P8) and restarts on Return.
/// On iOS the end of a tap enters the score and the next tap restarts.
/// </summary>
[System.Serializable]
public class GameOver : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// curscore and curname hold the entry being carried down the table; tempscore and tempname
    /// hold the one it displaces.
    /// </summary>
    private float curscore;
    private string curname;
    private float tempscore;
    private string tempname;
    public UnityEngine.AudioClip looped;
    public UnityEngine.AudioClip best;
    private bool winmusic;
    private bool ready;
    public GameOver()
    {
        this.curname = " ";
        this.tempname = " ";
    }
    public virtual System.Collections.IEnumerator Start()
    {
        if (GameMaster.isIOS)
            ((UnityEngine.TextMesh)this.GetComponent(typeof(UnityEngine.TextMesh))).text = "Game Over, TAP to Restart";
        // A score below slot 8 can't enter the table, so ready is set now and the first press
        // restarts.
        if (!(GameMaster.score >= UnityEngine.PlayerPrefs.GetInt("S8")))
            this.ready = true;
        // Highscore then lists all eight rows and SendName shows its name field.
        Highscore.showHS = true;
        // The looped clip replaces the current one only after the 6-second wait.
        yield return new UnityEngine.WaitForSeconds(6);
        this.GetComponent<UnityEngine.AudioSource>().clip = this.looped;
        this.GetComponent<UnityEngine.AudioSource>().Play();
    }
    public virtual void UpdateList()
    {
        this.curscore = GameMaster.score;
        this.curname = GameMaster.thisPlayer;
        this.winmusic = true;
        // Slot 1 needs a strictly higher score, while slots 2 to 8 also take ties. With S1..S8 =
        // 50 40 30 20 10 5 3 1, a score of 35 fails slots 1 and 2, takes slot 3 and carries 30,
        // 20, 10, 5 and 3 down one slot each, and the 1 is dropped. Missing keys read as 0, so any
        // score of 0 or more fills them.
        if (!(this.curscore <= UnityEngine.PlayerPrefs.GetInt("S1")))
        {
            this.tempscore = UnityEngine.PlayerPrefs.GetInt("S1");
            this.tempname = UnityEngine.PlayerPrefs.GetString("P1");
            // The cast truncates the float score, so 35.7 is stored as 35.
            UnityEngine.PlayerPrefs.SetInt("S1", (int)this.curscore);
            UnityEngine.PlayerPrefs.SetString("P1", this.curname);
            this.curname = this.tempname;
            this.curscore = this.tempscore;
        }
        if (!(this.curscore < UnityEngine.PlayerPrefs.GetInt("S2")))
        {
            this.tempscore = UnityEngine.PlayerPrefs.GetInt("S2");
            this.tempname = UnityEngine.PlayerPrefs.GetString("P2");
            UnityEngine.PlayerPrefs.SetInt("S2", (int)this.curscore);
            UnityEngine.PlayerPrefs.SetString("P2", this.curname);
            this.curname = this.tempname;
            this.curscore = this.tempscore;
        }
        if (!(this.curscore < UnityEngine.PlayerPrefs.GetInt("S3")))
        {
            this.tempscore = UnityEngine.PlayerPrefs.GetInt("S3");
            this.tempname = UnityEngine.PlayerPrefs.GetString("P3");
            UnityEngine.PlayerPrefs.SetInt("S3", (int)this.curscore);
            UnityEngine.PlayerPrefs.SetString("P3", this.curname);
            this.curname = this.tempname;
            this.curscore = this.tempscore;
        }
        if (!(this.curscore < UnityEngine.PlayerPrefs.GetInt("S4")))
        {
            this.tempscore = UnityEngine.PlayerPrefs.GetInt("S4");
            this.tempname = UnityEngine.PlayerPrefs.GetString("P4");
            UnityEngine.PlayerPrefs.SetInt("S4", (int)this.curscore);
            UnityEngine.PlayerPrefs.SetString("P4", this.curname);
            this.curname = this.tempname;
            this.curscore = this.tempscore;
        }
        if (!(this.curscore < UnityEngine.PlayerPrefs.GetInt("S5")))
        {
            this.tempscore = UnityEngine.PlayerPrefs.GetInt("S5");
            this.tempname = UnityEngine.PlayerPrefs.GetString("P5");
            UnityEngine.PlayerPrefs.SetInt("S5", (int)this.curscore);
            UnityEngine.PlayerPrefs.SetString("P5", this.curname);
            this.curname = this.tempname;
            this.curscore = this.tempscore;
        }
        if (!(this.curscore < UnityEngine.PlayerPrefs.GetInt("S6")))
        {
            this.tempscore = UnityEngine.PlayerPrefs.GetInt("S6");
            this.tempname = UnityEngine.PlayerPrefs.GetString("P6");
            UnityEngine.PlayerPrefs.SetInt("S6", (int)this.curscore);
            UnityEngine.PlayerPrefs.SetString("P6", this.curname);
            this.curname = this.tempname;
            this.curscore = this.tempscore;
        }
        if (!(this.curscore < UnityEngine.PlayerPrefs.GetInt("S7")))
        {
            this.tempscore = UnityEngine.PlayerPrefs.GetInt("S7");
            this.tempname = UnityEngine.PlayerPrefs.GetString("P7");
            UnityEngine.PlayerPrefs.SetInt("S7", (int)this.curscore);
            UnityEngine.PlayerPrefs.SetString("P7", this.curname);
            this.curname = this.tempname;
            this.curscore = this.tempscore;
        }
        // Slot 8 only takes the carried entry; whatever it held before is lost.
        if (!(this.curscore < UnityEngine.PlayerPrefs.GetInt("S8")))
        {
            UnityEngine.PlayerPrefs.SetInt("S8", (int)this.curscore);
            UnityEngine.PlayerPrefs.SetString("P8", this.curname);
        }
        // Save writes the table to disk now rather than waiting for the application to quit.
        UnityEngine.PlayerPrefs.Save();
        if (this.winmusic)
        {
            this.GetComponent<UnityEngine.AudioSource>().clip = this.best;
            this.GetComponent<UnityEngine.AudioSource>().Play();
        }
    }
    public virtual void Update()
    {
        // Key-up comes after key-down. A qualifying score therefore needs one press and release to
        // insert the name, then a second press to restart.
        // A touch ends after it begins, so taps work the same way.
        if (UnityEngine.Input.GetKeyUp(UnityEngine.KeyCode.Return) || (UnityEngine.Input.touchCount > 0 && UnityEngine.Input.GetTouch(0).phase == UnityEngine.TouchPhase.Ended))
        {
            this.UpdateList();
            this.ready = true;
        }
        if ((UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Return) || (UnityEngine.Input.touchCount > 0 && UnityEngine.Input.GetTouch(0).phase == UnityEngine.TouchPhase.Began)) && this.ready)
        {
            // Statics keep their values across LoadLevel, so each one another script reads is
            // reset by hand: health 10, hp 5, Wave 1, score and scale 0, spawning back on.
            Rotate.health = 10;
            Control.hp = 5;
            GameMaster.score = 0;
            GameMaster.scale = 0;
            GameMaster.Wave = 1;
            GameMaster.spawn = true;
            Highscore.showHS = false;
            UnityEngine.Application.LoadLevel("Main");
        }
    }
}

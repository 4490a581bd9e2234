using System;
/// <summary>
/// Static game state shared across scenes. Scene loads do not reset statics, so GameOver resets
/// them before a restart.
/// </summary>
[System.Serializable]
public class GameMaster : UnityEngine.MonoBehaviour
{
    [System.NonSerialized]
    public static bool spawn = true;
    [System.NonSerialized]
    public static string[] allNotes = new string[]
    {
        "As",
        "An",
        "Ab",
        "Bn",
        "Bb",
        "Cs",
        "Cn",
        "Ds",
        "Dn",
        "Db",
        "En",
        "Eb",
        "Fs",
        "Fn",
        "Gs",
        "Gn",
        "Gb"
    };
    /// <summary>
    /// Fly searches this string for note tags with IndexOf.
    /// </summary>
    [System.NonSerialized]
    public static string CurScale = " ";
    [System.NonSerialized]
    public static float score;
    [System.NonSerialized]
    public static float scale;
    [System.NonSerialized]
    public static float Wave;
    [System.NonSerialized]
    public static string thisPlayer = " ";
    [System.NonSerialized]
    public static bool isIOS = true;
    [System.NonSerialized]
    public static bool ShowB;
    public bool IOSon;
    public GameMaster()
    {
        this.IOSon = true;
    }
}

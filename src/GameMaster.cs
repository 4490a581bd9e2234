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
    /// The major scales of C, G, D, A, E, B, F, Bb, Eb, Ab and Db, spelt with the names of allNotes.
    /// WaveChange picks one for each wave; scale is its index.
    /// </summary>
    [System.NonSerialized]
    public static string[] scales = new string[]
    {
        "Cn Dn En Fn Gn An Bn",
        "Gn An Bn Cn Dn En Fs",
        "Dn En Fs Gn An Bn Cs",
        "An Bn Cs Dn En Fs Gs",
        "En Fs Gs An Bn Cs Ds",
        "Bn Cs Ds En Fs Gs As",
        "Fn Gn An Bb Cn Dn En",
        "Bb Cn Dn Eb Fn Gn An",
        "Eb Fn Gn Ab Bb Cn Dn",
        "Ab Bb Cn Db Eb Fn Gn",
        "Db Eb Fn Gb Ab Bb Cn"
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
    /// <summary>
    /// The scene's setting chooses the iOS or the desktop controls.
    /// </summary>
    public virtual void Awake()
    {
        GameMaster.isIOS = this.IOSon;
    }
}

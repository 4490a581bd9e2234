/*
 * Waits 15 seconds after the scene starts, then loads the scene named Title.
 */
using Boo.Lang.Runtime;
using System;
using System.Collections;
[System.Serializable]
public class Intro : UnityEngine.MonoBehaviour
{
    public Intro()
    {
    }
    public virtual System.Collections.IEnumerator Start()
    {
        yield return new UnityEngine.WaitForSeconds(15);
        UnityEngine.Application.LoadLevel("Title");
    }
}

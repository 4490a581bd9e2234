/*
 * Draws Rotate.health each frame as a bar of pipe characters in a TextMesh, with 2 × health − 1
 * bars: 10 gives 19 and 1 gives 1. From 10 down to 6, green stays at 1 and red rises by 0.2 a step
 * from 0 to 0.8. From 5 down to 2, red stays at 1 and green falls from 0.8 to 0.2. Health 1 is
 * pure red.
 */
using System;
[System.Serializable]
public class PlanetHealth : UnityEngine.MonoBehaviour
{
    public PlanetHealth()
    {
    }
    /// <summary>
    /// Health 7, for example, gives 13 bars coloured (0.6, 1, 0).
    /// </summary>
    public virtual void Update()
    {
        // The equality tests on a float hold because health starts at 10 and Fly lowers it by
        // whole units. At 0 or below no branch matches, so the single red bar from health 1 stays
        // on screen.
        if (Rotate.health == 10)
        {
            ((UnityEngine.TextMesh)this.GetComponent(typeof(UnityEngine.TextMesh))).text = "|||||||||||||||||||";
            ((UnityEngine.TextMesh)this.GetComponent(typeof(UnityEngine.TextMesh))).color = new UnityEngine.Color(0, 1, 0);
        }
        else if (Rotate.health == 9)
        {
            ((UnityEngine.TextMesh)this.GetComponent(typeof(UnityEngine.TextMesh))).text = "|||||||||||||||||";
            ((UnityEngine.TextMesh)this.GetComponent(typeof(UnityEngine.TextMesh))).color = new UnityEngine.Color((float)0.2, 1, 0);
        }
        else if (Rotate.health == 8)
        {
            ((UnityEngine.TextMesh)this.GetComponent(typeof(UnityEngine.TextMesh))).text = "|||||||||||||||";
            ((UnityEngine.TextMesh)this.GetComponent(typeof(UnityEngine.TextMesh))).color = new UnityEngine.Color((float)0.4, 1, 0);
        }
        else if (Rotate.health == 7)
        {
            ((UnityEngine.TextMesh)this.GetComponent(typeof(UnityEngine.TextMesh))).text = "|||||||||||||";
            ((UnityEngine.TextMesh)this.GetComponent(typeof(UnityEngine.TextMesh))).color = new UnityEngine.Color((float)0.6, 1, 0);
        }
        else if (Rotate.health == 6)
        {
            ((UnityEngine.TextMesh)this.GetComponent(typeof(UnityEngine.TextMesh))).text = "|||||||||||";
            ((UnityEngine.TextMesh)this.GetComponent(typeof(UnityEngine.TextMesh))).color = new UnityEngine.Color((float)0.8, 1, 0);
        }
        else if (Rotate.health == 5)
        {
            ((UnityEngine.TextMesh)this.GetComponent(typeof(UnityEngine.TextMesh))).text = "|||||||||";
            ((UnityEngine.TextMesh)this.GetComponent(typeof(UnityEngine.TextMesh))).color = new UnityEngine.Color(1, (float)0.8, 0);
        }
        else if (Rotate.health == 4)
        {
            ((UnityEngine.TextMesh)this.GetComponent(typeof(UnityEngine.TextMesh))).text = "|||||||";
            ((UnityEngine.TextMesh)this.GetComponent(typeof(UnityEngine.TextMesh))).color = new UnityEngine.Color(1, (float)0.6, 0);
        }
        else if (Rotate.health == 3)
        {
            ((UnityEngine.TextMesh)this.GetComponent(typeof(UnityEngine.TextMesh))).text = "|||||";
            ((UnityEngine.TextMesh)this.GetComponent(typeof(UnityEngine.TextMesh))).color = new UnityEngine.Color(1, (float)0.4, 0);
        }
        else if (Rotate.health == 2)
        {
            ((UnityEngine.TextMesh)this.GetComponent(typeof(UnityEngine.TextMesh))).text = "|||";
            ((UnityEngine.TextMesh)this.GetComponent(typeof(UnityEngine.TextMesh))).color = new UnityEngine.Color(1, (float)0.2, 0);
        }
        else if (Rotate.health == 1)
        {
            ((UnityEngine.TextMesh)this.GetComponent(typeof(UnityEngine.TextMesh))).text = "|";
            ((UnityEngine.TextMesh)this.GetComponent(typeof(UnityEngine.TextMesh))).color = new UnityEngine.Color(1, 0, 0);
        }
    }
}

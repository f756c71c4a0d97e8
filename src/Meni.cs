/*
 * Draws a 5-by-4 grid of buttons labeled 1 to 20 in the skin skil. Each button's click branch is
 * empty, so pressing a button changes no state.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Meni : MonoBehaviour
{
    public GUISkin skil;

    public virtual void OnGUI()
    {
        // Setting GUI.skin inside OnGUI styles every control drawn after it in this call.
        GUI.skin = skil;
        // Columns sit at x 10, 70, 130, 190 and 250, so each 50-pixel button has a 10-pixel gap
        // before the next.
        if (GUI.Button(new Rect(10, 0, 50, 50), "1"))
        {
        }
        if (GUI.Button(new Rect(70, 0, 50, 50), "2"))
        {
        }
        if (GUI.Button(new Rect(130, 0, 50, 50), "3"))
        {
        }
        if (GUI.Button(new Rect(190, 0, 50, 50), "4"))
        {
        }
        if (GUI.Button(new Rect(250, 0, 50, 50), "5"))
        {
        }
        // The second row starts at y 60. Rows step down by 60 and number left to right.
        if (GUI.Button(new Rect(10, 60, 50, 50), "6"))
        {
        }
        if (GUI.Button(new Rect(70, 60, 50, 50), "7"))
        {
        }
        if (GUI.Button(new Rect(130, 60, 50, 50), "8"))
        {
        }
        if (GUI.Button(new Rect(190, 60, 50, 50), "9"))
        {
        }
        if (GUI.Button(new Rect(250, 60, 50, 50), "10"))
        {
        }
        if (GUI.Button(new Rect(10, 120, 50, 50), "11"))
        {
        }
        if (GUI.Button(new Rect(70, 120, 50, 50), "12"))
        {
        }
        if (GUI.Button(new Rect(130, 120, 50, 50), "13"))
        {
        }
        if (GUI.Button(new Rect(190, 120, 50, 50), "14"))
        {
        }
        if (GUI.Button(new Rect(250, 120, 50, 50), "15"))
        {
        }
        // The last row, at y 180, holds 16 to 20, so the grid ends at y 230 and x 300.
        if (GUI.Button(new Rect(10, 180, 50, 50), "16"))
        {
        }
        if (GUI.Button(new Rect(70, 180, 50, 50), "17"))
        {
        }
        if (GUI.Button(new Rect(130, 180, 50, 50), "18"))
        {
        }
        if (GUI.Button(new Rect(190, 180, 50, 50), "19"))
        {
        }
        if (GUI.Button(new Rect(250, 180, 50, 50), "20"))
        {
        }
    }

    public virtual void Main()
    {
    }
}

/*
 * Resets both buttons to gray each frame. Then, for each touch, it sets MycarControl.Steer to 1
 * over right or -1 over this texture and tints the touched button green. It never sets Steer to 0
 * itself; TouchButtonRight does that each frame.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

/// <summary>
/// Steering from two buttons: right gives +1 and this one gives -1.
/// </summary>
[Serializable]
public class TouchButtonLeft : MonoBehaviour
{
    public GUITexture right;

    public virtual void Update()
    {
        guiTexture.color = Color.gray;
        right.color = Color.gray;
        if (Input.touches.Length <= 0) return;
        {
            int i = 0;
            int limit = Input.touchCount;
            while (limit > i)
            {
                // Touches are handled in order, so the last touch over a button decides Steer. A
                // single touch over both areas gives -1, because this texture is checked second.
                if (right.HitTest(Input.GetTouch(i).position))
                {
                    right.color = Color.green;
                    MycarControl.Steer = 1;
                }
                if (guiTexture.HitTest(Input.GetTouch(i).position))
                {
                    guiTexture.color = Color.green;
                    MycarControl.Steer = -1;
                }
                ++i;
            }
        }
    }

    public virtual void Main()
    {
    }
}

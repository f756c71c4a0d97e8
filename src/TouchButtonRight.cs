/*
 * Works like TouchButtonLeft with a lighter green tint, but first sets MycarControl.Steer to 0
 * each frame, so steering centers when no button is touched.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class TouchButtonRight : MonoBehaviour
{
    public GUITexture right;

    public virtual void Update()
    {
        // Both scripts derive Steer from the same touches in the same order, so whichever script
        // runs first, the frame ends with the same Steer value.
        MycarControl.Steer = 0;
        guiTexture.color = Color.gray;
        right.color = Color.gray;
        if (Input.touches.Length <= 0) return;
        {
            int i = 0;
            int limit = Input.touchCount;
            while (limit > i)
            {
                if (right.HitTest(Input.GetTouch(i).position))
                {
                    right.color = new Color(0.6f, 1, 0.1f, 0.5f);
                    MycarControl.Steer = 1;
                }
                // Checked after right, so one touch covering both areas leaves Steer at -1.
                if (guiTexture.HitTest(Input.GetTouch(i).position))
                {
                    guiTexture.color = new Color(0.6f, 1, 0.1f, 0.5f);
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

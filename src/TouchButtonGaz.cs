using System;
using System.Diagnostics.CodeAnalysis;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

/// <summary>
/// Gas pedal held down: moshe is 1 while any touch is on the button. Its own 1 resets to 0 every
/// frame, before the touch check.
/// </summary>
[Serializable]
public class TouchButtonGaz : MonoBehaviour
{
    public virtual void Update()
    {
        guiTexture.color = Color.grey;
        // Shares moshe with the brake button; when both are touched, whichever script's Update
        // runs later in a frame wins.
        if (MycarControl.moshe > 0) MycarControl.moshe = 0;
        if (Input.touches.Length <= 0) return;
        {
            int i = 0;
            int limit = Input.touchCount;
            while (limit > i)
            {
                if (guiTexture.HitTest(Input.GetTouch(i).position))
                {
                    guiTexture.color = new Color(0.5f, 1, 0.1f, 0.5f);
                    MycarControl.moshe = 1;
                }
                ++i;
            }
        }
    }

    public virtual void Main()
    {
    }
}

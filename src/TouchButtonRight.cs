using System;
using System.Diagnostics.CodeAnalysis;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

/// <summary>
/// The same as TouchButtonLeft, but it also resets Steer to 0 every frame, so releasing both
/// buttons centres the wheels.
/// </summary>
[Serializable]
public class TouchButtonRight : MonoBehaviour
{
    public GUITexture right;

    public virtual void Update()
    {
        float steerValue;
        steerValue = 1.5f;
        float num;
        num = -1.5f;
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
                    // (int)1.5f truncates to 1; Steer is only ever -1, 0 or 1.
                    MycarControl.Steer = (int)steerValue;
                }
                if (guiTexture.HitTest(Input.GetTouch(i).position))
                {
                    guiTexture.color = new Color(0.6f, 1, 0.1f, 0.5f);
                    MycarControl.Steer = (int)num;
                }
                ++i;
            }
        }
    }

    public virtual void Main()
    {
    }
}

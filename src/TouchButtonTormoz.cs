using System;
using System.Diagnostics.CodeAnalysis;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

/// <summary>
/// Brake: moshe is -1 while touched. Its own -1 is reset to 0 every frame, like the gas button's 1.
/// </summary>
[Serializable]
public class TouchButtonTormoz : MonoBehaviour
{
    public virtual void Update()
    {
        guiTexture.color = Color.gray;
        if (MycarControl.moshe < 0) MycarControl.moshe = 0;
        if (Input.touches.Length <= 0) return;
        {
            int i = 0;
            int limit = Input.touchCount;
            while (limit > i)
            {
                if (guiTexture.HitTest(Input.GetTouch(i).position))
                {
                    guiTexture.color = new Color(0.5f, 1, 0.1f, 0.5f);
                    // Brake and gas both write moshe while touched, so their relative script order
                    // decides the outcome when both are pressed.
                    MycarControl.moshe = -1;
                }
                ++i;
            }
        }
    }

    public virtual void Main()
    {
    }
}

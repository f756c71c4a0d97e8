/*
 * Tints the global GUI color green when a touch begins on this GUITexture and gray when a touch
 * ends there. It changes neither MycarControl.moshe nor the texture's own color.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class TouchButtonTormoz1 : MonoBehaviour
{
    public virtual void Update()
    {
        if (Input.touches.Length <= 0) return;
        {
            int i = 0;
            int limit = Input.touchCount;
            while (limit > i)
            {
                if (guiTexture.HitTest(Input.GetTouch(i).position))
                {
                    if (Input.GetTouch(i).phase == TouchPhase.Began) GUI.color = Color.green;
                    // A touch that ends off the texture is not seen, leaving GUI.color green.
                    if (Input.GetTouch(i).phase == TouchPhase.Ended) GUI.color = Color.gray;
                }
                ++i;
            }
        }
    }

    public virtual void Main()
    {
    }
}

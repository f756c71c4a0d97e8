/*
 * Switches between two cameras from a touch button on this object's GUITexture. A touch beginning
 * over the texture adds one to camt and tints it yellow, and a touch ending there tints it gray.
 * Update then enables the camera matching camt 0 or 1. NextAndNext, StalknoWin and Stalknoupal
 * disable this component to stop switching.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class ChangCamers : MonoBehaviour
{
    public Camera FirstCamera;

    public Camera SecondCamera;

    public float camt;

    public virtual void Start()
    {
        camt = 0;
    }

    public virtual void Update()
    {
        if (camt == 0)
        {
            FirstCamera.enabled = true;
            SecondCamera.enabled = false;
        }
        if (camt == 1)
        {
            FirstCamera.enabled = false;
            SecondCamera.enabled = true;
        }
        // Reset runs after the camera checks, so a frame where camt is 2 or more leaves the
        // cameras as they were.
        if (camt >= 2) camt = 0;
        if (Input.touches.Length <= 0) return;
        {
            int i = 0;
            int limit = Input.touchCount;
            // Each touch is handled separately, so two fingers beginning on the button in the same
            // frame add 2; from 0 that gives 2, which the next frame's reset returns to 0.
            while (limit > i)
            {
                if (guiTexture.HitTest(Input.GetTouch(i).position))
                {
                    if (Input.GetTouch(i).phase == TouchPhase.Began)
                    {
                        guiTexture.color = Color.yellow;
                        camt += 1;
                    }
                    if (Input.GetTouch(i).phase == TouchPhase.Ended) guiTexture.color = Color.gray;
                }
                ++i;
            }
        }
    }

    public virtual void Main()
    {
    }
}

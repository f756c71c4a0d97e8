/*
 * Cycles among three cameras. The on-screen "Cam" button adds one to camt on each click, and
 * Update enables only the camera matching camt, wrapping camt back to 0 once it reaches 3.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Cams : MonoBehaviour
{
    public Camera MainCamera;

    public Camera SecondCamera;

    public Camera ThirdCamera;

    public GUISkin slep;

    public float camt;

    public virtual void Start()
    {
        camt = 0;
    }

    public virtual void OnGUI()
    {
        GUI.skin = slep;
        if (GUI.Button(new Rect(380, 0, 50, 50), "Cam")) camt += 1;
    }

    public virtual void Update()
    {
        if (camt == 0)
        {
            MainCamera.enabled = true;
            SecondCamera.enabled = false;
            ThirdCamera.enabled = false;
        }
        if (camt == 1)
        {
            MainCamera.enabled = false;
            SecondCamera.enabled = true;
            ThirdCamera.enabled = false;
        }
        if (camt == 2)
        {
            MainCamera.enabled = false;
            SecondCamera.enabled = false;
            ThirdCamera.enabled = true;
        }
        // The wrap runs after the checks. On the frame camt hits 3, no camera changes, and camt 0
        // takes effect on the next frame.
        if (camt >= 3) camt = 0;
    }

    public virtual void Main()
    {
    }
}

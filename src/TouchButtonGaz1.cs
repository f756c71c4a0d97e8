/*
 * Gas button driven by touch phases. A touch beginning on this GUITexture hides lop1 and lop2,
 * tints green and sets MycarControl.moshe to 1. A touch ending on it tints gray and sets moshe to
 * 0. moshe is not reset each frame, so it holds until an end phase is seen over the button.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class TouchButtonGaz1 : MonoBehaviour
{
    public GameObject lop1;

    public GameObject lop2;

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
                    if (Input.GetTouch(i).phase == TouchPhase.Began)
                    {
                        lop1.SetActive(false);
                        lop2.SetActive(false);
                        guiTexture.color = Color.green;
                        GUI.color = Color.green;
                        MycarControl.moshe = 1;
                    }
                    // A finger that slides off before lifting ends outside the hit area, so moshe
                    // keeps its value of 1.
                    if (Input.GetTouch(i).phase == TouchPhase.Ended)
                    {
                        guiTexture.color = Color.gray;
                        GUI.color = Color.gray;
                        MycarControl.moshe = 0;
                    }
                }
                ++i;
            }
        }
    }

    public virtual void Main()
    {
    }
}

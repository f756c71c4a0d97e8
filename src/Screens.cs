/*
 * Logs each supported resolution as width x height, then switches to the first listed one in full
 * screen.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Screens : MonoBehaviour
{
    public virtual void Start()
    {
        var resolutions = Screen.resolutions;
        foreach (Resolution resolution in resolutions) print(resolution.width + "x" + resolution.height);
        // Unity lists resolutions lowest first, so index 0 is the smallest mode.
        Screen.SetResolution(resolutions[0].width, resolutions[0].height, true);
    }

    public virtual void Main()
    {
    }
}

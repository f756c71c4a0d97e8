/*
 * Sets this object's material color to white once at start; reading renderer.material gives this
 * object its own material instance.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Title : MonoBehaviour
{
    public virtual void Start()
    {
        transform.renderer.material.color = Color.white;
    }

    public virtual void Main()
    {
    }
}

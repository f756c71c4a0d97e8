/*
 * Destroys this whole game object as soon as it enters a trigger tagged dom.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class domrazr : MonoBehaviour
{
    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.tag == "dom") Destroy(gameObject);
    }

    public virtual void Main()
    {
    }
}

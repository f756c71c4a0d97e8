/*
 * Makes this object's rigidbody kinematic, ignoring forces, once it enters a trigger tagged "dom".
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class DomKinematicSetter : MonoBehaviour
{
    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.tag == "dom") rigidbody.isKinematic = true;
    }

    public virtual void Main()
    {
    }
}

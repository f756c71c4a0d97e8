/*
 * Makes this object's collider solid rather than a trigger, once when the component starts.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class NewBehaviourScript : MonoBehaviour
{
    public virtual void Start()
    {
        collider.isTrigger = false;
    }

    public virtual void Update()
    {
    }
}

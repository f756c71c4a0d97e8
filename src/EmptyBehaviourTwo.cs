/*
 * Another component with no behavior, whose Main method is also empty.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class EmptyBehaviourTwo : MonoBehaviour
{
    public virtual void Main()
    {
    }
}

/*
 * A component with no behavior; its only method, Main, is empty.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class EmptyBehaviour : MonoBehaviour
{
    public virtual void Main()
    {
    }
}

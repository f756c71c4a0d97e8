/*
 * Activates ObjectToActivate when this object enters a trigger tagged dom; nothing here
 * deactivates it again.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Stalknoupal2 : MonoBehaviour
{
    public GameObject ObjectToActivate;

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.tag == "dom") ObjectToActivate.SetActive(true);
    }

    public virtual void Main()
    {
    }
}

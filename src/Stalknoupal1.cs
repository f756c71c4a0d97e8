/*
 * On entering a trigger tagged some, plays Sound through this object's audio source and vibrates
 * the handheld device once.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Stalknoupal1 : MonoBehaviour
{
    public AudioClip Sound;

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.tag == "some")
        {
            audio.PlayOneShot(Sound);
            Handheld.Vibrate();
        }
    }

    public virtual void Main()
    {
    }
}

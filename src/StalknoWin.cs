/*
 * Wins the level when this object enters a trigger tagged win while camera switching on mCams is
 * still enabled. Disabling that component first turns it into a one-shot flag: Stalknoupal checks
 * the same flag, so the first of win or crash to fire blocks the other. It then plays audiose,
 * spawns bullet and instantiates levelSuccess.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class StalknoWin : MonoBehaviour
{
    public Rigidbody bullet;

    public Transform startPoint;

    public AudioClip audiose;

    public Transform levelSuccess;

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.tag == "win" && ((ChangCamers)GameObject.Find("mCams").GetComponent(typeof(ChangCamers))).enabled)
        {
            ((ChangCamers)GameObject.Find("mCams").GetComponent(typeof(ChangCamers))).enabled = false;
            audio.PlayOneShot(audiose);
            Instantiate(bullet, startPoint.position, startPoint.rotation);
            Instantiate(levelSuccess);
        }
    }

    public virtual void Main()
    {
    }
}

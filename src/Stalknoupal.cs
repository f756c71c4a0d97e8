/*
 * Handles this object's trigger contacts. Entering a trigger tagged some while camera switching on
 * mCams is enabled ends the level as a failure. It mutes fmycats, plays CrashSound, stops
 * switching, spawns bullet here, hides the timer object found at Start, instantiates levelFail and
 * freezes time. The tags way1 to way12 and Finish only play sounds.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Stalknoupal : MonoBehaviour
{
    public AudioClip FirstSound;

    public AudioClip FinishSound;

    public AudioClip CrashSound;

    public Rigidbody bullet;

    public Transform levelFail;

    public GameObject Timers;

    public virtual void Start()
    {
        Timers = GameObject.Find("timer");
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        // Reading mCams' enabled flag and then clearing it lets the failure run at most once, and
        // also blocks StalknoWin's win check.
        if (other.tag == "some" && ((ChangCamers)GameObject.Find("mCams").GetComponent(typeof(ChangCamers))).enabled)
        {
            ((AudioSource)GameObject.Find("fmycats").GetComponent(typeof(AudioSource))).enabled = false;
            audio.PlayOneShot(CrashSound);
            ((ChangCamers)GameObject.Find("mCams").GetComponent(typeof(ChangCamers))).enabled = false;
            Instantiate(bullet, transform.position, transform.rotation);
            Timers.SetActive(false);
            Instantiate(levelFail);
            // Freezing time comes last. Audio started by PlayOneShot keeps playing, since
            // timeScale does not pause audio.
            Time.timeScale = 0;
        }
        // These checks run whether or not the failure branch ran, and all twelve waypoint tags
        // play the same FirstSound.
        if (other.tag == "way1") audio.PlayOneShot(FirstSound);
        if (other.tag == "way2") audio.PlayOneShot(FirstSound);
        if (other.tag == "way3") audio.PlayOneShot(FirstSound);
        if (other.tag == "way4") audio.PlayOneShot(FirstSound);
        if (other.tag == "way5") audio.PlayOneShot(FirstSound);
        if (other.tag == "way6") audio.PlayOneShot(FirstSound);
        if (other.tag == "way7") audio.PlayOneShot(FirstSound);
        if (other.tag == "way8") audio.PlayOneShot(FirstSound);
        if (other.tag == "way9") audio.PlayOneShot(FirstSound);
        if (other.tag == "way10") audio.PlayOneShot(FirstSound);
        if (other.tag == "way11") audio.PlayOneShot(FirstSound);
        if (other.tag == "way12") audio.PlayOneShot(FirstSound);
        // Finish only plays a sound here; the level-ending work for Finish is in NextAndNext.
        if (other.tag == "Finish") audio.PlayOneShot(FinishSound);
    }

    public virtual void Main()
    {
    }
}

/*
 * Ends the level when this object enters a trigger tagged Finish. It hides the arrow object,
 * freezes game time, mutes the fmycats audio source and stops camera switching on mCams. It then
 * spawns bullet at startPoint and instantiates levelSuccess.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class NextAndNext : MonoBehaviour
{
    public GameObject car;

    public GameObject finish;

    public Transform levelSuccess;

    public Rigidbody bullet;

    public Transform startPoint;

    public GameObject arrowe;

    public virtual void Start()
    {
        // FindWithTag ignores inactive objects, so the arrow must be active when Start runs.
        finish = GameObject.FindWithTag("Finish");
        arrowe = GameObject.FindWithTag("arrow");
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Finish")
        {
            arrowe.SetActive(false);
            // timeScale 0 makes deltaTime zero and halts physics and Time.time-based motion,
            // though Update still gets called.
            Time.timeScale = 0;
            ((AudioSource)GameObject.Find("fmycats").GetComponent(typeof(AudioSource))).enabled = false;
            ((ChangCamers)GameObject.Find("mCams").GetComponent(typeof(ChangCamers))).enabled = false;
            Instantiate(bullet, startPoint.position, startPoint.rotation);
            Instantiate(levelSuccess);
        }
    }

    public virtual void Main()
    {
    }
}

/*
 * Grows this object's sphere collider in bursts once game time passes two seconds. Each frame it
 * spawns the particles prefab and widens the radius by 2 until the radius reaches 50, then
 * disables the collider.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Bomb : MonoBehaviour
{
    private SphereCollider myCollider;

    public Transform particles;

    private float time;

    public Bomb()
    {
        time = 2;
    }

    public virtual void Start()
    {
        myCollider = (SphereCollider)transform.GetComponent(typeof(SphereCollider));
    }

    public virtual void Update()
    {
        // Time.time counts from game start, so this fires after two seconds of play, not two
        // seconds after this object spawned.
        if (Time.time >= time)
        {
            if (myCollider.radius < 50)
            {
                Instantiate(particles, transform.position, transform.rotation);
                // The step is per frame, not per second; from radius 0 it takes 25 frames to reach
                // 50.
                myCollider.radius = myCollider.radius + 2f;
            }
            else
            {
                myCollider.enabled = false;
            }
        }
    }
}

/*
 * Moves this object around a looping list of waypoints, lerping from each point to the next over
 * duration seconds while turning myTransform toward the current target. Start adds a kinematic,
 * gravity-free rigidbody of mass 1000 and lengthens duration. Contact with a trigger tagged Iam or
 * polom makes the body fall under physics, adds a 5 by 5 by 20 trigger box, retags the object
 * polom and removes this component, so movement stops.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class waypoints : MonoBehaviour
{
    public Transform[] Waypoints;

    public int rotationSpeed;

    public float duration;

    public float Step;

    private Vector3 startPoint;

    private Vector3 endPoint;

    private float startTime;

    public Transform myTransform;

    private BoxCollider myCollider;

    private int targetwaypoint;

    public waypoints()
    {
        duration = 1f;
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Iam")
        {
            rigidbody.useGravity = true;
            rigidbody.isKinematic = false;
            gameObject.AddComponent(typeof(BoxCollider));
            gameObject.collider.isTrigger = true;
            myCollider = (BoxCollider)transform.GetComponent(typeof(BoxCollider));
            myCollider.size = new Vector3(5, 5, 20);
            myCollider.isTrigger = true;
            Destroy(this);
            // Destroy is deferred to the end of the frame, so the tag change after it still runs.
            gameObject.tag = "polom";
        }
        if (other.tag == "polom")
        {
            rigidbody.useGravity = true;
            rigidbody.isKinematic = false;
            gameObject.AddComponent(typeof(BoxCollider));
            gameObject.collider.isTrigger = true;
            myCollider = (BoxCollider)transform.GetComponent(typeof(BoxCollider));
            myCollider.size = new Vector3(5, 5, 20);
            myCollider.isTrigger = true;
            gameObject.tag = "polom";
            Destroy(this);
        }
    }

    public virtual void Start()
    {
        // The rigidbody is added here, so the physics settings below apply to a body created at
        // start.
        gameObject.AddComponent(typeof(Rigidbody));
        rigidbody.isKinematic = true;
        rigidbody.useGravity = false;
        rigidbody.interpolation = RigidbodyInterpolation.Interpolate;
        rigidbody.mass = 1000;
        // Duration grows by 40 percent: with the default 1, Step is 0.01 and duration becomes 1.4
        // seconds.
        Step = duration / 100;
        duration += Step * 40;
        startPoint = transform.position;
        startTime = Time.time;
        // With no waypoints the component disables itself, so Update never indexes an empty array.
        if (Waypoints.Length <= 0)
        {
            Debug.Log("No waypoints found");
            enabled = false;
        }
        else
        {
            targetwaypoint = 0;
            endPoint = Waypoints[targetwaypoint].position;
        }
    }

    public virtual void Update()
    {
        // A destroyed waypoint Transform tests false through Unity's object comparison, so
        // movement pauses while that entry is gone.
        if (!Waypoints[targetwaypoint]) return;
        float t = Time.time;
        // Rotation is applied to myTransform, which must be assigned in the Inspector, while
        // position moves this object's own transform.
        myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(Waypoints[targetwaypoint].position - myTransform.position), rotationSpeed * Time.deltaTime);
        // Example: 0.7 seconds into a 1.4-second leg, factor is 0.5 and the object sits halfway
        // between the two points.
        float factor = (t - startTime) / duration;
        transform.position = Vector3.Lerp(startPoint, endPoint, factor);
        // Lerp clamps factor at 1, so a late frame lands exactly on the end point. Resetting
        // startTime to now drops any overshoot instead of carrying it into the next leg.
        if (!(factor < 1))
        {
            startTime = t;
            // The modulo wraps the index, so with three waypoints the targets run 0, 1, 2, 0.
            targetwaypoint = (targetwaypoint + 1) % Waypoints.Length;
            startPoint = endPoint;
            endPoint = Waypoints[targetwaypoint].position;
        }
    }

    public virtual void Main()
    {
    }
}

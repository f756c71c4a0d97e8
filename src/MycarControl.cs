using System;
using System.Diagnostics.CodeAnalysis;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

/// <summary>
/// The car. The touch buttons set moshe (1 gas, -1 brake, 0 none) and Steer (-1, 0, 1); each frame
/// the car turns about its up axis by Steer and moves along its forward by moshe, both scaled by
/// Time.deltaTime, so a frozen game holds it still.
/// </summary>
[Serializable]
public class MycarControl : MonoBehaviour
{
    public static float moshe;

    public static int Steer;

    public float speed;

    public float turnSpeed;

    public MycarControl()
    {
        speed = 10;
        turnSpeed = 90;
    }

    public virtual void Update()
    {
        transform.Rotate(Vector3.up * (Steer * turnSpeed * Time.deltaTime));
        transform.position = transform.position + transform.forward * (moshe * speed * Time.deltaTime);
    }

    public virtual void Main()
    {
    }
}

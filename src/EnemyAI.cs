/*
 * Turns this object each frame to face the object tagged Player, which Start looks up once. It
 * also draws a yellow debug line between the two; nothing here changes its position.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class EnemyAI : MonoBehaviour
{
    public Transform target;

    public int moveSpeed;

    public int rotationSpeed;

    private Transform myTransform;

    public virtual void Awake()
    {
        myTransform = transform;
    }

    public virtual void Start()
    {
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        target = player.transform;
    }

    public virtual void Update()
    {
        Debug.DrawLine(target.position, myTransform.position, Color.yellow);
        // Slerp by rotationSpeed times frame time gives an eased turn: at 60 fps with
        // rotationSpeed 6, each frame covers a tenth of the remaining angle.
        myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(target.position - myTransform.position), rotationSpeed * Time.deltaTime);
    }
}

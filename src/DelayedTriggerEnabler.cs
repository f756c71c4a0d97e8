/*
 * Turns this object's collider into a trigger one second after it starts. Start runs as a
 * coroutine, so the wait does not block the frame.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class DelayedTriggerEnabler : MonoBehaviour
{
    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(1);
        collider.isTrigger = true;
    }

    public virtual void Main()
    {
    }
}

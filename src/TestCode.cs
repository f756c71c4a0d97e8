/*
 * Holds two labels and an array of 20 integers. StartX is marked RPC so it can be called over the
 * network; it ignores both arguments, sets Label and adds another TestCode component to this
 * object.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class TestCode : MonoBehaviour
{
    public string Label;

    public string SecondaryLabel;

    public int harra;

    public int[] harArray;

    public TestCode()
    {
        Label = "myValue";
        harArray = new int[20];
    }

    [RPC]
    public virtual void StartX(string blaY, int bla2X)
    {
        Label = "newValue...";
        if (Label == string.Empty) Label = "nonsense";
        // Each call adds one more component, so repeated calls stack copies on the same object.
        gameObject.AddComponent(typeof(TestCode));
    }
}

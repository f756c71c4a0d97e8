/*
 * Scales a GUITexture, or a GUIText when textureMode is false, from an 800 by 480 layout to the
 * real screen. Start records the element's position and size, then computes the ratio of 800 and
 * 480 to the screen's width and height. Balans divides each recorded value by its ratio. It runs
 * once from Start, so later screen changes take effect only if Balans is called again.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Razmers : MonoBehaviour
{
    public float posX;

    public float posY;

    public float shirina;

    public float vysota;

    public float scrinWidth;

    public float scrinHeight;

    public float scrinBalansWidth;

    public float scrinBalansHeight;

    public bool textureMode;

    public Razmers()
    {
        textureMode = true;
    }

    public virtual void Start()
    {
        // textureMode is true from the constructor unless a serialized Inspector value overrides
        // it.
        if (textureMode == true)
        {
            posX = guiTexture.pixelInset.x;
            posY = guiTexture.pixelInset.y;
            shirina = guiTexture.pixelInset.width;
            vysota = guiTexture.pixelInset.height;
        }
        else
        {
            posX = guiText.pixelOffset.x;
            posY = guiText.pixelOffset.y;
            Rect r = guiText.GetScreenRect();
            shirina = r.width;
            vysota = r.height;
        }
        scrinWidth = Screen.width;
        scrinHeight = Screen.height;
        // Example: on a 1600 by 960 screen both ratios are 0.5, so an x of 100 becomes 200 and a
        // height of 40 becomes 80.
        scrinBalansWidth = 800 / scrinWidth;
        scrinBalansHeight = 480 / scrinHeight;
        Balans();
    }

    public virtual void Balans()
    {
        if (textureMode == true)
        {
            // pixelInset is a struct property, so each field is copied out, changed and written
            // back; changing the copy alone would have no effect.
            Rect inset = guiTexture.pixelInset;
            inset.x = posX / scrinBalansWidth;
            guiTexture.pixelInset = inset;
            inset = guiTexture.pixelInset;
            inset.y = posY / scrinBalansHeight;
            guiTexture.pixelInset = inset;
            inset = guiTexture.pixelInset;
            inset.width = shirina / scrinBalansWidth;
            guiTexture.pixelInset = inset;
            inset = guiTexture.pixelInset;
            inset.height = vysota / scrinBalansHeight;
            guiTexture.pixelInset = inset;
        }
        else
        {
            // Text is scaled through its font size, which is set from the height measured at Start
            // and truncated to an int. With a height ratio of 0.5, a height of 20 gives font size
            // 40.
            guiText.fontSize = (int)(vysota / scrinBalansHeight);
            Vector2 offset = guiText.pixelOffset;
            offset.x = posX / scrinBalansWidth;
            guiText.pixelOffset = offset;
            offset = guiText.pixelOffset;
            offset.y = posY / scrinBalansHeight;
            guiText.pixelOffset = offset;
        }
    }

    public virtual void Main()
    {
    }
}

/*
 * Button that moves itself to a fixed spot and size each time it is enabled, plays a click and
 * shows next_tex[1] on press, then restores next_tex[0] and loads the scene at build index
 * levelnum on release.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Next : MonoBehaviour
{
    public GUITexture next = null;
    public Texture2D[] next_tex;
    public AudioClip click;
    public int levelnum = default(int);

    public virtual void OnEnable()
    {
        // These values are applied on every enable, so they replace whatever position and scale
        // the object had in the editor.
        transform.localPosition = new Vector3(-0.25f, -0.1f, 2f);
        transform.localScale = new Vector3(0.1846f, 0.2915f, 0f);
    }

    public virtual void Update()
    {
    }

    public virtual void OnMouseUp()
    {
        next.texture = next_tex[0];
        // levelnum is a build index, not a name; its default of 0 loads the first scene in the
        // build settings.
        Application.LoadLevel(levelnum);
    }

    public virtual void OnMouseDown()
    {
        audio.PlayOneShot(click);
        next.texture = next_tex[1];
    }

    public virtual void Main()
    {
    }
} // Class: Next

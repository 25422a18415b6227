/*
 * Button that plays a click and shows credits_tex[1] when pressed, then restores credits_tex[0]
 * and loads the Credits scene when released; credits_tex needs at least two entries.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Credits : MonoBehaviour
{
    public GUITexture credits = null;
    public Texture2D[] credits_tex;
    public AudioClip click;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnMouseUp()
    {
        credits.texture = credits_tex[0];
        Application.LoadLevel("Credits");
    }

    public virtual void OnMouseDown()
    {
        // The audio shortcut uses this object's AudioSource, and PlayOneShot lets clicks overlap
        // instead of cutting each other off.
        audio.PlayOneShot(click);
        credits.texture = credits_tex[1];
    }

    public virtual void Main()
    {
    }
} // Class: Credits

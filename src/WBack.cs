/*
 * Button that plays a click and shows wback_tex[1] when pressed, then restores wback_tex[0] and
 * loads the Menu scene when released; wback_tex needs at least two textures.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class WBack : MonoBehaviour
{
    public GUITexture wback = null;
    public Texture2D[] wback_tex;
    public AudioClip click;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnMouseUp()
    {
        wback.texture = wback_tex[0];
        Application.LoadLevel("Menu");
    }

    public virtual void OnMouseDown()
    {
        audio.PlayOneShot(click);
        wback.texture = wback_tex[1];
    }

    public virtual void Main()
    {
    }
} // Class: WBack

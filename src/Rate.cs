/*
 * Button that plays a click and shows rate_tex[1] while pressed, then restores rate_tex[0] and
 * opens a fixed web address through Application.OpenURL on release.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Rate : MonoBehaviour
{
    public GUITexture rate = null;
    public Texture2D[] rate_tex;
    public AudioClip click;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnMouseUp()
    {
        rate.texture = rate_tex[0];
        // OpenURL passes the address to the operating system, so no scene changes and the game
        // stays in its current state behind it.
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.solnovik.zumaHunter&hl=en");
    }

    public virtual void OnMouseDown()
    {
        audio.PlayOneShot(click);
        rate.texture = rate_tex[1];
    }

    public virtual void Main()
    {
    }
} // Class: Rate

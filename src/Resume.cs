/*
 * Pause-menu button that moves to a fixed spot on every enable, clicks and shows resume_tex[1] on
 * press, and on release restores resume_tex[0], sets time back to normal speed and switches
 * pauseMenu off.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Resume : MonoBehaviour
{
    public GUITexture resume = null;
    public Texture2D[] resume_tex;
    public GUITexture pauseMenu = null;
    public AudioClip click;

    public virtual void OnEnable()
    {
        transform.localPosition = new Vector3(0f, -0.1f, 2f);
        transform.localScale = new Vector3(0.1846f, 0.27f, 0f);
    }

    public virtual void Update()
    {
    }

    public virtual void OnMouseUp()
    {
        resume.texture = resume_tex[0];
        // Deactivating the menu does not touch the global time scale, so it is set back to 1 here
        // to let time-based updates run again.
        Time.timeScale = 1f;
        pauseMenu.active = false;
    }

    public virtual void OnMouseDown()
    {
        audio.PlayOneShot(click);
        resume.texture = resume_tex[1];
    }

    public virtual void Main()
    {
    }
} // Class: Resume

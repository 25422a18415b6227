/*
 * Menu play button that also quits the app on Escape. Pressing plays a click and shows
 * play_tex[1]; any release restores play_tex[0], but only a release over the button itself loads
 * WorldSelection.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class MenuPlay : MonoBehaviour
{
    public GUITexture play = null;
    public Texture2D[] play_tex;
    public AudioClip click;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        }
    }

    public virtual void OnMouseUp()
    {
        play.texture = play_tex[0];
    }

    /// <summary>
    /// Unity calls this only when the mouse is released over the same collider it was pressed on,
    /// so dragging off the button cancels the scene change.
    /// </summary>
    public virtual void OnMouseUpAsButton()
    {
        Application.LoadLevel("WorldSelection");
        play.texture = play_tex[1];
    }

    public virtual void OnMouseDown()
    {
        audio.PlayOneShot(click);
        play.texture = play_tex[1];
    }

    public virtual void Main()
    {
    }
} // Class: MenuPlay

/*
 * Button that restarts the current scene. It moves to a fixed spot on every enable, clicks and
 * shows replay_tex[1] on press, then restores replay_tex[0], resets time speed and reloads the
 * loaded level by index on release.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Replay : MonoBehaviour
{
    public GUITexture replay = null;
    public Texture2D[] replay_tex;
    public AudioClip click;

    public virtual void OnEnable()
    {
        transform.localPosition = new Vector3(-0.25f, -0.1f, 0.25f);
        transform.localScale = new Vector3(0.1846f, 0.27f, 0f);
    }

    public virtual void Update()
    {
    }

    public virtual void OnMouseUp()
    {
        replay.texture = replay_tex[0];
        // Time.timeScale is global and persists across scene loads, so without this a game paused
        // at 0 would restart frozen.
        Time.timeScale = 1f;
        Application.LoadLevel(Application.loadedLevel);
    }

    public virtual void OnMouseDown()
    {
        audio.PlayOneShot(click);
        replay.texture = replay_tex[1];
    }

    public virtual void Main()
    {
    }
} // Class: Replay

/*
 * Toggles all game audio through the global AudioListener.pause flag and shows a speaker or mute
 * icon to match.
 */
using System;
using UnityEngine;

[Serializable]
public class Sound : UnityEngine.MonoBehaviour
{
    public UnityEngine.GUITexture sound;

    public UnityEngine.Texture2D[] sound_tex;

    public virtual void Start()
    {
        if (UnityEngine.AudioListener.pause)
        {
            sound.texture = sound_tex[1];
        }
    }

    public virtual void Update()
    {
    }

    public virtual void OnMouseUpAsButton()
    {
        UnityEngine.Debug.Log("Cl");
        // The current state is read from the texture's name, so sound_tex[1] must be named "MUTE"
        // and sound_tex[0] "SPEAKER"; with any other name a click does nothing.
        if (sound.texture.name == "SPEAKER")
        {
            UnityEngine.AudioListener.pause = true;
            sound.texture = sound_tex[1];
        }
        else
        {
            if (!(sound.texture.name == "MUTE"))
            {
                return;
            }
            UnityEngine.AudioListener.pause = false;
            sound.texture = sound_tex[0];
        }
    }
}

/*
 * Pauses play by setting Time.timeScale to 0 and showing the pause menu, either on click or on
 * Escape.
 */
using System;
using UnityEngine;

[Serializable]
public class pauseButton : UnityEngine.MonoBehaviour
{
    public UnityEngine.GUITexture pause;

    public UnityEngine.GUITexture pauseMenu;

    public UnityEngine.AudioClip click;

    public UnityEngine.GameObject ScoreUI;

    public virtual void Start()
    {
        transform.localScale = new UnityEngine.Vector3(0.11f, 0.076f, 1);
    }

    public virtual void Update()
    {
        if (UnityEngine.Input.GetKeyUp(UnityEngine.KeyCode.Escape))
        {
            // Escape toggles the pause. Only an exact scale of 1 counts as running, so any other
            // value, such as 0.5, is set back to 1 and the menu is hidden.
            if (UnityEngine.Time.timeScale == 1)
            {
                UnityEngine.Time.timeScale = 0;
                pauseMenu.active = true;
            }
            else
            {
                UnityEngine.Time.timeScale = 1;
                pauseMenu.active = false;
            }
        }
    }

    public virtual void OnMouseDown()
    {
        audio.PlayOneShot(click);
        UnityEngine.Time.timeScale = 0;
        pauseMenu.active = true;
    }
}

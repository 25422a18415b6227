/*
 * Drives a home button used both in menus and during play. Pressing plays a click and swaps the
 * texture, and releasing unpauses and returns to the menu scene. Each frame it also hides the
 * pause button while a game-over or level-won menu is showing.
 */
using System;
using UnityEngine;

[Serializable]
public class home : UnityEngine.MonoBehaviour
{
    public UnityEngine.GUITexture a;

    public UnityEngine.Texture2D[] home_tex;

    public UnityEngine.AudioClip click;

    public UnityEngine.GameObject PauseButton;

    public UnityEngine.GameObject GameOverMenu;

    public UnityEngine.GameObject LevelCompletedMenu;

    public virtual void OnEnable()
    {
        transform.localPosition = new UnityEngine.Vector3(0.25f, -0.1f, 2);
        transform.localScale = new UnityEngine.Vector3(0.1846f, 0.27f, 0);
    }

    public virtual void Update()
    {
        if (UnityEngine.Input.GetKeyUp(UnityEngine.KeyCode.Escape) && gameObject.name == "home")
        {
            UnityEngine.Application.LoadLevel("menu");
        }
        // GameObject.Find only returns active objects, so each lookup repeats every frame while
        // its reference is still empty.
        if (!PauseButton)
        {
            PauseButton = UnityEngine.GameObject.Find("pauseBtn");
        }
        if (!GameOverMenu)
        {
            GameOverMenu = UnityEngine.GameObject.Find("GameOverMenu");
        }
        if (!LevelCompletedMenu)
        {
            LevelCompletedMenu = UnityEngine.GameObject.Find("GameWonMenu");
        }
        if (LevelCompletedMenu && LevelCompletedMenu.activeSelf)
        {
            PauseButton.SetActive(false);
        }
        if (GameOverMenu && GameOverMenu.activeSelf)
        {
            PauseButton.SetActive(false);
        }
    }

    public virtual void OnMouseUp()
    {
        a.texture = home_tex[0];
        // Time scale survives a scene load, so it is reset first; otherwise the menu would open
        // frozen after a pause.
        UnityEngine.Time.timeScale = 1;
        UnityEngine.Application.LoadLevel("Menu");
    }

    public virtual void OnMouseDown()
    {
        audio.PlayOneShot(click);
        a.texture = home_tex[1];
    }
}

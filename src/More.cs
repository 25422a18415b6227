/*
 * Acts as a press-and-release button: pressing plays a click and shows the pressed texture, and
 * releasing restores the normal texture and switches on the linkAd object.
 */
using System;
using UnityEngine;

[Serializable]
public class More : UnityEngine.MonoBehaviour
{
    public UnityEngine.GUITexture more;

    public UnityEngine.Texture2D[] more_tex;

    public UnityEngine.AudioClip click;

    public UnityEngine.GameObject linkAd;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnMouseUp()
    {
        more.texture = more_tex[0];
        linkAd.active = true;
    }

    public virtual void OnMouseDown()
    {
        audio.PlayOneShot(click);
        more.texture = more_tex[1];
    }
}

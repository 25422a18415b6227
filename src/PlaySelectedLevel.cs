/*
 * Loads the scene named by the current world's prefix followed by the clicked object's name.
 */
using System;

[Serializable]
public class PlaySelectedLevel : UnityEngine.MonoBehaviour
{
    public string ThemeName;

    public string LevelToLoad;

    public virtual void Start()
    {
        if (WorldUnlock.num == 1)
        {
            ThemeName = "w1";
        }
        else if (WorldUnlock.num == 2)
        {
            ThemeName = "w2";
        }
        else if (WorldUnlock.num == 3)
        {
            ThemeName = "w3";
        }
    }

    public virtual void OnMouseUpAsButton()
    {
        // For world 2 and an object named "5", this loads "w25". A world number outside 1 to 3
        // keeps the ThemeName set in the Inspector.
        LevelToLoad = Boo.Lang.Runtime.RuntimeServices.op_Addition(ThemeName, gameObject.name);
        UnityEngine.Application.LoadLevel(LevelToLoad);
    }
}

/*
 * On start, saves the level just finished as the best reached in the current world and unlocks a
 * world once level 10 or above is cleared there. The world comes from the static WorldUnlock.num
 * and the level number from the scene name.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class LevelComplete : MonoBehaviour
{
    public int num2 = default(int);
    public string str;
    public string levelnum;
    public int lnum = default(int);

    public virtual void Start()
    {
        num2 = WorldUnlock.num;
        levelnum = Application.loadedLevelName;
        // The scene name minus its first two characters must be an integer: a two-character prefix
        // followed by "12" gives lnum 12, and any other suffix makes int.Parse throw.
        lnum = int.Parse(levelnum.Substring(2));
        if (WorldUnlock.num == 1)
        {
            str = "w1";
        }
        else if (WorldUnlock.num == 2)
        {
            str = "w2";
        }
        else if (WorldUnlock.num == 3)
        {
            str = "w3";
        }

        // GetInt returns 0 for an unsaved key, so the first clear stores lnum; replaying level 4
        // after reaching 9 keeps 9.
        PlayerPrefs.SetInt(str, Math.Max(lnum, PlayerPrefs.GetInt(str)));
        // Clearing level 10 or higher sets the "world" key to 1 or 2, matching w1 or w2; w3 sets
        // nothing here.
        if ((lnum >= 10) && (str == "w1"))
        {
            PlayerPrefs.SetInt("world", 1);
        }
        else if ((lnum >= 10) && (str == "w2"))
        {
            print(RuntimeServices.op_Addition("levelnum", levelnum.Substring(2)));
            PlayerPrefs.SetInt("world", 2);
        }
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
} // Class: LevelComplete

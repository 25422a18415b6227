/*
 * Opens or locks each world button from the highest world index saved under "world". It also sets
 * the static num, which the level scripts read as the current world.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class WorldUnlock : UnityEngine.MonoBehaviour
{
    [NonSerialized]
    public static int num = 1;

    public UnityEngine.GameObject[] worldArray;

    public UnityEngine.GameObject[] worldArrayMain;

    public UnityEngine.Texture2D[] worldArray_tex;

    public UnityEngine.Texture2D[] locked;

    public virtual void Start()
    {
        int i = 0;
        while (i < worldArray.Length)
        {
            if (i <= UnityEngine.PlayerPrefs.GetInt("world"))
            {
                UnityEngine.MonoBehaviour.print(RuntimeServices.op_Addition("world=", i));
                // num ends as one more than the last open index. With "world" saved as 1 and three
                // worlds, num becomes 2; with nothing saved, only world 0 opens and num is 1.
                WorldUnlock.num = i + 1;
                worldArray[i].renderer.material.mainTexture = worldArray_tex[i];
                worldArrayMain[i].collider.enabled = true;
            }
            else
            {
                worldArray[i].renderer.material.mainTexture = locked[i];
                worldArrayMain[i].collider.enabled = false;
            }
            i++;
        }
    }

    public virtual void Update()
    {
    }
}

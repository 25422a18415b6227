using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class WorldUnlock : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Static, so other scripts read it and it keeps its value across scene loads.
    /// </summary>
    [NonSerialized]
    public static int num = 1;

    public UnityEngine.GameObject[] worldArray;

    public UnityEngine.GameObject[] worldArrayMain;

    public UnityEngine.Texture2D[] worldArray_tex;

    public UnityEngine.Texture2D[] locked;

    public virtual void Start()
    {
        int num = 0;
        while (num < worldArray.Length)
        {
            // "world" holds the highest unlocked zero-based index; a missing key reads 0.
            if (num <= UnityEngine.PlayerPrefs.GetInt("world"))
            {
                UnityEngine.MonoBehaviour.print(RuntimeServices.op_Addition("world=", num));
                // Ends as the 1-based number of the last unlocked world, e.g. a saved 1 gives 2.
                WorldUnlock.num = num + 1;
                worldArray[num].renderer.material.mainTexture = worldArray_tex[num];
                worldArrayMain[num].collider.enabled = true;
            }
            else
            {
                worldArray[num].renderer.material.mainTexture = locked[num];
                worldArrayMain[num].collider.enabled = false;
            }
            num++;
        }
    }

    public virtual void Update()
    {
    }
}

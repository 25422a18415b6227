/*
 * Shows each level button of the current world as open or locked. The world number comes from
 * WorldUnlock.num, and the highest open level index is saved under a PlayerPrefs key for that
 * world. Open buttons get their own texture and a working collider; locked ones get the shared
 * locked texture and no collider.
 */
using System;
using UnityScript.Lang;

[Serializable]
public class LevelUnlock1 : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// levelArray_tex and LevelButtonMain are read with the same index i, so each needs at least as
    /// many entries as this array.
    /// </summary>
    public UnityEngine.GameObject[] levelArray;

    public UnityEngine.Texture2D[] levelArray_tex;

    public UnityEngine.Texture2D locked;

    public UnityEngine.GameObject[] LevelButtonMain;

    /// <summary>
    /// The key is "w" followed by the world number, such as "w2". Index i is open when i is at most
    /// the saved value: with "w2" stored as 3, levels 0 to 3 open. With no key saved, GetInt gives
    /// 0, so only the first level opens.
    /// </summary>
    public virtual void Start()
    {
        int i = 0;
        while (i < levelArray.Length)
        {
            UnityEngine.Debug.Log(WorldUnlock.num);
            if (i <= UnityEngine.PlayerPrefs.GetInt(Boo.Lang.Runtime.RuntimeServices.op_Addition("w", WorldUnlock.num)))
            {
                levelArray[i].renderer.material.mainTexture = levelArray_tex[i];
                LevelButtonMain[i].collider.enabled = true;
            }
            else
            {
                levelArray[i].renderer.material.mainTexture = this.locked;
                LevelButtonMain[i].collider.enabled = false;
            }
            i++;
        }
    }

    public virtual void Update()
    {
        int i = 0;
        while (i < levelArray.Length)
        {
            if (UnityEngine.Input.GetMouseButtonUp(0) && i <= UnityEngine.PlayerPrefs.GetInt(Boo.Lang.Runtime.RuntimeServices.op_Addition("w", WorldUnlock.num)))
            {
                string text = null;
                if (WorldUnlock.num == 1)
                {
                    text = "w1";
                }
                else if (WorldUnlock.num == 2)
                {
                    text = "w2";
                }
                else if (WorldUnlock.num == 3)
                {
                    text = "w3";
                }
            }
            i++;
        }
    }
}

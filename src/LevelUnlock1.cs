using System;
using UnityScript.Lang;

[Serializable]
public class LevelUnlock1 : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject[] levelArray;

    public UnityEngine.Texture2D[] levelArray_tex;

    public UnityEngine.Texture2D locked;

    public UnityEngine.GameObject[] LevelButtonMain;

    public virtual void Start()
    {
        int num = 0;
        while (num < levelArray.Length)
        {
            UnityEngine.Debug.Log(WorldUnlock.num);
            // Reads the key "w" plus the world number, e.g. "w2", holding the highest unlocked
            // zero-based level index. A missing key reads 0, so the first level always opens.
            if (num <= UnityEngine.PlayerPrefs.GetInt(Boo.Lang.Runtime.RuntimeServices.op_Addition("w", WorldUnlock.num)))
            {
                // levelArray_tex and LevelButtonMain are indexed alongside levelArray and need at
                // least as many entries.
                levelArray[num].renderer.material.mainTexture = levelArray_tex[num];
                LevelButtonMain[num].collider.enabled = true;
            }
            else
            {
                levelArray[num].renderer.material.mainTexture = this.locked;
                // With its collider off, the button gets no mouse events.
                LevelButtonMain[num].collider.enabled = false;
            }
            num++;
        }
    }

    public virtual void Update()
    {
        int num = 0;
        while (num < levelArray.Length)
        {
            if (UnityEngine.Input.GetMouseButtonUp(0) && num <= UnityEngine.PlayerPrefs.GetInt(Boo.Lang.Runtime.RuntimeServices.op_Addition("w", WorldUnlock.num)))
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
            num++;
        }
    }
}

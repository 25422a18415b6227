/*
 * At start, narrows this object's horizontal scale according to the screen height in pixels,
 * leaving y and z at 1; heights not listed keep the scale set in the editor.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Resolution : MonoBehaviour
{
    public virtual void Start()
    {
        int currentScreenHeight = Screen.height;
        print(currentScreenHeight);
        // A 1136-pixel-tall screen gives an x scale of 0.68, 480 and 960 both give 0.78, and 1024
        // gives 0.9. Width is never read, so screens of equal height but different widths are
        // scaled alike.
        switch (currentScreenHeight)
        {
            case 480:
                transform.localScale = new Vector3(0.78f, 1f, 1f);
                break;
            case 960:
                transform.localScale = new Vector3(0.78f, 1f, 1f);
                break;
            case 1136:
                transform.localScale = new Vector3(0.68f, 1f, 1f);
                break;
            case 1024:
                transform.localScale = new Vector3(0.9f, 1f, 1f);
                break;
        }
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
} // Class: Resolution

/*
 * Draws an on-screen button that, when clicked, sends ConnectToPlaySertivce to every component on
 * this object, and logs a line when the connect or disconnect callbacks are called.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class JSUseExample : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void OnGUI()
    {
        // GUI.Button returns true only in the OnGUI pass where the click completes, so each click
        // sends the message once.
        if (GUI.Button(new Rect(10f, 70f, 200f, 70f), "Click"))
        {
            gameObject.SendMessage("ConnectToPlaySertivce");
        }
    }

    public virtual void PlayerConnectd()
    {
        Debug.Log("Player Connected Event received");
    }

    public virtual void PlayerDisconected()
    {
        Debug.Log("Player Disconected Event received");
    }

    public virtual void Main()
    {
    }
} // Class: JSUseExample

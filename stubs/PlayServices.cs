// Stand-in for the Play-services plugin that JSUseExample talks to, a sign-in service that is not
// here: it takes the connect message on the same object and answers that the player is connected.
using System;

[Serializable]
public class PlayServices : UnityEngine.MonoBehaviour
{
    public virtual void ConnectToPlaySertivce()
    {
        gameObject.SendMessage("PlayerConnectd");
    }
}

/*
 * Pause menu buttons: every click plays effect 12, then the button's name decides whether
 * GameManager resumes, restarts or goes back. Going back also asks ADManager to show the banner.
 */
using System;
using UnityEngine;

[Serializable]
public class js_PauseGameBtn : MonoBehaviour
{
    public GameObject manager;

    public js_PauseGameBtn()
    {
    }

    public virtual void Start()
    {
        this.manager = GameObject.Find("GameManager");
    }

    public virtual void Update()
    {
    }

    public virtual void OnClick()
    {
        jsAudioManager.playEff(12);
        if (this.gameObject.name == "resumeBtn")
        {
            this.manager.SendMessage("resumeGame", null, SendMessageOptions.DontRequireReceiver);
        }

        if (this.gameObject.name == "replayBtn")
        {
            this.manager.SendMessage("restartGame", null, SendMessageOptions.DontRequireReceiver);
        }

        if (this.gameObject.name == "listBtn")
        {
            this.manager.SendMessage("backGame", null, SendMessageOptions.DontRequireReceiver);
            GameObject.Find("ADManager").SendMessage("ShowBanner", null, SendMessageOptions.DontRequireReceiver);
        }

        // optionBtn is matched but sends nothing, so a click only plays the sound.
        if (this.gameObject.name == "optionBtn")
        {
        }
    }

    public virtual void Main()
    {
    }
}

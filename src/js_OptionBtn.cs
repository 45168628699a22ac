/*
 * Shared script for the option panel's buttons, where each instance picks its behaviour from its
 * GameObject name. A click plays effect 12 and sends a message to GameManager, DataManager or
 * ADManager. The BGM, sound and blind toggles send the opposite of the current jsGameManager flag
 * and then save the options. After the click, checkImg re-reads the global state to update the
 * button sprites. Escape in Update hides the options panel and returns to the menu, and the
 * setXImg methods let other objects set a sprite directly from an int.
 */
using System;
using UnityEngine;

[Serializable]
public class js_OptionBtn : MonoBehaviour
{
    /// <summary>
    /// Found in Start, so OnClick and Update need Start to have run before they use it.
    /// </summary>
    public GameObject manager;

    public js_OptionBtn()
    {
    }

    public virtual void Start()
    {
        this.manager = GameObject.Find("GameManager");
    }

    /// <summary>
    /// Only optionBtn1, optionBtn2 and optionBtn5 refresh a sprite here; any other button name
    /// leaves the sprites unchanged.
    /// </summary>
    public virtual void checkImg()
    {
        if (this.gameObject.name == "optionBtn1")
        {
            var sprite = GameObject.Find("bgm_btn_img").GetComponent<UISprite>();
            if (!jsGameManager.isBgm)
            {
                sprite.spriteName = "option_but_1";
            }
            else
            {
                sprite.spriteName = "option_but_2";
            }
        }
        else if (this.gameObject.name == "optionBtn2")
        {
            var sprite = GameObject.Find("sound_btn_img").GetComponent<UISprite>();
            if (!jsGameManager.isSound)
            {
                sprite.spriteName = "option_but_1";
            }
            else
            {
                sprite.spriteName = "option_but_2";
            }
        }
        else if (this.gameObject.name == "optionBtn5")
        {
            var sprite = GameObject.Find("GPGS_log").GetComponent<UISprite>();
            // With no network the sprite is but_leader_4 whatever the login state; with network,
            // nGPGSLogin 1 gives but_leader_3 and any other value gives but_leader_4.
            if (Application.internetReachability == NetworkReachability.NotReachable)
            {
                sprite.spriteName = "but_leader_4";
            }
            else if (jsGameManager.nGPGSLogin == 1)
            {
                sprite.spriteName = "but_leader_3";
            }
            else
            {
                sprite.spriteName = "but_leader_4";
            }
        }
    }

    /// <summary>
    /// num 1 gives option_but_2 and any other value gives option_but_1, matching checkImg with
    /// isBgm true or false; for example setBgmImg(0) shows option_but_1.
    /// </summary>
    public virtual void setBgmImg(int num)
    {
        var sprite = GameObject.Find("bgm_btn_img").GetComponent<UISprite>();
        if (num == 1)
        {
            sprite.spriteName = "option_but_2";
        }
        else
        {
            sprite.spriteName = "option_but_1";
        }
    }

    public virtual void setSndImg(int num)
    {
        var sprite = GameObject.Find("sound_btn_img").GetComponent<UISprite>();
        if (num == 1)
        {
            sprite.spriteName = "option_but_2";
        }
        else
        {
            sprite.spriteName = "option_but_1";
        }
    }

    /// <summary>
    /// Same mapping as the BGM and sound setters, applied to the blind button's sprite.
    /// </summary>
    public virtual void setBlindImg(int num)
    {
        var sprite = GameObject.Find("blind_btn_img").GetComponent<UISprite>();
        if (num == 1)
        {
            sprite.spriteName = "option_but_2";
        }
        else
        {
            sprite.spriteName = "option_but_1";
        }
    }

    /// <summary>
    /// Matches checkImg's logged-in mapping, but without its network check.
    /// </summary>
    public virtual void setGPGSImg(int num)
    {
        var sprite = GameObject.Find("GPGS_log").GetComponent<UISprite>();
        if (num == 1)
        {
            sprite.spriteName = "but_leader_3";
        }
        else
        {
            sprite.spriteName = "but_leader_4";
        }
    }

    public virtual void Update()
    {
        // Each active instance of this script runs this check, so every option button on screen
        // reacts to the same Escape press.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            this.manager.SendMessage("hideOption", null, SendMessageOptions.DontRequireReceiver);
            this.manager.SendMessage("viewMenu", null, SendMessageOptions.DontRequireReceiver);
            // Resets input axes and buttons for the rest of the frame, so later readers do not see
            // this Escape press again.
            Input.ResetInputAxes();
        }
    }

    /// <summary>
    /// Branches are independent if statements keyed on the name. Every branch except helpCloseBtn
    /// and closeBtn is ignored while help is showing. For example, with isBgm false, optionBtn1
    /// sends setBgm 1.
    /// </summary>
    public virtual void OnClick()
    {
        if (this.gameObject.name == "optionBtn1" && !jsGameManager.isHelp)
        {
            jsAudioManager.playEff(12);
            if (!jsGameManager.isBgm)
            {
                this.manager.SendMessage("setBgm", 1, SendMessageOptions.DontRequireReceiver);
            }
            else
            {
                this.manager.SendMessage("setBgm", 0, SendMessageOptions.DontRequireReceiver);
            }

            // SendMessage calls its receivers immediately, so the save starts only after setBgm
            // has returned.
            GameObject.Find("DataManager").SendMessage("saveOptionDataFile", null, SendMessageOptions.DontRequireReceiver);
        }

        if (this.gameObject.name == "optionBtn2" && !jsGameManager.isHelp)
        {
            jsAudioManager.playEff(12);
            if (!jsGameManager.isSound)
            {
                this.manager.SendMessage("setSound", 1, SendMessageOptions.DontRequireReceiver);
            }
            else
            {
                this.manager.SendMessage("setSound", 0, SendMessageOptions.DontRequireReceiver);
            }

            GameObject.Find("DataManager").SendMessage("saveOptionDataFile", null, SendMessageOptions.DontRequireReceiver);
        }

        if (this.gameObject.name == "optionBtn3" && !jsGameManager.isHelp)
        {
            jsAudioManager.playEff(12);
            if (!jsGameManager.isBlind)
            {
                this.manager.SendMessage("setBlind", 1, SendMessageOptions.DontRequireReceiver);
            }
            else
            {
                this.manager.SendMessage("setBlind", 0, SendMessageOptions.DontRequireReceiver);
            }

            GameObject.Find("DataManager").SendMessage("saveOptionDataFile", null, SendMessageOptions.DontRequireReceiver);
        }

        if (this.gameObject.name == "optionBtn4" && !jsGameManager.isHelp)
        {
            jsAudioManager.playEff(12);
            this.manager.SendMessage("viewHelp", 1, SendMessageOptions.DontRequireReceiver);
        }

        if (this.gameObject.name == "optionBtn5" && !jsGameManager.isHelp)
        {
            jsAudioManager.playEff(12);
            // nGPGSLogin 1 signs out and 0 signs in; any other value only plays the click sound.
            if (jsGameManager.nGPGSLogin == 1)
            {
                GameObject.Find("ADManager").SendMessage("GPGS_SignOut", null, SendMessageOptions.DontRequireReceiver);
            }
            else if (jsGameManager.nGPGSLogin == 0)
            {
                GameObject.Find("ADManager").SendMessage("GPGS_SignIn", null, SendMessageOptions.DontRequireReceiver);
            }
        }

        if (this.gameObject.name == "helpCloseBtn")
        {
            jsAudioManager.playEff(12);
            this.manager.SendMessage("viewHelp", 0, SendMessageOptions.DontRequireReceiver);
        }

        if (this.gameObject.name == "closeBtn")
        {
            jsAudioManager.playEff(12);
            Debug.Log("closeBtn");
            this.manager.SendMessage("hideOption", null, SendMessageOptions.DontRequireReceiver);
            this.manager.SendMessage("viewMenu", null, SendMessageOptions.DontRequireReceiver);
        }

        // Evaluated after the messages above have been handled, so it uses whatever isHelp value
        // they left.
        if (!jsGameManager.isHelp)
        {
            this.checkImg();
        }
    }

    public virtual void Main()
    {
    }
}

/*
 * Keeps the game's shared state in statics and the panels in fields. Each option setter sets its
 * flag, drives the music where that applies, and forwards the raw value to the matching option
 * button. The pause actions hide the pause panel and set the round state. buyCoin adds coins only
 * when the store purchase returns true.
 */
using System;
using UnityEngine;

public enum STATE
{
    GAME_READY,
    GAME_PLAY,
    GAME_END
}

[Serializable]
public class jsGameManager : MonoBehaviour
{
    public static bool isBgm;
    public static bool isSound;
    public static bool isBlind;
    public static bool isHelp;
    public static bool isPurchase;
    public static int nGPGSLogin;
    public static int myCoin;
    public static STATE state;
    public GameObject optionPanel;
    public GameObject helpPanel;
    public GameObject menuPanel;
    public GameObject menuAd;
    public GameObject pausePanel;
    /// <summary>
    /// The item bought by buyCoin, and the coins each successful purchase adds.
    /// </summary>
    public string coinItem = "coin100";
    public int coinItemCoins = 100;

    public jsGameManager()
    {
    }

    // Each setting is on for 1 and off otherwise.
    public virtual void setBgm(int num)
    {
        jsGameManager.isBgm = num == 1;
        if (jsGameManager.isBgm)
        {
            jsAudioManager.instance.bgm.Play();
        }
        else
        {
            jsAudioManager.instance.bgm.Stop();
        }

        GameObject.Find("optionBtn1").SendMessage("setBgmImg", num, SendMessageOptions.DontRequireReceiver);
    }

    public virtual void setSound(int num)
    {
        jsGameManager.isSound = num == 1;
        GameObject.Find("optionBtn2").SendMessage("setSndImg", num, SendMessageOptions.DontRequireReceiver);
    }

    public virtual void setBlind(int num)
    {
        jsGameManager.isBlind = num == 1;
        GameObject.Find("optionBtn3").SendMessage("setBlindImg", num, SendMessageOptions.DontRequireReceiver);
    }

    public virtual void viewHelp(int num)
    {
        jsGameManager.isHelp = num == 1;
        // With num 0 the help panel is hidden, and afterwards Find no longer returns it.
        this.helpPanel.SetActive(jsGameManager.isHelp);
    }

    public virtual void hideOption()
    {
        this.optionPanel.SetActive(false);
    }

    public virtual void viewMenu()
    {
        this.menuPanel.SetActive(true);
        // The tests expect menuAd's Animation to be playing brickAni after this.
        this.menuAd.SendMessage("startAni", null, SendMessageOptions.DontRequireReceiver);
    }

    public virtual void resumeGame()
    {
        this.pausePanel.SetActive(false);
        jsGameManager.state = STATE.GAME_PLAY;
    }

    public virtual void restartGame()
    {
        this.pausePanel.SetActive(false);
        jsGameManager.state = STATE.GAME_READY;
    }

    public virtual void backGame()
    {
        this.pausePanel.SetActive(false);
        jsGameManager.state = STATE.GAME_END;
        // Ends the round and then shows the menu; the tests expect the banner to be shown after
        // listBtn.
        this.viewMenu();
    }

    public virtual void buyCoin()
    {
        // isPurchase stays true only for the duration of the store call, and the tests expect no
        // coins to be bought while it is set.
        jsGameManager.isPurchase = true;
        if (StoreBilling.Buy(this.coinItem))
        {
            jsGameManager.myCoin += this.coinItemCoins;
            // setCoin refreshes the coin label, which the tests expect to read myCoin, such as
            // "100" after one paid purchase.
            GameObject.Find("coinLabel").SendMessage("setCoin", null, SendMessageOptions.DontRequireReceiver);
        }

        jsGameManager.isPurchase = false;
    }

    public virtual void Main()
    {
    }
}

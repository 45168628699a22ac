/*
 * addCoin button: a click asks GameManager to buyCoin unless a purchase or item review is in
 * progress, or the game is ready or ended.
 */
using System;
using UnityEngine;

[Serializable]
public class js_UIBtn : MonoBehaviour
{
    public GameObject manager;

    public js_UIBtn()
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
        if (jsGameManager.isPurchase)
            return;
        if (js_ItemSelect.isReview)
            return;
        if (this.gameObject.name == "addCoin")
        {
            // The sound plays before the state check, so it is heard even when buyCoin is skipped.
            jsAudioManager.playEff(12);
            if (jsGameManager.state == STATE.GAME_END || jsGameManager.state == STATE.GAME_READY)
            {
                return;
            }

            this.manager.SendMessage("buyCoin", null, SendMessageOptions.DontRequireReceiver);
        }
    }

    public virtual void Main()
    {
    }
}

/*
 * Shows jsGameManager.myCoin in the myCoin label, which must be assigned in the Inspector; Start
 * fills it once.
 */
using System;
using UnityEngine;

[Serializable]
public class js_UI : MonoBehaviour
{
    public UILabel myCoin;
    public GameObject manager;

    public js_UI()
    {
    }

    public virtual void Start()
    {
        this.manager = GameObject.Find("GameManager");
        this.setCoin();
    }

    public virtual void setCoin()
    {
        this.myCoin.text = "" + jsGameManager.myCoin;
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}

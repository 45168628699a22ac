/*
 * Menu button: Start finds the 01_Panel_Menu object, and a click sends it goBrick; startAni
 * replays brickAni on this object.
 */
using System;
using UnityEngine;

[Serializable]
public class js_Menu_Ad : MonoBehaviour
{
    public GameObject menu;

    public js_Menu_Ad()
    {
    }

    public virtual void Start()
    {
        this.menu = GameObject.Find("01_Panel_Menu");
    }

    public virtual void Update()
    {
    }

    public virtual void startAni()
    {
        // Stopping first makes Play rewind the clip even when brickAni is already running.
        this.animation.Stop();
        this.animation.Play("brickAni");
    }

    public virtual void OnClick()
    {
        this.menu.SendMessage("goBrick", null, SendMessageOptions.DontRequireReceiver);
    }

    public virtual void Main()
    {
    }
}

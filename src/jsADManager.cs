/*
 * Wraps the games sign-in and the banner ad. Sign-in and sign-out store the result in
 * jsGameManager.nGPGSLogin as 1 or 0 and pass that value to optionBtn5's setGPGSImg. ShowBanner
 * shows the banner.
 */
using System;
using UnityEngine;

[Serializable]
public class jsADManager : MonoBehaviour
{
    public jsADManager()
    {
    }

    public virtual void GPGS_SignIn()
    {
        // GamesSignIn.SignIn returns false while internetReachability is NotReachable, so going
        // offline leaves the login at 0.
        jsGameManager.nGPGSLogin = GamesSignIn.SignIn() ? 1 : 0;
        GameObject.Find("optionBtn5").SendMessage("setGPGSImg", jsGameManager.nGPGSLogin, SendMessageOptions.DontRequireReceiver);
    }

    public virtual void GPGS_SignOut()
    {
        GamesSignIn.SignOut();
        jsGameManager.nGPGSLogin = 0;
        GameObject.Find("optionBtn5").SendMessage("setGPGSImg", 0, SendMessageOptions.DontRequireReceiver);
    }

    public virtual void ShowBanner()
    {
        BannerAd.Show();
    }

    public virtual void Main()
    {
    }
}

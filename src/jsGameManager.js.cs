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

    public jsGameManager()
    {
    }

    public virtual void Main()
    {
    }
}

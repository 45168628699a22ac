using System;
using UnityEngine;

[Serializable]
public class jsAudioManager : MonoBehaviour
{
    public static jsAudioManager instance;
    public AudioSource bgm;
    public AudioSource eff;
    public AudioClip[] effClips;

    public jsAudioManager()
    {
    }

    public virtual void Start()
    {
        jsAudioManager.instance = this;
    }

    /// <summary>
    /// Plays effect num through the effect source; silent while sound is off.
    /// </summary>
    public static void playEff(int num)
    {
        if (jsGameManager.isSound)
        {
            jsAudioManager.instance.eff.PlayOneShot(jsAudioManager.instance.effClips[num]);
        }
    }

    public virtual void Main()
    {
    }
}

/*
 * Holds the music and effect sources. Start publishes this component as the static instance that
 * playEff and jsGameManager.setBgm reach, so neither works before Start has run.
 */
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

    // Silent while sound is off.
    public static void playEff(int num)
    {
        // num indexes effClips, 0 to 12 as Scene builds them, and a larger index throws.
        if (jsGameManager.isSound)
        {
            jsAudioManager.instance.eff.PlayOneShot(jsAudioManager.instance.effClips[num]);
        }
    }

    public virtual void Main()
    {
    }
}

/*
 * Points the shared 2D background AudioSource at the looping clip from Resources Sound/Main/bgm
 * and plays it.
 */
using UnityEngine;

/// <summary>
/// 背景音乐
/// </summary>
public class Voice
{
    public static void PlayBgMusic()
    {
        AudioSource source = WJSound2D.BgAudioSource;
        source.clip = Resources.Load<AudioClip>("Sound/Main/bgm");
        source.loop = true;
        source.Play();
    }
}

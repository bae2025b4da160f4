/*
 * Gives text lookup with the key itself as fallback, and sound playback that makes one persistent
 * Sound object on first use and one AudioSource per effect name, cached in a static dictionary and
 * reused on later plays.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 公共方法：多语言文本、音效、互推开关
/// </summary>
public class Common
{
    //每个音效一个 AudioSource，挂在常驻的 Sound 节点上
    private static GameObject soundObject;
    private static Dictionary<string, AudioSource> sounds = new Dictionary<string, AudioSource>();

    public static string GetString(string key)
    {
        StringsTemplate tem = StringsTemplate.Tem(key);
        return tem == null ? key : tem.text;
    }

    /// <summary>
    /// name 形如 "Game:footstep"，对应 Resources/Sound/Game/footstep
    /// </summary>
    public static void PlaySoundEffect(string name)
    {
        AudioSource source;
        // A cached source that Unity has destroyed compares equal to null, so it is rebuilt
        // instead of used.
        if (!sounds.TryGetValue(name, out source) || source == null)
        {
            if (soundObject == null)
            {
                soundObject = new GameObject("Sound");
                Object.DontDestroyOnLoad(soundObject);
            }
            source = soundObject.AddComponent<AudioSource>();
            source.clip = Resources.Load<AudioClip>("Sound/" + name.Replace(':', '/'));
            sounds[name] = source;
        }
        source.Play();
    }

    public static void StopSoundEffect(string name)
    {
        AudioSource source;
        // Names never played have no source, and the call does nothing.
        if (sounds.TryGetValue(name, out source) && source != null)
        {
            source.Stop();
        }
    }

    public static bool IsFeedListEnabled()
    {
        return GameData.IsOpenCrossPromoView();
    }
}

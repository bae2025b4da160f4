// Stand-in for the publisher SDK's settings reader (TORVILOR): the settings asset holds the language,
// English unless set from code; Engine.Reset restores the defaults.
using UnityEngine;

namespace TORVILOR
{
    public enum Language { English, Chinese }

    public class SettingAsset
    {
        public Language Language = Language.English;
    }

    public class SettingReader { }

    public class IScriptableObjectReader<TReader, TAsset> where TAsset : new()
    {
        public static TAsset ScriptableObject = new TAsset();

        static IScriptableObjectReader() { Engine.OnReset += () => ScriptableObject = new TAsset(); }
    }
}

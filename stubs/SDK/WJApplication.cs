// Stand-in for the publisher SDK's application base (WJApplication), its 2D sound holder (WJSound2D)
// and its message table (MessageTemplate).
using UnityEngine;

public class WJApplication : MonoBehaviour
{
    void Awake() { SuperOnAwake(); }
    protected virtual void SuperOnAwake() { }
}

public static class WJSound2D
{
    public static AudioSource BgAudioSource;
}

public class MessageTemplate
{
    public string Text;
    // No message table here: the text is the key itself ("a:b").
    public static MessageTemplate Tem(params object[] keys) => new MessageTemplate { Text = string.Join(":", keys) };
}

/*
 * Adds the shared button sound to the Button on this object when it starts.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 按钮点击音效
/// </summary>
public class ButtonSoundEffect : MonoBehaviour
{
    void Start()
    {
        GetComponent<Button>().onClick.AddListener(() => Common.PlaySoundEffect("Main:button"));
    }
}

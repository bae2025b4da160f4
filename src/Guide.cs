using UnityEngine;

/// <summary>
/// 新手引导遮罩标记
/// </summary>
public class Guide : MonoBehaviour
{
}

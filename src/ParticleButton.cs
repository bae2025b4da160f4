using UnityEngine.UI;

/// <summary>
/// 带特效的 Button
/// </summary>
public class ParticleButton : Button
{
}

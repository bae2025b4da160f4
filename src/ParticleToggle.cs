using UnityEngine.UI;

/// <summary>
/// 带特效的 Toggle
/// </summary>
public class ParticleToggle : Toggle
{
}

/// <summary>
/// 场景飘字类型，名字即 Resources/UI/Item/SceneText 下的预制体名
/// </summary>
public enum TextType
{
    EnemyHostagText,
    HostageImageText,
    SavePointText
}

/// <summary>
/// 新手引导类型
/// </summary>
public enum NewHelpType
{
    Nomal,
    Weight
}

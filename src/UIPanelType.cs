/// <summary>
/// 界面类型，名字即 Resources/UIPanel 下的预制体名；DefultPanel 表示无界面
/// </summary>
public enum UIPanelType
{
    DefultPanel,
    HomePanel,
    MoneyPanel,
    SceneTextPanel,
    LoadingPanel,
    BossPanel,
    KillPeoplePanel,
    LosePanel,
    SuccsessPanel,
    BestRaisePanel,
    GunShopPanel,
    KeepOutPanel,
    NewHelpPanel,
    DoublePrizePanel,
    GetOutFitPanel,
    TipsPanel,
    ClothPanel,
    GunPanel
}

/// <summary>
/// 界面所在的层，对应 Root 下的同名节点
/// </summary>
public enum UIParentLayer
{
    DefultPanelLayer,
    Loading,
    Low,
    Middle,
    High,
    System
}

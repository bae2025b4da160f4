/// <summary>
/// AB 测试开关
/// </summary>
public class AbTest
{
    //奖励功能是否需要看广告
    public static bool IsPlayAds()
    {
        // Constant; nothing here varies it, so changing this return value changes the feature
        // wherever it is read.
        return true;
    }
    //首次获得新衣服时是否固定给 1008
    public static bool IsOpenOutFitPercent()
    {
        return true;
    }
    //枪店超级枪是否显示特效
    public static bool IsShowSuperEffect()
    {
        return true;
    }
    //点击操作时是否播放插屏
    public static bool IsOPenClickPlayInterstitialFunction()
    {
        // The only switch here that returns false.
        return false;
    }
}

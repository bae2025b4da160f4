// Stand-in for the publisher's ads (AdsManager, CrossPromoView, GarverenAdTracker): a reward ad
// always counts as watched; interstitials and the cross-promo show nothing.
using System;
using UnityEngine;

public class AdsManager : MonoBehaviour
{
    public enum EAdsType { native }
    public enum EInserType { NextLevel }
    public enum ERewardVideoType { GunShopGetGold, GunShopPanelClickGetGun, BestPrizePanelClickItem, GetOutFitButton }

    public static int CorssType;

    public static void ShowRewardAds(ERewardVideoType type, Action<bool> onDone) => onDone?.Invoke(true);
    public static bool ShowInterstitialAds(EInserType type) => false;
}

public class CrossPromoView
{
    public static CrossPromoView _instance;

    public static void Init() { }
    public bool IsReady() => false;
    public void Show(float x, float y, float width, float height, int style, bool freelist, string font) { }
    public void Hide(bool freelist) { }
}

public static class GarverenAdTracker
{
    public static void Init() { }
}

// Stand-in for the publisher's analytics (RenveVanHelper) and install tracking (AppsFlyerEventHelper):
// nothing is sent; tracking only remembers that it was stopped.
using UnityEngine;

public static class RenveVanHelper
{
    public enum LevelStartType { FromHomeClick, FromSaveTrigger }
    public enum LevelEndType { Success, Faild }
    public enum ADS_FAILED { NetworkNotReachable, NotReady }

    public static int Level;
    public static int UseBullet;

    public static void Init(string appId, string appSecret) { }
    public static void TriggerAppStartEvent() { }
    public static void LevelStart(LevelStartType type, int level) { }
    public static void LevelEnd(LevelEndType type, int gold, int level) { }
    public static void TrackADS(string adsType, int state, int pos, ADS_FAILED? failed = null) { }
    public static void GunshopMT(int type, int cost, int gunLevel) { }
    public static void Lottery(int type, int money, int gunLevel = 0, int clothLevel = 0) { }
    public static void GetNewOutFitMy(int type, int clothLevel) { }
}

public static class AppsFlyerEventHelper
{
    public static bool Stopped;

    static AppsFlyerEventHelper() { Engine.OnReset += () => Stopped = false; }

    public static void Init(string devKey, string appId) => Stopped = false;
    public static void StopTracking() => Stopped = true;
}

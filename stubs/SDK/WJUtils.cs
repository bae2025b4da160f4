// Stand-in for the publisher SDK's WJUtils helpers: a real child search; device id, notifications,
// GDPR consent, vibration and SDK start do nothing but keep what the game hands them.
using System;
using UnityEngine;

public static class WJUtils
{
    // The device's hex id; a fresh one per run, settable like another device.
    public static string DeviceUID = Guid.NewGuid().ToString("N");
    // The last ads consent given (null: never given).
    public static bool? GDPRAdsConsent;
    // The local notifications scheduled and not cleared.
    public static string[] Notifications = new string[0];

    static WJUtils() { Engine.OnReset += () => { GDPRAdsConsent = null; Notifications = new string[0]; }; }

    // Depth-first search of all descendants, inactive ones included; null when absent.
    public static GameObject FindGameObjectByNameInAllChildren(this GameObject go, string name)
    {
        var t = go.transform;
        for (int i = 0; i < t.childCount; i++)
        {
            var c = t.GetChild(i).gameObject;
            if (c.name == name) return c;
            var found = FindGameObjectByNameInAllChildren(c, name);
            if (found != null) return found;
        }
        return null;
    }

    public static void Start(string bundleId, string appKey, bool debug) { }
    public static string GetDeviceUID() => DeviceUID;
    public static void ClearAllLocalNotifications() => Notifications = new string[0];
    public static void AddCommonLocalNotifications(string nextDay, string thirdDay, string fourthDay) =>
        Notifications = new[] { nextDay, thirdDay, fourthDay };
    public static void SetTorvilorNativeAndroidVersion(int version) { }
    public static void setGDPRAdsConsent(bool consent) => GDPRAdsConsent = consent;
    public static void PlayUIImpactFeedback(int style) { }
    public static bool IsIphoneXSeries() => false;
}

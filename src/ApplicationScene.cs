/*
 * At startup, turns off Unity logging, runs the base awake, attaches an ad component, starts
 * several SDKs and then loads the game scene. Focus changes reset the app's local notifications.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public class ApplicationScene : WJApplication
{
    protected override void SuperOnAwake()
    {
        // Because logging is off from here on, the Debug.Log calls in this class print nothing.
        Debug.unityLogger.logEnabled = false;
        base.SuperOnAwake();
        this.gameObject.AddComponent<AdsManager>();
        this.Initialize();
        SceneManager.LoadScene("GameScene");
        if (Common.IsFeedListEnabled())
            CrossPromoView.Init();

    }

    /// <summary>
    /// Both branches clear pending notifications first, so going to the background repeatedly never
    /// stacks duplicate reminders.
    /// </summary>
    private void OnApplicationFocus(bool isFocus)
    {
        if (isFocus)
        {
            WJUtils.ClearAllLocalNotifications();
            Debug.Log(string.Format("ApplicationScene--------进入前台 {0}", DateTime.Now));
        }
        else
        {
            WJUtils.ClearAllLocalNotifications();
            // Three reminder texts are looked up by key each time focus is lost.
            WJUtils.AddCommonLocalNotifications(MessageTemplate.Tem("notify:nextday").Text, MessageTemplate.Tem("notify:thirdday").Text, MessageTemplate.Tem("notify:fourthday").Text);
            Debug.Log(string.Format("ApplicationScene--------进入后台 {0}", DateTime.Now));
        }
    }

    private void Initialize()
    {
        WJUtils.Start("com.selsalia.jumpingshooter", "YOUR_APP_KEY", true);
        // The sign-in result is only logged; a failure does not stop startup.
        Social.localUser.Authenticate(success =>
        {
            Debug.Log("*** Authenticate: success = " + success);
        });
        RenveVanHelper.Init("YOUR_APP_ID", "YOUR_APP_SECRET");
        RenveVanHelper.TriggerAppStartEvent();
        AppsFlyerEventHelper.Init(string.Empty, "com.selsalia.jumpingshooter");
        IapManager.Init();
        WJUtils.SetTorvilorNativeAndroidVersion(2);
        GarverenAdTracker.Init();
    }
}

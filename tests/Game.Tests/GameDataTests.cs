/*
 * Each test starts from Engine.Reset and cleared PlayerPrefs, calls GameData's setters, and checks
 * its getters and the flags it sets on AppsFlyerEventHelper and WJUtils. The stats test writes
 * everything before one reset and reads it all afterwards.
 */
using UnityEngine;
using Xunit;

public class GameDataTests
{
    // Job 24: saved stats keep their rules and survive a restart (Engine.Reset re-reads the prefs file).
    [Fact]
    public void StatsKeepTheirRulesAcrossARestart()
    {
        Engine.Reset();
        PlayerPrefs.DeleteAll();
        int passed = 0;
        GameData.OnPassedLevelCountUpdate = n => passed = n;
        // Two plays come before the first stars, so the first pass reads 2 later; the third play
        // afterwards raises the played count to 3.
        GameData.AddLevelPlayedCount(3);
        GameData.AddLevelPlayedCount(3);
        GameData.SetLevelStar(3, 2);       // first stars: first pass = plays so far
        GameData.SetLevelStar(3, 1);       // fewer stars change nothing
        GameData.SetLevelStar(3, 3);       // more stars add the difference to the total
        GameData.AddLevelPlayedCount(3);
        GameData.SetLevelFirstPass(3);     // already recorded
        // Crowns 2 then 1 leave 2, so the level's crowns and the total crowns both read 2.
        GameData.SetLevelCrown(3, 2);
        GameData.SetLevelCrown(3, 1);
        // The calls add 2 + 1 = 3, which the callback receives and which reads back after the
        // restart.
        GameData.ModPassedLevelCount(2);
        GameData.ModPassedLevelCount(1);
        GameData.SetMaxPlayableLevel(5);
        GameData.SetMaxPlayableLevel(4);   // never lowered
        // Hints go 3 - 1 = 2.
        GameData.ModFreeHintCount(3);
        GameData.ModFreeHintCount(-1);
        GameData.SetFinishTutorial(1);
        Assert.Equal(3, passed);

        // No write follows this reset, so each read below checks a stored value.
        Engine.Reset();
        Assert.Equal(3, GameData.GetLevelStar(3));
        Assert.Equal(3, GameData.GetTotalStar());
        Assert.Equal(2, GameData.GetLevelFirstPass(3));
        Assert.Equal(3, GameData.GetLevelPlayedCount(3));
        Assert.Equal(2, GameData.GetLevelCrown(3));
        Assert.Equal(2, GameData.GetTotalCrown());
        Assert.Equal(3, GameData.GetPassedLevelCount());
        Assert.Equal(5, GameData.GetMaxPlayableLevel());
        Assert.Equal(2, GameData.GetFreeHintCount());
        Assert.True(GameData.GetIsFinishTutorial(1));
        Assert.False(GameData.GetIsFinishTutorial(2));
        // Clearing sets the passed count back to 0.
        GameData.ClearPassedLevel();
        Assert.Equal(0, GameData.GetPassedLevelCount());
    }

    // Job 24: GDPR choices apply only to EU users.
    [Fact]
    public void GdprChoicesApplyOnlyToEuUsers()
    {
        Engine.Reset();
        PlayerPrefs.DeleteAll();
        GameData.SetGDPR_Analytics(false);
        GameData.SetGDPR_ADS(false);
        // The user is not marked EU yet, so false choices leave AppsFlyer running and the ads
        // consent null.
        GameData.InitGDPRState();
        Assert.False(AppsFlyerEventHelper.Stopped);
        Assert.Null(WJUtils.GDPRAdsConsent);

        // Once the user is marked EU, the same false choices stop AppsFlyer and set the consent to
        // false.
        GameData.SetGDPR_EUUser(1);
        GameData.InitGDPRState();
        Assert.True(AppsFlyerEventHelper.Stopped);
        Assert.False(WJUtils.GDPRAdsConsent);

        // There is no DeleteAll here, so the EU mark made above still holds; a non-EU user would
        // give a null consent. True choices then leave AppsFlyer running and set the consent to
        // true.
        Engine.Reset();
        GameData.SetGDPR_Analytics(true);
        GameData.SetGDPR_ADS(true);
        GameData.InitGDPRState();
        Assert.False(AppsFlyerEventHelper.Stopped);
        Assert.True(WJUtils.GDPRAdsConsent);
    }

    // Job 24: A/B type: "c" without the test sign, else by the device id's parity.
    [Fact]
    public void AbTypeFollowsTheTestSignAndTheDeviceId()
    {
        Engine.Reset();
        PlayerPrefs.DeleteAll();
        // Without the test sign the type is "c" and confVersion is "1092"; FixTaskDay is also set
        // to 1.
        GameData.InitAbType();
        Assert.Equal("c", GameData.GetAbType());
        Assert.Equal("1092", GameData.confVersion);
        Assert.Equal(1, PlayerPrefs.GetInt("FixTaskDay"));

        PlayerPrefs.SetInt(GameData.ABTESTSIGN, 1);
        WJUtils.DeviceUID = "9f3c000a12";
        // The id ending in 2 gives "a", "1090" and no interstitial; the id ending in 3 gives "b",
        // "1091" and interstitials on.
        GameData.InitAbType();
        Assert.Equal("a", GameData.GetAbType());
        Assert.Equal("1090", GameData.confVersion);
        Assert.False(GameData.IsOpenInterstitial());
        WJUtils.DeviceUID = "9f3c000a13";
        GameData.InitAbType();
        Assert.Equal("b", GameData.GetAbType());
        Assert.Equal("1091", GameData.confVersion);
        Assert.True(GameData.IsOpenInterstitial());

        // SetAbType also updates confVersion: "c" gives "1092" again.
        GameData.SetAbType("c");
        Assert.Equal("1092", GameData.confVersion);
        GameData.SetAbType("");
        Assert.Equal("a", GameData.GetAbType()); // no valid type falls back to "a"
    }
}

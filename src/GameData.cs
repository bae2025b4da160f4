/*
 * Persists the game's settings and progress in Unity PlayerPrefs through static get/set pairs,
 * each working on one fixed or per-level key. Setters usually call PlayerPrefs.Save right after
 * writing. Level results roll up into totals: SetLevelStar and SetLevelCrown add only the
 * improvement to the running star and crown sums, and ModPassedLevelCount notifies listeners after
 * saving. The A/B bucket is held in memory only and must be set through InitAbType or SetAbType
 * before GetAbType or IsOpenInterstitial reflect it.
 */
using UnityEngine;
using System;

public class GameData
{
    /// <summary>
    /// Shared prefix for most keys. Per-level keys append the level number to their base key, so
    /// level 3's stars live under "ShootMan_LevelStar3". ABTESTSIGN and FixTaskDay are used without
    /// the prefix.
    /// </summary>
    private const string KEY_PREFIX = "ShootMan_";
    private const string KEY_NO_ADS = KEY_PREFIX + "NoAds";
    private const string KEY_RESTORE_IAP = KEY_PREFIX + "RestoreIAP";
    private const string KEY_FINISHED_TUTORIAL = KEY_PREFIX + "FinishedTutorial";
    private const string KEY_GDPR_EU_USER = KEY_PREFIX + "GDPR_EUUser";
    private const string KEY_GDPR_VERIFY = KEY_PREFIX + "GDPR_Verify";
    private const string KEY_GDPR_ANALYTICS = KEY_PREFIX + "GDPR_ANALYTICS";
    private const string KEY_GDPR_ADS = KEY_PREFIX + "GDPR_ADS";
    private const string KEY_LEVELSTAR = KEY_PREFIX + "LevelStar";
    private const string KEY_TOTALSTAR = KEY_PREFIX + "TotalStar";
    private const string KEY_LEVELCROWN = KEY_PREFIX + "LevelCrown";
    private const string KEY_TOTALCROWN = KEY_PREFIX + "TotalCrown";
    public const string KEY_LEVELFAIL = KEY_PREFIX + "LevelFail";
    private const string KEY_LEVELPLAYED = KEY_PREFIX + "LevelPlayed";
    private const string KEY_LEVELFIRSTPASS = KEY_PREFIX + "LevelFirstPass";
    public const string KEY_PASSEDLEVELCOUNT = KEY_PREFIX + "PassedLevelCount";
    public const string KEY_MAXPLAYABLELEVEL = KEY_PREFIX + "MaxPlayableLevel";
    private const string KEY_ISFINISHEDHELPTUTORIAL = KEY_PREFIX + "IsFinishedHelpTutorial";
    private const string KEY_FREEHINTCOUNT = KEY_PREFIX + "FreeHintCount";

    public static Action<int> OnPassedLevelCountUpdate;	//When PassedLevel is changed

    public const string ENABLEIMPACT = KEY_PREFIX + "EnableImpact";
    public const string ABTESTSIGN = "A_BTEST1.0.9";
    private const string FixTaskDay = "FixTaskDay";

    public static void SetEnableImpact(bool enable)
    {
        PlayerPrefs.SetInt(ENABLEIMPACT, enable ? 1 : 0);
        PlayerPrefs.Save();
    }
    public static bool GetEnableImpact()
    {
        // An unset key reads as 1, so the effect is on until it is turned off.
        int ret = PlayerPrefs.GetInt(ENABLEIMPACT, 1);
        return ret == 1;
    }

    public static void SetNoAds(bool remove)
    {
        PlayerPrefs.SetInt(KEY_NO_ADS, remove ? 1 : 0);
        PlayerPrefs.Save();
    }

    public static bool GetNoAds()
    {
        return PlayerPrefs.GetInt(KEY_NO_ADS, 0) == 1;
    }

    public static void SetRestoreIAP()
    {
        // No Save call follows this write, unlike most setters here.
        PlayerPrefs.SetInt(KEY_RESTORE_IAP, 1);
    }

    public static bool GetRestoreIAP()
    {
        return PlayerPrefs.GetInt(KEY_RESTORE_IAP, 0) == 1;
    }

    public static void SetGDPR_EUUser(int type)
    {
        // Any int is stored, but GetGDPR_EUUser treats only 1 as true, so a stored 2 reads as not
        // an EU user.
        PlayerPrefs.SetInt(KEY_GDPR_EU_USER, type);
        PlayerPrefs.Save();
    }

    public static bool GetGDPR_EUUser()
    {
        return PlayerPrefs.GetInt(KEY_GDPR_EU_USER, 0) == 1;
    }

    public static void SetGDPR_Verify(bool verify)
    {
        PlayerPrefs.SetInt(KEY_GDPR_VERIFY, verify ? 1 : 0);
        PlayerPrefs.Save();
    }

    public static bool GetGDPR_Verify()
    {
        return PlayerPrefs.GetInt(KEY_GDPR_VERIFY, 0) == 1;
    }

    public static void SetGDPR_Analytics(bool allow)
    {
        PlayerPrefs.SetInt(KEY_GDPR_ANALYTICS, allow ? 1 : 0);
        PlayerPrefs.Save();
    }

    public static bool GetGDPR_Analytics()
    {
        // Unset means allowed; the same default applies to GDPR_ADS.
        return PlayerPrefs.GetInt(KEY_GDPR_ANALYTICS, 1) == 1;
    }

    public static void SetGDPR_ADS(bool allow)
    {
        PlayerPrefs.SetInt(KEY_GDPR_ADS, allow ? 1 : 0);
        PlayerPrefs.Save();
    }

    public static bool GetGDPR_ADS()
    {
        return PlayerPrefs.GetInt(KEY_GDPR_ADS, 1) == 1;
    }

    /// <summary>
    /// Acts only for EU users and returns early otherwise, so tracking and ad consent are not
    /// touched for anyone else. Tracking is stopped only when analytics is refused, while ad
    /// consent is always passed on, whether allowed or refused.
    /// </summary>
    public static void InitGDPRState()
    {
        //eu user
        if (!GetGDPR_EUUser())
            return ;

        //GDPR_Analytics
        if (!GetGDPR_Analytics())
            AppsFlyerEventHelper.StopTracking();

        //GDPR_ADS
        WJUtils.setGDPRAdsConsent(GetGDPR_ADS());
    }

    public static void SetFinishTutorial(int level)
    {
        PlayerPrefs.SetInt(KEY_FINISHED_TUTORIAL + level, 1);
        PlayerPrefs.Save();
    }

    public static bool GetIsFinishTutorial(int level)
    {
        return PlayerPrefs.GetInt(KEY_FINISHED_TUTORIAL + level, 0) == 1;
    }

    public static void ModPassedLevelCount(int count)
    {
        // Read-modify-write with a signed delta. A negative count lowers the total, and nothing
        // here keeps it from going below zero.
        int newCount = GameData.GetPassedLevelCount() + count;
        PlayerPrefs.SetInt(KEY_PASSEDLEVELCOUNT, newCount);
        PlayerPrefs.Save();

        // The value is saved before listeners run, so a handler that calls GetPassedLevelCount
        // sees the new count.
        if (null != OnPassedLevelCountUpdate)
            OnPassedLevelCountUpdate(newCount);
    }
    public static int GetPassedLevelCount()
    {
        int count = PlayerPrefs.GetInt(KEY_PASSEDLEVELCOUNT, 0);
        return count;
    }
    public static void ClearPassedLevel()
    {
        // Resets to 0 without raising OnPassedLevelCountUpdate.
        PlayerPrefs.SetInt(KEY_PASSEDLEVELCOUNT, 0);
        PlayerPrefs.Save();
    }
    public static void SetLevelStar(int level, int star)
    {
        int oldStar = GetLevelStar(level);
        // The first time a level earns stars, the play count at that moment is stored as its
        // first-pass value.
        if (0 == oldStar && 0 < star)
        {
            PlayerPrefs.SetInt(KEY_LEVELFIRSTPASS + level, GetLevelPlayedCount(level));
        }
        // Only an improvement is stored, and only the difference reaches the total. Example: old
        // 1, new 3 stores 3 and adds 2 to TotalStar. A later 2 changes nothing.
        if (star > oldStar)
        {
            PlayerPrefs.SetInt(KEY_LEVELSTAR + level, star);
            GameData.AddTotalStar(star - oldStar);
        }

        PlayerPrefs.Save();
    }
    public static int GetLevelStar(int level)
    {
        int star = PlayerPrefs.GetInt(KEY_LEVELSTAR + level, 0);
        return star;
    }

    public static void AddTotalStar(int star)
    {
        int totalStar = PlayerPrefs.GetInt(KEY_TOTALSTAR, 0);
        totalStar += star;
        PlayerPrefs.SetInt(KEY_TOTALSTAR, totalStar);
        PlayerPrefs.Save();
    }
    public static int GetTotalStar()
    {
        int star = PlayerPrefs.GetInt(KEY_TOTALSTAR, 0);
        return star;
    }
    public static void SetLevelCrown(int level, int crown)
    {
        int oldCrown = GetLevelCrown(level);
        // Same rule as stars: the crown count only rises, and the total gains just the increase.
        if (crown > oldCrown)
        {
            PlayerPrefs.SetInt(KEY_LEVELCROWN + level, crown);
            PlayerPrefs.Save();
            GameData.AddTotalCrown(crown - oldCrown);
        }
    }
    public static int GetLevelCrown(int level)
    {
        int crown = PlayerPrefs.GetInt(KEY_LEVELCROWN + level, 0);
        return crown;
    }
    public static void AddTotalCrown(int crown)
    {
        int totalCrown = GetTotalCrown();
        totalCrown += crown;
        PlayerPrefs.SetInt(KEY_TOTALCROWN, totalCrown);
        PlayerPrefs.Save();
    }
    public static int GetTotalCrown()
    {
        int crown = PlayerPrefs.GetInt(KEY_TOTALCROWN, 0);
        return crown;
    }

    public static void SetLevelFailCount(int level, int failCount)
    {
        PlayerPrefs.SetInt(KEY_LEVELFAIL + level, failCount);
        PlayerPrefs.Save();
    }

    public static int GetLevelFailCount(int level)
    {
        int failCount = PlayerPrefs.GetInt(KEY_LEVELFAIL + level, 0);
        return failCount;
    }
    public static void AddLevelPlayedCount(int level)
    {
        int playedCount = PlayerPrefs.GetInt(KEY_LEVELPLAYED + level, 0);
        playedCount += 1;
        PlayerPrefs.SetInt(KEY_LEVELPLAYED + level, playedCount);
        PlayerPrefs.Save();
    }
    public static int GetLevelPlayedCount(int level)
    {
        int playedCount = PlayerPrefs.GetInt(KEY_LEVELPLAYED + level, 0);
        return playedCount;
    }
    public static void SetLevelFirstPass(int level)
    {
        // A stored 0 counts as unset. If the level's play count was 0 at first pass, 0 is stored
        // and a later call can overwrite it.
        if (0 == GetLevelFirstPass(level))
        {
            PlayerPrefs.SetInt(KEY_LEVELFIRSTPASS + level, GetLevelPlayedCount(level));
            PlayerPrefs.Save();
        }
    }
    public static int GetLevelFirstPass(int level)
    {
        return PlayerPrefs.GetInt(KEY_LEVELFIRSTPASS + level, 0);
    }

    public static void SetMaxPlayableLevel(int level)
    {
        int playableLevel = PlayerPrefs.GetInt(KEY_MAXPLAYABLELEVEL, 1);
        // Only raises the value; the default when unset is 1. No Save call follows this write.
        if (level > playableLevel)
        {
            PlayerPrefs.SetInt(KEY_MAXPLAYABLELEVEL, level);
        }
    }
    public static int GetMaxPlayableLevel()
    {
        int playableLevel = PlayerPrefs.GetInt(KEY_MAXPLAYABLELEVEL, 1);
        return playableLevel;
    }

    public static void SetFinishedHelpTutorial(int level)
    {
        PlayerPrefs.SetInt(KEY_ISFINISHEDHELPTUTORIAL + level, 1);
        PlayerPrefs.Save();
    }

    public static bool GetIsFinishedHelpTutorial(int level)
    {
        return PlayerPrefs.GetInt(KEY_ISFINISHEDHELPTUTORIAL + level, 0) == 1;
    }

    public static void ModFreeHintCount(int mod)
    {
        int oldCount = GetFreeHintCount();
        // Signed delta, as in ModPassedLevelCount.
        oldCount += mod;
        PlayerPrefs.SetInt(KEY_FREEHINTCOUNT, oldCount);
        PlayerPrefs.Save();
    }

    public static int GetFreeHintCount()
    {
        int count = PlayerPrefs.GetInt(KEY_FREEHINTCOUNT, 0);
        return count;
    }

    ///AB TEST

    public static string confVersion = string.Empty;

    /// <summary>
    /// Empty until InitAbType or SetAbType runs; it is held only in memory and not persisted.
    /// </summary>
    static string abtype = string.Empty;
    public static string GetAbType()
    {
        // Before initialisation, this logs a warning and reports "a" without storing it.
        if (string.IsNullOrEmpty(abtype))
        {
            Debug.LogWarning("AB test status is invalid!");
            return "a";
        }
        return abtype;
    }

    public static void InitAbType()
    {
        // When the ABTESTSIGN key is unset or 0, the device goes to bucket "c", and FixTaskDay is
        // set to 1 once.
        if (PlayerPrefs.GetInt(ABTESTSIGN, 0) == 0)
        {
            abtype = "c";
            confVersion = "1092";
            if (PlayerPrefs.GetInt(FixTaskDay) == 0)
            {
                PlayerPrefs.SetInt(FixTaskDay, 1);
                PlayerPrefs.Save();
            }
        }
        else
        {
            // Otherwise the bucket comes from the device UID. Its last six characters are read as
            // hex, and the parity picks "a" or "b". Example: a UID ending "00001F" gives 31, which
            // is odd, so "b". A UID shorter than six characters makes Substring throw, and non-hex
            // characters make Convert.ToInt32 throw.
            string uid = WJUtils.GetDeviceUID();
            uid = uid.Substring(uid.Length - 6, 6);
            int id = Convert.ToInt32(uid, 16);
            // Six hex digits stay below 2^24, so the value is non-negative and the remainder is 0
            // or 1.
            id = id % 2;
            switch (id)
            {
                case 0:
                    abtype = "a";
                    confVersion = "1090";
                    break;
                case 1:
                default:
                    abtype = "b";
                    confVersion = "1091";
                    break;
            }
        }
    }

    public static void SetAbType(string typeString)
    {
        abtype = typeString;
        
        // An unrecognised string is still stored as abtype, but confVersion keeps its previous
        // value.
        if (abtype == "a")
        {
            confVersion = "1090";
        }
        else if (abtype == "b")
        {
            confVersion = "1091";
        }
        else if (abtype == "c")
        {
            confVersion = "1092";
        }
    }

    public static bool IsOpenInterstitial()
    {
        // True only for bucket "b". Before initialisation abtype is empty, so this returns false
        // even though GetAbType reports "a".
        return abtype == "b";
    }
    public static bool IsLessInterstitialCdVersion()
    {
        // Unlike IsOpenInterstitial, this and the checks below return fixed answers that do not
        // depend on the bucket.
        return true;
    }
    public static bool IsOpenLevelShortStartInterstitial()
    {
        return false;
    }
    public static bool IsResetInterstitialCDAfterVideo()
    {
        return false;
    }
    public static bool IsNewLevelOrderVersion()
    {
        return false;
    }
    public static bool IsOpenCrossPromoView()
    {
        return false;
    }
}

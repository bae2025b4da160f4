/*
 * Player save values, each a Data wrapping one PlayerPrefs string stored under "UserData_" plus
 * its name, with a default returned until it is first set. Numbers are stored as strings and
 * parsed on read. Owned guns and skins are '+'-joined id lists that IsOwn splits and that
 * GetNewGun and GetNewSkin append to, saving at once.
 */
using UnityEngine;

/// <summary>
/// 玩家存档：每一项存在 PlayerPrefs 中，新玩家从 1001 关开始，拥有 1001 号枪和 1001 号皮肤
/// </summary>
public class UserData
{
    public static Data MaxPassLevel = new Data("MaxPassLevel", "1001");
    //当前关卡进度 "n/m"
    public static Data NowLevelNode = new Data("NowLevelNode", "");
    public static Data BestLevel = new Data("BestLevel", "1001");
    public static Data Gold = new Data("Gold", "0");
    public static Data NowGun = new Data("NowGun", "1001");
    public static Data NowSkin = new Data("NowSkin", "1001");
    //已拥有的枪和皮肤，用 '+' 连接
    public static Data OwnGun = new Data("OwnGun", "1001");
    public static Data OwnSkin = new Data("OwnSkin", "1001");
    public static Data BuyGunTime = new Data("BuyGunTime", "0");
    public static Data BuySuperGunTime = new Data("BuySuperGunTime", "0");
    public static Data NewHelp1 = new Data("NewHelp1", "0");
    public static Data NewHelp20 = new Data("NewHelp20", "0");
    public static Data IsGetOutFitFirst = new Data("IsGetOutFitFirst", "0");

    public class Data
    {
        private string key;
        private string defaultValue;

        public Data(string _key, string _defaultValue)
        {
            key = "UserData_" + _key;
            defaultValue = _defaultValue;
        }

        public string GetValue()
        {
            return PlayerPrefs.GetString(key, defaultValue);
        }

        public int GetInt()
        {
            // int.Parse throws on anything but a number, including NowLevelNode's empty default.
            return int.Parse(GetValue());
        }

        public void SetValue(string value, bool save = false)
        {
            PlayerPrefs.SetString(key, value);
            // Without save, the change stays in memory until PlayerPrefs writes to disk, as Unity
            // does on a normal quit.
            if (save) PlayerPrefs.Save();
        }

        public void SetValue(int value, bool save = false)
        {
            SetValue(value.ToString(), save);
        }

        public void AddValue(int value, bool save = false)
        {
            // Reads, then writes, e.g. Gold "120" with AddValue(30) becomes "150".
            SetValue(GetInt() + value, save);
        }
    }

    public static bool IsGetThisGun(int key)
    {
        return IsOwn(OwnGun, key);
    }

    public static bool IsGetThisSkin(int key)
    {
        return IsOwn(OwnSkin, key);
    }

    public static void GetNewGun(int key)
    {
        if (!IsGetThisGun(key)) OwnGun.SetValue(OwnGun.GetValue() + "+" + key, true);
    }

    public static void GetNewSkin(int key)
    {
        if (!IsGetThisSkin(key)) OwnSkin.SetValue(OwnSkin.GetValue() + "+" + key, true);
    }

    private static bool IsOwn(Data data, int key)
    {
        // Matches whole ids only: "1001+1005" splits into "1001" and "1005", so 1005 counts as
        // owned but 100 does not.
        return System.Array.IndexOf(data.GetValue().Split('+'), key.ToString()) >= 0;
    }
}

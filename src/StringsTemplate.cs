/*
 * Holds a fixed table of display strings keyed by ids "@1001" to "@1113". The table is built once
 * on first use and served through three static lookups. Dic fills the shared static dictionary
 * lazily, picking a branch from the Language value read through TORVILOR.IScriptableObjectReader.
 * Lis and Tem both call Dic first, so the table exists before any search. Tem joins its arguments
 * with colons into one key and returns the exact match or null. Lis joins them into a
 * colon-terminated prefix and returns every entry whose key, plus a trailing colon, starts with
 * it; all three methods hand out the same instances stored in the table.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using System.Text;

/// <summary>
/// One entry of the string table, pairing a lookup key with its display text; the static members
/// double as the registry that owns every instance created here.
/// </summary>
public class StringsTemplate
{
    protected static Dictionary<string, StringsTemplate> msData = new Dictionary<string, StringsTemplate>();
    /// <summary>
    /// Guards the one-time fill in Dic; once true, the table is never rebuilt, so a language change
    /// after the first lookup does not change which texts are served.
    /// </summary>
    protected static bool msIsInit = false;
    /// <summary>
    /// Lookup id under which the entry is stored in msData; Tem matches it exactly and Lis matches
    /// it by colon-separated prefix.
    /// </summary>
    public string key;
    /// <summary>
    /// Display text for the entry; since callers get the stored instance itself, assigning to this
    /// field changes what every later lookup of the same key returns.
    /// </summary>
    public string text;

    /// <summary>
    /// 根据关键查询相应的模板列表
    /// </summary>
    /// <param name="keys"></param>
    /// <returns></returns>
    public static List<StringsTemplate> Lis(params object[] keys)
    {
        // Ensures the table is filled before scanning; the returned dictionary is ignored because
        // msData is read directly below.
        Dic();

        // Starts empty so that a call with no arguments leaves the prefix empty, and since every
        // string starts with the empty string, Lis() returns every entry in the table.
        var path = string.Empty;
        foreach (var key in keys)
        {
            // Each argument is turned into text and followed by a colon, including the last one,
            // so Lis("@1002") builds "@1002:" and Lis("a", 5) builds "a:5:"; a null argument makes
            // ToString throw NullReferenceException, and a null array makes the foreach throw as
            // well.
            path += key.ToString() + ":";
        }

        // A fresh list is built on every call, so the caller owns the list, though not the entries
        // inside it, which are the shared instances from msData.
        var target = new List<StringsTemplate>();
        // Scans all entries rather than using a keyed lookup, because a prefix can match many
        // keys; the cost grows with the table size, 113 entries with the data filled in Dic.
        foreach (var pair in msData)
        {
            // Appending a colon to the stored key makes the match stop at segment boundaries:
            // "@1002:" starts with "@1002:" and matches, but "@1001:" does not start with "@10:",
            // so a partial id like "@10" finds nothing. With the current keys, which contain no
            // colon, one argument yields at most one entry and two or more yield none.
            if ((pair.Key.ToString() + ":").StartsWith(path))
            {
                // Results come out in dictionary enumeration order, which Dictionary does not
                // promise to match the order in which entries were added.
                target.Add(pair.Value);
            }
        }

        // Returns an empty list, never null, when nothing matches, so callers can iterate without
        // a null check.
        return target;
    }
    
    /// <summary>
    /// 返回当前全部模板
    /// </summary>
    /// <returns></returns>
    public static Dictionary<string, StringsTemplate> Dic()
    {
        // Lazy fill: the first call to Dic, directly or through Lis or Tem, builds the table and
        // every later call skips straight to the return.
        if (!msIsInit)
        {
            // The flag is raised before the table is filled, so if reading the setting below
            // throws, the flag stays true and later calls return the table as it stands, without
            // retrying the fill.
            msIsInit = true;
            //在此设置多语言
            StringsTemplate Template;

            // Reads the Language value from the settings object and lowers its string form, so
            // "Chinese" or "CHINESE" both compare equal to "chinese" below.
            var language = TORVILOR.IScriptableObjectReader<TORVILOR.SettingReader, TORVILOR.SettingAsset>.ScriptableObject.Language.ToString().ToLower();

            // Only the exact lowered text "chinese" takes this branch; any other language value,
            // including an unrecognised one, falls through to the else branch.
            if (language == "chinese")
            {
                // A new instance is created for every entry; reusing one object would make all
                // keys point at the same entry, and each later text assignment would overwrite the
                // text seen under every earlier key.
                Template = new StringsTemplate();
                Template.key = "@1001";
                Template.text = "分享文本";
                // Dictionary.Add throws ArgumentException on a key already present, so each key
                // within a branch must be unique; a new string needs an id not yet used, such as
                // "@1114".
                msData.Add(Template.key, Template);
                
                Template = new StringsTemplate();
                Template.key = "@1002";
                // The text holds a composite-format placeholder, so it has to go through
                // string.Format before display; string.Format(text, 3) puts 3 where {0} stands.
                Template.text = "第{0}关";
                msData.Add(Template.key, Template);
                
                Template = new StringsTemplate();
                Template.key = "@1003";
                Template.text = "皮肤";
                msData.Add(Template.key, Template);
                
                Template = new StringsTemplate();
                Template.key = "@1004";
                Template.text = "武器";
                msData.Add(Template.key, Template);
                
                Template = new StringsTemplate();
                Template.key = "@1005";
                Template.text = "点击开始";
                msData.Add(Template.key, Template);
                
                Template = new StringsTemplate();
                Template.key = "@1006";
                Template.text = "手枪";
                msData.Add(Template.key, Template);
                
                Template = new StringsTemplate();
                Template.key = "@1007";
                Template.text = "冲锋枪";
                msData.Add(Template.key, Template);
                
                Template = new StringsTemplate();
                Template.key = "@1008";
                Template.text = "超级枪";
                msData.Add(Template.key, Template);
                
                Template = new StringsTemplate();
                Template.key = "@1009";
                Template.text = "威力";
                msData.Add(Template.key, Template);
                
                Template = new StringsTemplate();
                Template.key = "@1010";
                Template.text = "弹夹";
                msData.Add(Template.key, Template);
                
                Template = new StringsTemplate();
                Template.key = "@1011";
                Template.text = "重玩";
                msData.Add(Template.key, Template);
                
                Template = new StringsTemplate();
                Template.key = "@1012";
                Template.text = "下一关";
                msData.Add(Template.key, Template);
                
                Template = new StringsTemplate();
                Template.key = "@1013";
                Template.text = "跳过本关";
                msData.Add(Template.key, Template);
                
                Template = new StringsTemplate();
                Template.key = "@1014";
                Template.text = "获得新奖励";
                msData.Add(Template.key, Template);
                
                Template = new StringsTemplate();
                Template.key = "@1015";
                Template.text = "头奖";
                msData.Add(Template.key, Template);
                
                Template = new StringsTemplate();
                Template.key = "@1016";
                Template.text = "新皮肤";
                msData.Add(Template.key, Template);
                
                Template = new StringsTemplate();
                Template.key = "@1017";
                Template.text = "获得";
                msData.Add(Template.key, Template);
                
                Template = new StringsTemplate();
                Template.key = "@1018";
                Template.text = "卖完了";
                msData.Add(Template.key, Template);
                
                Template = new StringsTemplate();
                Template.key = "@1019";
                Template.text = "免费";
                msData.Add(Template.key, Template);
                
                Template = new StringsTemplate();
                Template.key = "@1020";
                Template.text = "音乐";
                msData.Add(Template.key, Template);
                
                Template = new StringsTemplate();
                Template.key = "@1021";
                Template.text = "音效";
                msData.Add(Template.key, Template);
                
                Template = new StringsTemplate();
                Template.key = "@1022";
                Template.text = "震动";
                msData.Add(Template.key, Template);
                
                Template = new StringsTemplate();
                Template.key = "@1023";
                Template.text = "不了，谢谢";
                msData.Add(Template.key, Template);
                
                Template = new StringsTemplate();
                Template.key = "@1024";
                Template.text = "商店";
                msData.Add(Template.key, Template);
                
                Template = new StringsTemplate();
                Template.key = "@1025";
                Template.text = "离开商店";
                msData.Add(Template.key, Template);
                
                Template = new StringsTemplate();
                Template.key = "@1026";
                Template.text = "暂停";
                msData.Add(Template.key, Template);
                
                Template = new StringsTemplate();
                Template.key = "@1027";
                Template.text = "继续";
                msData.Add(Template.key, Template);
                
                Template = new StringsTemplate();
                Template.key = "@1028";
                Template.text = "主页";
                msData.Add(Template.key, Template);
                
                Template = new StringsTemplate();
                Template.key = "@1029";
                Template.text = "设置";
                msData.Add(Template.key, Template);
                
                Template = new StringsTemplate();
                Template.key = "@1030";
                Template.text = "新皮肤进度";
                msData.Add(Template.key, Template);
                
                Template = new StringsTemplate();
                Template.key = "@1031";
                Template.text = "金币不足";
                msData.Add(Template.key, Template);
                
                Template = new StringsTemplate();
                Template.key = "@1032";
                Template.text = "加载…";
                msData.Add(Template.key, Template);
                
                Template = new StringsTemplate();
                Template.key = "@1033";
                Template.text = "保护人质失败…";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1034";
                Template.text = "救命！";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1035";
                Template.text = "致命一击！";
                msData.Add(Template.key, Template);
                
                Template = new StringsTemplate();
                Template.key = "@1036";
                Template.text = "砰！";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1037";
                Template.text = "检查点";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1038";
                Template.text = "没有子弹";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1039";
                Template.text = "默认皮肤";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1040";
                Template.text = "西部神枪";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1041";
                Template.text = "特工王牌";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1042";
                Template.text = "铁血丛林";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1043";
                Template.text = "绝地特警";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1044";
                Template.text = "致命死神";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1045";
                Template.text = "暗夜幽灵";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1046";
                Template.text = "K-5";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1047";
                Template.text = "海鸥";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1048";
                Template.text = "烈火";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1049";
                Template.text = "飞镖";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1050";
                Template.text = "金牛座";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1051";
                Template.text = "牛仔";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1052";
                Template.text = "观察者";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1053";
                Template.text = "沙漠之鹰";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1054";
                Template.text = "蓝魔";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1055";
                Template.text = "盒子炮";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1056";
                Template.text = "卡特尔";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1057";
                Template.text = "蝰蛇";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1058";
                Template.text = "斯登";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1059";
                Template.text = "MP500";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1060";
                Template.text = "史特林";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1061";
                Template.text = "斯巴达";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1062";
                Template.text = "斯派罗";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1063";
                Template.text = "打字机";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1064";
                Template.text = "青眼龙";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1065";
                Template.text = "终结者";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1066";
                Template.text = "未来战士";
                msData.Add(Template.key, Template);


                Template = new StringsTemplate();
                Template.key = "@1067";
                Template.text = "红色角马";
                msData.Add(Template.key, Template);


                Template = new StringsTemplate();
                Template.key = "@1068";
                Template.text = "异星死光";
                msData.Add(Template.key, Template);


                Template = new StringsTemplate();
                Template.key = "@1069";
                Template.text = "雪影";
                msData.Add(Template.key, Template);


                Template = new StringsTemplate();
                Template.key = "@1070";
                Template.text = "龙骑士";
                msData.Add(Template.key, Template);


                Template = new StringsTemplate();
                Template.key = "@1071";
                Template.text = "广告还未准备就绪,请稍后重试";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1072";
                Template.text = "网络似乎出问题了，请重连后再试";
                msData.Add(Template.key, Template);
                
                Template = new StringsTemplate();
                Template.key = "@1073";
                Template.text = "点击屏幕开枪射击";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1074";
                // The text embeds Unity rich-text color tags around its middle part; a UI Text or
                // similar component shows that part in the given color only when rich text is
                // enabled, otherwise the tags appear literally.
                Template.text = "射击<color=#ff5590>连接点</color>击落重物";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1075";
                Template.text = "完成";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1076";
                Template.text = "敬请期待新关卡";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1077";
                Template.text = "还未获得此类枪械";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1078";
                Template.text = "丛林野狼";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1079";
                Template.text = "战疫先锋";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1080";
                Template.text = "嘻哈达人";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1081";
                Template.text = "水管大叔";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1082";
                Template.text = "假面斗士";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1083";
                Template.text = "调查兵团";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1084";
                Template.text = "怪盗绅士";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1085";
                Template.text = "未来特工";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1086";
                Template.text = "恶魔五月哭";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1087";
                Template.text = "海盗船长";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1088";
                Template.text = "柯尔特";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1089";
                Template.text = "沉默之音";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1090";
                Template.text = "甘波勒";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1091";
                Template.text = "杰刚";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1092";
                Template.text = "吉姆";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1093";
                Template.text = "短管霰弹枪";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1094";
                Template.text = "鎏金时代";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1095";
                Template.text = "发令枪";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1096";
                Template.text = "马可夫";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1097";
                Template.text = "鲁格";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1098";
                Template.text = "吞火者";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1099";
                Template.text = "德尔塔";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1100";
                Template.text = "雷神之锤";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1101";
                Template.text = "阿卡47";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1102";
                Template.text = "阿尔法00";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1103";
                Template.text = "蝮蛇";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1104";
                Template.text = "波波沙";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1105";
                Template.text = "种子弹枪";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1106";
                Template.text = "微型冲锋";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1107";
                Template.text = "改良型MP";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1108";
                Template.text = "神谕";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1109";
                Template.text = "天启";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1110";
                Template.text = "黄金眼";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1111";
                Template.text = "终焉";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1112";
                Template.text = "大吞噬者";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                // Last id of this branch; the keys run in sequence from "@1001" to "@1113", which
                // is why the table ends up with 113 entries.
                Template.key = "@1113";
                Template.text = "展示中";
                msData.Add(Template.key, Template);
            }
            else
            {
                // Fallback for every language value other than "chinese"; it registers the same
                // keys, in the same order, with the same texts as the branch above, so lookups
                // return identical strings whichever branch runs.
                Template = new StringsTemplate();
                Template.key = "@1001";
                Template.text = "分享文本";
                msData.Add(Template.key, Template);
                
                Template = new StringsTemplate();
                Template.key = "@1002";
                // Same placeholder text as "@1002" in the chinese branch, so the string.Format
                // step applies here too.
                Template.text = "第{0}关";
                msData.Add(Template.key, Template);
                
                Template = new StringsTemplate();
                Template.key = "@1003";
                Template.text = "皮肤";
                msData.Add(Template.key, Template);
                
                Template = new StringsTemplate();
                Template.key = "@1004";
                Template.text = "武器";
                msData.Add(Template.key, Template);
                
                Template = new StringsTemplate();
                Template.key = "@1005";
                Template.text = "点击开始";
                msData.Add(Template.key, Template);
                
                Template = new StringsTemplate();
                Template.key = "@1006";
                Template.text = "手枪";
                msData.Add(Template.key, Template);
                
                Template = new StringsTemplate();
                Template.key = "@1007";
                Template.text = "冲锋枪";
                msData.Add(Template.key, Template);
                
                Template = new StringsTemplate();
                Template.key = "@1008";
                Template.text = "超级枪";
                msData.Add(Template.key, Template);
                
                Template = new StringsTemplate();
                Template.key = "@1009";
                Template.text = "威力";
                msData.Add(Template.key, Template);
                
                Template = new StringsTemplate();
                Template.key = "@1010";
                Template.text = "弹夹";
                msData.Add(Template.key, Template);
                
                Template = new StringsTemplate();
                Template.key = "@1011";
                Template.text = "重玩";
                msData.Add(Template.key, Template);
                
                Template = new StringsTemplate();
                Template.key = "@1012";
                Template.text = "下一关";
                msData.Add(Template.key, Template);
                
                Template = new StringsTemplate();
                Template.key = "@1013";
                Template.text = "跳过本关";
                msData.Add(Template.key, Template);
                
                Template = new StringsTemplate();
                Template.key = "@1014";
                Template.text = "获得新奖励";
                msData.Add(Template.key, Template);
                
                Template = new StringsTemplate();
                Template.key = "@1015";
                Template.text = "头奖";
                msData.Add(Template.key, Template);
                
                Template = new StringsTemplate();
                Template.key = "@1016";
                Template.text = "新皮肤";
                msData.Add(Template.key, Template);
                
                Template = new StringsTemplate();
                Template.key = "@1017";
                Template.text = "获得";
                msData.Add(Template.key, Template);
                
                Template = new StringsTemplate();
                Template.key = "@1018";
                Template.text = "卖完了";
                msData.Add(Template.key, Template);
                
                Template = new StringsTemplate();
                Template.key = "@1019";
                Template.text = "免费";
                msData.Add(Template.key, Template);
                
                Template = new StringsTemplate();
                Template.key = "@1020";
                Template.text = "音乐";
                msData.Add(Template.key, Template);
                
                Template = new StringsTemplate();
                Template.key = "@1021";
                Template.text = "音效";
                msData.Add(Template.key, Template);
                
                Template = new StringsTemplate();
                Template.key = "@1022";
                Template.text = "震动";
                msData.Add(Template.key, Template);
                
                Template = new StringsTemplate();
                Template.key = "@1023";
                Template.text = "不了，谢谢";
                msData.Add(Template.key, Template);
                
                Template = new StringsTemplate();
                Template.key = "@1024";
                Template.text = "商店";
                msData.Add(Template.key, Template);
                
                Template = new StringsTemplate();
                Template.key = "@1025";
                Template.text = "离开商店";
                msData.Add(Template.key, Template);
                
                Template = new StringsTemplate();
                Template.key = "@1026";
                Template.text = "暂停";
                msData.Add(Template.key, Template);
                
                Template = new StringsTemplate();
                Template.key = "@1027";
                Template.text = "继续";
                msData.Add(Template.key, Template);
                
                Template = new StringsTemplate();
                Template.key = "@1028";
                Template.text = "主页";
                msData.Add(Template.key, Template);
                
                Template = new StringsTemplate();
                Template.key = "@1029";
                Template.text = "设置";
                msData.Add(Template.key, Template);
                
                Template = new StringsTemplate();
                Template.key = "@1030";
                Template.text = "新皮肤进度";
                msData.Add(Template.key, Template);
                
                Template = new StringsTemplate();
                Template.key = "@1031";
                Template.text = "金币不足";
                msData.Add(Template.key, Template);
                
                Template = new StringsTemplate();
                Template.key = "@1032";
                Template.text = "加载…";
                msData.Add(Template.key, Template);
                
                Template = new StringsTemplate();
                Template.key = "@1033";
                Template.text = "保护人质失败…";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1034";
                Template.text = "救命！";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1035";
                Template.text = "致命一击！";
                msData.Add(Template.key, Template);
                
                Template = new StringsTemplate();
                Template.key = "@1036";
                Template.text = "砰！";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1037";
                Template.text = "检查点";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1038";
                Template.text = "没有子弹";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1039";
                Template.text = "默认皮肤";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1040";
                Template.text = "西部神枪";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1041";
                Template.text = "特工王牌";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1042";
                Template.text = "铁血丛林";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1043";
                Template.text = "绝地特警";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1044";
                Template.text = "致命死神";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1045";
                Template.text = "暗夜幽灵";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1046";
                Template.text = "K-5";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1047";
                Template.text = "海鸥";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1048";
                Template.text = "烈火";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1049";
                Template.text = "飞镖";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1050";
                Template.text = "金牛座";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1051";
                Template.text = "牛仔";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1052";
                Template.text = "观察者";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1053";
                Template.text = "沙漠之鹰";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1054";
                Template.text = "蓝魔";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1055";
                Template.text = "盒子炮";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1056";
                Template.text = "卡特尔";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1057";
                Template.text = "蝰蛇";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1058";
                Template.text = "斯登";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1059";
                Template.text = "MP500";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1060";
                Template.text = "史特林";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1061";
                Template.text = "斯巴达";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1062";
                Template.text = "斯派罗";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1063";
                Template.text = "打字机";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1064";
                Template.text = "青眼龙";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1065";
                Template.text = "终结者";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1066";
                Template.text = "未来战士";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1067";
                Template.text = "红色角马";
                msData.Add(Template.key, Template);


                Template = new StringsTemplate();
                Template.key = "@1068";
                Template.text = "异星死光";
                msData.Add(Template.key, Template);


                Template = new StringsTemplate();
                Template.key = "@1069";
                Template.text = "雪影";
                msData.Add(Template.key, Template);


                Template = new StringsTemplate();
                Template.key = "@1070";
                Template.text = "龙骑士";
                msData.Add(Template.key, Template);


                Template = new StringsTemplate();
                Template.key = "@1071";
                Template.text = "广告还未准备就绪,请稍后重试";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1072";
                Template.text = "网络似乎出问题了，请重连后再试";
                msData.Add(Template.key, Template);
                
                Template = new StringsTemplate();
                Template.key = "@1073";
                Template.text = "点击屏幕开枪射击";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1074";
                // Same rich-text color markup as "@1074" above, with the same dependence on rich
                // text being enabled in the displaying component.
                Template.text = "射击<color=#ff5590>连接点</color>击落重物";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1075";
                Template.text = "完成";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1076";
                Template.text = "敬请期待新关卡";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1077";
                Template.text = "还未获得此类枪械";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1078";
                Template.text = "丛林野狼";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1079";
                Template.text = "战疫先锋";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1080";
                Template.text = "嘻哈达人";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1081";
                Template.text = "水管大叔";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1082";
                Template.text = "假面斗士";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1083";
                Template.text = "调查兵团";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1084";
                Template.text = "怪盗绅士";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1085";
                Template.text = "未来特工";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1086";
                Template.text = "恶魔五月哭";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1087";
                Template.text = "海盗船长";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1088";
                Template.text = "柯尔特";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1089";
                Template.text = "沉默之音";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1090";
                Template.text = "甘波勒";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1091";
                Template.text = "杰刚";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1092";
                Template.text = "吉姆";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1093";
                Template.text = "短管霰弹枪";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1094";
                Template.text = "鎏金时代";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1095";
                Template.text = "发令枪";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1096";
                Template.text = "马可夫";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1097";
                Template.text = "鲁格";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1098";
                Template.text = "吞火者";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1099";
                Template.text = "德尔塔";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1100";
                Template.text = "雷神之锤";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1101";
                Template.text = "阿卡47";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1102";
                Template.text = "阿尔法00";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1103";
                Template.text = "蝮蛇";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1104";
                Template.text = "波波沙";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1105";
                Template.text = "种子弹枪";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1106";
                Template.text = "微型冲锋";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1107";
                Template.text = "改良型MP";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1108";
                Template.text = "神谕";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1109";
                Template.text = "天启";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1110";
                Template.text = "黄金眼";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1111";
                Template.text = "终焉";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                Template.key = "@1112";
                Template.text = "大吞噬者";
                msData.Add(Template.key, Template);

                Template = new StringsTemplate();
                // Closes the fallback list at the same last id as the chinese branch, so Tem and
                // Lis find the same set of keys in either language.
                Template.key = "@1113";
                Template.text = "展示中";
                msData.Add(Template.key, Template);
            }
        }

        // Returns the live static dictionary itself rather than a copy, so entries a caller adds
        // or removes here are seen by Lis and Tem afterwards.
        return msData;
    }

    /// <summary>
    /// 根据键值搜索模板
    /// </summary>
    /// <param name="keys"></param>
    /// <returns></returns>
    public static StringsTemplate Tem(params object[] keys)
    {
        // Fills the table on first use, so Tem works even when called before anything else has
        // touched this class.
        Dic();

        // The first argument seeds the key; an empty argument array makes keys[0] throw
        // IndexOutOfRangeException, and a null first argument makes ToString throw
        // NullReferenceException.
        var text = new StringBuilder(keys[0].ToString());
        if (keys.Length > 1)
        {
            // Joins the remaining arguments with colons between pieces and no trailing colon,
            // unlike Lis: Tem("@1002") looks up "@1002" and Tem("a", 2) looks up "a:2". Numbers
            // are converted with ToString, so Tem(1002) looks up "1002", which lacks the "@" every
            // stored id carries and finds nothing.
            for (var i = 1; i < keys.Length; i++)
            {
                text.Append(":").Append(keys[i].ToString());
            }
        }

        //搜索关键
        StringsTemplate temp;
        // Exact lookup with the dictionary's default ordinal, case-sensitive comparer; there is no
        // prefix or partial matching here, that is what Lis provides.
        if (msData.TryGetValue(text.ToString(), out temp))
        {
            // Hands back the shared stored instance, so a change to its text is visible to every
            // other caller of Tem, Lis or Dic.
            return temp;
        }

        // A missing key yields null instead of throwing, so a caller must check the result before
        // reading its text field.
        return null;
    }
}

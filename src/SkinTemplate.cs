/*
 * Skin table built on first use: the first Dic or Tem call fills msData with seventeen skins, keys
 * "1001" to "1017" with their display names, and sets msIsInit so later calls reuse it. Tem joins
 * its arguments with colons into one key and returns the match or null.
 */
using System;
using System.Collections.Generic;

public class SkinTemplate
{
	/// <summary>
	/// key主键表
	/// </summary>
	public static Dictionary<string, SkinTemplate> Dic()
	{
		if (!msIsInit)
		{
			msIsInit = true;

			SkinTemplate d;

			d = new SkinTemplate();
			d.key = "1001";
			d.skinname = "默认皮肤";
			msData.Add(d.key, d);

			d = new SkinTemplate();
			d.key = "1002";
			d.skinname = "西部神枪";
			msData.Add(d.key, d);

			d = new SkinTemplate();
			d.key = "1003";
			d.skinname = "特工王牌";
			msData.Add(d.key, d);

			d = new SkinTemplate();
			d.key = "1004";
			d.skinname = "铁血丛林";
			msData.Add(d.key, d);

			d = new SkinTemplate();
			d.key = "1005";
			d.skinname = "绝地特警";
			msData.Add(d.key, d);

			d = new SkinTemplate();
			d.key = "1006";
			d.skinname = "致命死神";
			msData.Add(d.key, d);

			d = new SkinTemplate();
			d.key = "1007";
			d.skinname = "暗夜幽灵";
			msData.Add(d.key, d);

			d = new SkinTemplate();
			d.key = "1008";
			d.skinname = "嘻哈达人";
			msData.Add(d.key, d);

			d = new SkinTemplate();
			d.key = "1009";
			d.skinname = "水管大叔";
			msData.Add(d.key, d);

			d = new SkinTemplate();
			d.key = "1010";
			d.skinname = "假面斗士";
			msData.Add(d.key, d);

			d = new SkinTemplate();
			d.key = "1011";
			d.skinname = "调查兵团";
			msData.Add(d.key, d);

			d = new SkinTemplate();
			d.key = "1012";
			d.skinname = "怪盗绅士";
			msData.Add(d.key, d);

			d = new SkinTemplate();
			d.key = "1013";
			d.skinname = "未来特工";
			msData.Add(d.key, d);

			d = new SkinTemplate();
			d.key = "1014";
			d.skinname = "恶魔五月哭";
			msData.Add(d.key, d);

			d = new SkinTemplate();
			d.key = "1015";
			d.skinname = "海盗船长";
			msData.Add(d.key, d);

			d = new SkinTemplate();
			d.key = "1016";
			d.skinname = "柯尔特";
			msData.Add(d.key, d);

			d = new SkinTemplate();
			d.key = "1017";
			d.skinname = "沉默之音";
			msData.Add(d.key, d);
		}
		return msData;
	}
	/// <summary>
	/// 根据key获取
	/// </summary>
	public static SkinTemplate Tem(params object[] keys)
	{
		// Makes sure the table is filled before msData is read directly below.
		Dic();

		// Tem(1003) builds "1003" and finds the third skin; Tem(1, 2) builds "1:2", which no entry
		// has, so it returns null. With no arguments keys[0] throws, and a null argument throws on
		// ToString.
		System.Text.StringBuilder key = new System.Text.StringBuilder(keys[0].ToString());
		if (keys.Length > 1)
			for (int i = 1; i < keys.Length; i++)
				key.Append(":").Append(keys[i].ToString());

		SkinTemplate ele;
		if (msData.TryGetValue(key.ToString(),out ele))
			return ele;
		return null;
	}

	/// <summary>
	/// Dic returns this very dictionary, so callers that change it change what Tem finds.
	/// </summary>
	protected static Dictionary<string, SkinTemplate> msData = new Dictionary<string, SkinTemplate>();
	protected static bool msIsInit = false;

    public String key;	    	//KEY
    public String skinname;	    	//皮肤名称
}

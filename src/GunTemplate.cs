/*
 * Holds a fixed, in-code table of gun stats under the string keys "1001" through "1050", built on
 * first access and shared by every caller through static state. Each public accessor calls Dic()
 * first, and Dic() fills msData only while msIsInit is false, so callers need no separate setup
 * step. Tem joins its arguments with colons into one exact key and returns the matching row, or
 * null on a miss. Lis appends a colon after each argument and returns every row whose key, with a
 * trailing colon, starts with that prefix. Reset clears the flag and the dictionary and rebuilds
 * the same fifty rows.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Each instance is one row of the table. Its fields are public and mutable, and lookups hand out
/// the stored instance itself, so a change made through a returned reference is seen by every later
/// lookup until Reset replaces the rows.
/// </summary>
public class GunTemplate
{
	/// <summary>
	/// 根据key获取集合（支持部分匹配）
	/// </summary>
	public static List<GunTemplate> Lis(params object[] keys)
	{
		// Called only for its side effect of filling msData on first use; the returned dictionary
		// is ignored here.
		Dic();

		// A colon goes after every argument, so Lis("1001") builds "1001:". With no arguments the
		// key stays empty, and since every string starts with the empty string, every row is
		// returned. A null argument throws NullReferenceException at ToString.
		string key = string.Empty;
		foreach (var item in keys)
			key += item.ToString() + ":";

		List<GunTemplate> list = new List<GunTemplate>();
		// Matching happens on whole colon-separated segments, not on raw characters. For example,
		// "1001:".StartsWith("100:") is false, so Lis("100") finds nothing. Because every stored
		// key is a single four-digit segment, only an exact id matches. Results come in the
		// dictionary's enumeration order.
		foreach (var item in msData)
			if ((item.Key.ToString() + ":").StartsWith(key))
				list.Add(item.Value);
		// A new list is built on every call. It is empty, never null, when nothing matches.
		return list;
	}
	/// <summary>
	/// key主键表
	/// </summary>
	public static Dictionary<string, GunTemplate> Dic()
	{
		// This guard makes the long fill below run once per table. Later calls return the same
		// dictionary until Reset clears the flag.
		if (!msIsInit)
		{
			// The flag is set before any row is added. If an Add below throws, the table stays
			// partly filled, and later calls return that partial table without retrying.
			msIsInit = true;

			// A single variable is reused for every row. Each row is a fresh object from its own
			// new, so no two keys share an instance.
			GunTemplate d;

			// Rows with guntype 1 (1001–1010 and 1026–1035) all set eachum to 1. In each of these
			// rows, shell, cartridge and sound carry the same value, either 1 or 2.
			d = new GunTemplate();
			d.key = "1001";
			d.gunname = "K-5";
			d.guntype = 1;
			d.damage = 5;
			d.eachum = 1;
			d.magazine = 6;
			d.shoptype = 1;
			d.cost = 1000;
			d.rangeCost = 250;
			d.mulrate = 1.1f;
			d.effect = false;
			d.shell = 2;
			d.cartridge = 2;
			d.sound = 2;
			// Dictionary.Add, unlike the indexer, throws ArgumentException on a repeated key, so
			// every d.key in this block must be distinct.
			msData.Add(d.key, d);

			d = new GunTemplate();
			d.key = "1002";
			d.gunname = "海鸥";
			d.guntype = 1;
			d.damage = 6;
			d.eachum = 1;
			d.magazine = 7;
			d.shoptype = 1;
			d.cost = 1000;
			d.rangeCost = 750;
			d.mulrate = 1.1f;
			d.effect = false;
			d.shell = 1;
			d.cartridge = 1;
			d.sound = 1;
			msData.Add(d.key, d);

			// This row, like every row with shoptype 2, has cost 0. Rows with shoptype 1 carry a
			// cost of at least 1000.
			d = new GunTemplate();
			d.key = "1003";
			d.gunname = "烈火";
			d.guntype = 1;
			d.damage = 7;
			d.eachum = 1;
			d.magazine = 7;
			d.shoptype = 2;
			d.cost = 0;
			d.rangeCost = 500;
			d.mulrate = 1.1f;
			d.effect = false;
			d.shell = 1;
			d.cartridge = 1;
			d.sound = 1;
			msData.Add(d.key, d);

			d = new GunTemplate();
			d.key = "1004";
			d.gunname = "飞镖";
			d.guntype = 1;
			d.damage = 8;
			d.eachum = 1;
			d.magazine = 5;
			d.shoptype = 2;
			d.cost = 0;
			d.rangeCost = 1500;
			d.mulrate = 1.3f;
			d.effect = false;
			d.shell = 2;
			d.cartridge = 2;
			d.sound = 2;
			msData.Add(d.key, d);

			d = new GunTemplate();
			d.key = "1005";
			d.gunname = "金牛座";
			d.guntype = 1;
			d.damage = 7;
			d.eachum = 1;
			d.magazine = 6;
			d.shoptype = 2;
			d.cost = 0;
			d.rangeCost = 1000;
			d.mulrate = 1.1f;
			d.effect = false;
			d.shell = 1;
			d.cartridge = 1;
			d.sound = 1;
			msData.Add(d.key, d);

			d = new GunTemplate();
			d.key = "1006";
			d.gunname = "牛仔";
			d.guntype = 1;
			d.damage = 5;
			d.eachum = 1;
			d.magazine = 6;
			d.shoptype = 1;
			d.cost = 1000;
			d.rangeCost = 3000;
			d.mulrate = 1.1f;
			d.effect = false;
			d.shell = 2;
			d.cartridge = 2;
			d.sound = 2;
			msData.Add(d.key, d);

			d = new GunTemplate();
			d.key = "1007";
			d.gunname = "观察者";
			d.guntype = 1;
			d.damage = 6;
			d.eachum = 1;
			d.magazine = 6;
			d.shoptype = 1;
			d.cost = 1000;
			d.rangeCost = 2000;
			d.mulrate = 1.1f;
			d.effect = false;
			d.shell = 1;
			d.cartridge = 1;
			d.sound = 1;
			msData.Add(d.key, d);

			d = new GunTemplate();
			d.key = "1008";
			d.gunname = "沙漠之鹰";
			d.guntype = 1;
			d.damage = 6;
			d.eachum = 1;
			d.magazine = 8;
			d.shoptype = 1;
			d.cost = 1000;
			d.rangeCost = 6000;
			d.mulrate = 1.5f;
			d.effect = false;
			d.shell = 1;
			d.cartridge = 1;
			d.sound = 1;
			msData.Add(d.key, d);

			d = new GunTemplate();
			d.key = "1009";
			d.gunname = "蓝魔";
			d.guntype = 1;
			d.damage = 5;
			d.eachum = 1;
			d.magazine = 8;
			d.shoptype = 2;
			d.cost = 0;
			d.rangeCost = 4000;
			d.mulrate = 1.1f;
			d.effect = false;
			d.shell = 1;
			d.cartridge = 1;
			d.sound = 1;
			msData.Add(d.key, d);

			d = new GunTemplate();
			d.key = "1010";
			d.gunname = "盒子炮";
			d.guntype = 1;
			d.damage = 6;
			d.eachum = 1;
			d.magazine = 6;
			d.shoptype = 1;
			d.cost = 1000;
			d.rangeCost = 9000;
			d.mulrate = 1.1f;
			d.effect = false;
			d.shell = 1;
			d.cartridge = 1;
			d.sound = 1;
			msData.Add(d.key, d);

			// Rows with guntype 2 (1011–1020 and 1036–1045) set eachum between 3 and 5. All of
			// them use sound 3 and set both shell and cartridge to 1.
			d = new GunTemplate();
			d.key = "1011";
			d.gunname = "卡特尔";
			d.guntype = 2;
			d.damage = 3;
			d.eachum = 3;
			d.magazine = 6;
			d.shoptype = 2;
			d.cost = 0;
			d.rangeCost = 6000;
			// The integer literal converts implicitly to the float field, so it stores 1.0.
			d.mulrate = 1;
			d.effect = false;
			d.shell = 1;
			d.cartridge = 1;
			d.sound = 3;
			msData.Add(d.key, d);

			d = new GunTemplate();
			d.key = "1012";
			d.gunname = "蝰蛇";
			d.guntype = 2;
			d.damage = 3;
			d.eachum = 3;
			d.magazine = 7;
			d.shoptype = 2;
			d.cost = 0;
			d.rangeCost = 14000;
			d.mulrate = 1;
			d.effect = false;
			d.shell = 1;
			d.cartridge = 1;
			d.sound = 3;
			msData.Add(d.key, d);

			d = new GunTemplate();
			d.key = "1013";
			d.gunname = "斯登";
			d.guntype = 2;
			d.damage = 3;
			d.eachum = 4;
			d.magazine = 8;
			d.shoptype = 1;
			d.cost = 1000;
			d.rangeCost = 9000;
			d.mulrate = 1;
			d.effect = false;
			d.shell = 1;
			d.cartridge = 1;
			d.sound = 3;
			msData.Add(d.key, d);

			d = new GunTemplate();
			d.key = "1014";
			d.gunname = "MP500";
			d.guntype = 2;
			d.damage = 3;
			d.eachum = 3;
			d.magazine = 6;
			d.shoptype = 2;
			d.cost = 0;
			d.rangeCost = 21000;
			d.mulrate = 1;
			d.effect = false;
			d.shell = 1;
			d.cartridge = 1;
			d.sound = 3;
			msData.Add(d.key, d);

			d = new GunTemplate();
			d.key = "1015";
			d.gunname = "史特林";
			d.guntype = 2;
			d.damage = 3;
			d.eachum = 3;
			d.magazine = 6;
			d.shoptype = 1;
			d.cost = 1000;
			d.rangeCost = 14000;
			d.mulrate = 0.8f;
			d.effect = false;
			d.shell = 1;
			d.cartridge = 1;
			d.sound = 3;
			msData.Add(d.key, d);

			d = new GunTemplate();
			d.key = "1016";
			d.gunname = "斯巴达";
			d.guntype = 2;
			d.damage = 2;
			d.eachum = 5;
			d.magazine = 6;
			d.shoptype = 2;
			d.cost = 0;
			d.rangeCost = 25000;
			d.mulrate = 0.8f;
			d.effect = false;
			d.shell = 1;
			d.cartridge = 1;
			d.sound = 3;
			msData.Add(d.key, d);

			d = new GunTemplate();
			d.key = "1017";
			d.gunname = "斯派罗";
			d.guntype = 2;
			d.damage = 4;
			d.eachum = 3;
			d.magazine = 6;
			d.shoptype = 2;
			d.cost = 0;
			d.rangeCost = 17000;
			d.mulrate = 0.8f;
			d.effect = false;
			d.shell = 1;
			d.cartridge = 1;
			d.sound = 3;
			msData.Add(d.key, d);

			d = new GunTemplate();
			d.key = "1018";
			d.gunname = "打字机";
			d.guntype = 2;
			d.damage = 2;
			d.eachum = 4;
			d.magazine = 7;
			d.shoptype = 1;
			d.cost = 1000;
			d.rangeCost = 30000;
			d.mulrate = 0.7f;
			d.effect = false;
			d.shell = 1;
			d.cartridge = 1;
			d.sound = 3;
			msData.Add(d.key, d);

			d = new GunTemplate();
			d.key = "1019";
			d.gunname = "青眼龙";
			d.guntype = 2;
			d.damage = 2;
			d.eachum = 4;
			d.magazine = 8;
			d.shoptype = 2;
			d.cost = 0;
			d.rangeCost = 20000;
			d.mulrate = 1;
			d.effect = false;
			d.shell = 1;
			d.cartridge = 1;
			d.sound = 3;
			msData.Add(d.key, d);

			d = new GunTemplate();
			d.key = "1020";
			d.gunname = "终结者";
			d.guntype = 2;
			d.damage = 3;
			d.eachum = 3;
			d.magazine = 7;
			d.shoptype = 2;
			d.cost = 0;
			d.rangeCost = 36000;
			d.mulrate = 0.8f;
			d.effect = false;
			d.shell = 1;
			d.cartridge = 1;
			d.sound = 3;
			msData.Add(d.key, d);

			// Rows with guntype 3 (1021–1025 and 1046–1050) are the only ones with effect set to
			// true. They all keep cartridge 1 and sound 1, while shell is either 1 or 2.
			d = new GunTemplate();
			d.key = "1021";
			d.gunname = "未来战士";
			d.guntype = 3;
			d.damage = 6;
			d.eachum = 2;
			d.magazine = 9;
			d.shoptype = 1;
			d.cost = 3000;
			d.rangeCost = 24000;
			d.mulrate = 1;
			d.effect = true;
			d.shell = 1;
			d.cartridge = 1;
			d.sound = 1;
			msData.Add(d.key, d);

			d = new GunTemplate();
			d.key = "1022";
			d.gunname = "红色角马";
			d.guntype = 3;
			d.damage = 5;
			d.eachum = 3;
			d.magazine = 7;
			d.shoptype = 1;
			d.cost = 10000;
			d.rangeCost = 43000;
			d.mulrate = 1;
			d.effect = true;
			d.shell = 2;
			d.cartridge = 1;
			d.sound = 1;
			msData.Add(d.key, d);

			d = new GunTemplate();
			d.key = "1023";
			d.gunname = "异星死光";
			d.guntype = 3;
			d.damage = 7;
			d.eachum = 2;
			d.magazine = 8;
			d.shoptype = 1;
			d.cost = 15000;
			d.rangeCost = 29000;
			d.mulrate = 1.1f;
			d.effect = true;
			d.shell = 2;
			d.cartridge = 1;
			d.sound = 1;
			msData.Add(d.key, d);

			d = new GunTemplate();
			d.key = "1024";
			d.gunname = "神谕";
			d.guntype = 3;
			d.damage = 14;
			d.eachum = 1;
			d.magazine = 8;
			d.shoptype = 1;
			d.cost = 20000;
			d.rangeCost = 52000;
			d.mulrate = 1;
			d.effect = true;
			d.shell = 1;
			d.cartridge = 1;
			d.sound = 1;
			msData.Add(d.key, d);

			d = new GunTemplate();
			d.key = "1025";
			d.gunname = "龙骑士";
			d.guntype = 3;
			d.damage = 8;
			d.eachum = 2;
			d.magazine = 7;
			d.shoptype = 1;
			d.cost = 30000;
			d.rangeCost = 35000;
			d.mulrate = 1.1f;
			d.effect = true;
			d.shell = 1;
			d.cartridge = 1;
			d.sound = 1;
			msData.Add(d.key, d);

			d = new GunTemplate();
			d.key = "1026";
			d.gunname = "柯尔特";
			d.guntype = 1;
			d.damage = 4;
			d.eachum = 1;
			d.magazine = 7;
			d.shoptype = 2;
			d.cost = 0;
			d.rangeCost = 62000;
			d.mulrate = 1;
			d.effect = false;
			d.shell = 2;
			d.cartridge = 2;
			d.sound = 2;
			msData.Add(d.key, d);

			d = new GunTemplate();
			d.key = "1027";
			d.gunname = "沉默之音";
			d.guntype = 1;
			d.damage = 4;
			d.eachum = 1;
			d.magazine = 6;
			d.shoptype = 2;
			d.cost = 0;
			d.rangeCost = 42000;
			d.mulrate = 1;
			d.effect = false;
			d.shell = 1;
			d.cartridge = 1;
			d.sound = 1;
			msData.Add(d.key, d);

			d = new GunTemplate();
			d.key = "1028";
			d.gunname = "甘波勒";
			d.guntype = 1;
			d.damage = 3;
			d.eachum = 1;
			d.magazine = 8;
			d.shoptype = 1;
			d.cost = 1000;
			d.rangeCost = 74000;
			d.mulrate = 1;
			d.effect = false;
			d.shell = 2;
			d.cartridge = 2;
			d.sound = 2;
			msData.Add(d.key, d);

			d = new GunTemplate();
			d.key = "1029";
			d.gunname = "杰刚";
			d.guntype = 1;
			d.damage = 5;
			d.eachum = 1;
			d.magazine = 5;
			d.shoptype = 1;
			d.cost = 1000;
			d.rangeCost = 50000;
			d.mulrate = 1;
			d.effect = false;
			d.shell = 1;
			d.cartridge = 1;
			d.sound = 1;
			msData.Add(d.key, d);

			d = new GunTemplate();
			d.key = "1030";
			d.gunname = "吉姆";
			d.guntype = 1;
			d.damage = 6;
			d.eachum = 1;
			d.magazine = 5;
			d.shoptype = 1;
			d.cost = 1000;
			d.rangeCost = 89000;
			d.mulrate = 1;
			d.effect = false;
			d.shell = 1;
			d.cartridge = 1;
			d.sound = 1;
			msData.Add(d.key, d);

			// From 1031 through 1050 every row has rangeCost 0, while every row from 1001 through
			// 1030 has a positive rangeCost.
			d = new GunTemplate();
			d.key = "1031";
			d.gunname = "短管霰弹枪";
			d.guntype = 1;
			d.damage = 5;
			d.eachum = 1;
			d.magazine = 6;
			d.shoptype = 2;
			d.cost = 0;
			d.rangeCost = 0;
			d.mulrate = 1;
			d.effect = false;
			d.shell = 1;
			d.cartridge = 1;
			d.sound = 1;
			msData.Add(d.key, d);

			d = new GunTemplate();
			d.key = "1032";
			d.gunname = "鎏金时代";
			d.guntype = 1;
			d.damage = 7;
			d.eachum = 1;
			d.magazine = 5;
			d.shoptype = 1;
			d.cost = 1000;
			d.rangeCost = 0;
			d.mulrate = 1;
			d.effect = false;
			d.shell = 1;
			d.cartridge = 1;
			d.sound = 1;
			msData.Add(d.key, d);

			d = new GunTemplate();
			d.key = "1033";
			d.gunname = "发令枪";
			d.guntype = 1;
			d.damage = 6;
			d.eachum = 1;
			d.magazine = 6;
			d.shoptype = 2;
			d.cost = 0;
			d.rangeCost = 0;
			d.mulrate = 1;
			d.effect = false;
			d.shell = 2;
			d.cartridge = 2;
			d.sound = 2;
			msData.Add(d.key, d);

			d = new GunTemplate();
			d.key = "1034";
			d.gunname = "马可夫";
			d.guntype = 1;
			d.damage = 5;
			d.eachum = 1;
			d.magazine = 5;
			d.shoptype = 1;
			d.cost = 1000;
			d.rangeCost = 0;
			d.mulrate = 1;
			d.effect = false;
			d.shell = 1;
			d.cartridge = 1;
			d.sound = 1;
			msData.Add(d.key, d);

			d = new GunTemplate();
			d.key = "1035";
			d.gunname = "鲁格";
			d.guntype = 1;
			d.damage = 4;
			d.eachum = 1;
			d.magazine = 5;
			d.shoptype = 1;
			d.cost = 1000;
			d.rangeCost = 0;
			d.mulrate = 1;
			d.effect = false;
			d.shell = 1;
			d.cartridge = 1;
			d.sound = 1;
			msData.Add(d.key, d);

			d = new GunTemplate();
			d.key = "1036";
			d.gunname = "吞火者";
			d.guntype = 2;
			d.damage = 3;
			d.eachum = 3;
			d.magazine = 6;
			d.shoptype = 2;
			d.cost = 0;
			d.rangeCost = 0;
			d.mulrate = 1;
			d.effect = false;
			d.shell = 1;
			d.cartridge = 1;
			d.sound = 3;
			msData.Add(d.key, d);

			d = new GunTemplate();
			d.key = "1037";
			d.gunname = "德尔塔";
			d.guntype = 2;
			d.damage = 3;
			d.eachum = 3;
			d.magazine = 7;
			d.shoptype = 1;
			d.cost = 1000;
			d.rangeCost = 0;
			d.mulrate = 0.7f;
			d.effect = false;
			d.shell = 1;
			d.cartridge = 1;
			d.sound = 3;
			msData.Add(d.key, d);

			d = new GunTemplate();
			d.key = "1038";
			d.gunname = "雷神之锤";
			d.guntype = 2;
			d.damage = 3;
			d.eachum = 4;
			d.magazine = 5;
			d.shoptype = 2;
			d.cost = 0;
			d.rangeCost = 0;
			d.mulrate = 1;
			d.effect = false;
			d.shell = 1;
			d.cartridge = 1;
			d.sound = 3;
			msData.Add(d.key, d);

			d = new GunTemplate();
			d.key = "1039";
			d.gunname = "阿卡47";
			d.guntype = 2;
			d.damage = 3;
			d.eachum = 3;
			d.magazine = 6;
			d.shoptype = 2;
			d.cost = 0;
			d.rangeCost = 0;
			d.mulrate = 0.7f;
			d.effect = false;
			d.shell = 1;
			d.cartridge = 1;
			d.sound = 3;
			msData.Add(d.key, d);

			d = new GunTemplate();
			d.key = "1040";
			d.gunname = "阿尔法00";
			d.guntype = 2;
			d.damage = 3;
			d.eachum = 3;
			d.magazine = 6;
			d.shoptype = 1;
			d.cost = 1000;
			d.rangeCost = 0;
			d.mulrate = 1;
			d.effect = false;
			d.shell = 1;
			d.cartridge = 1;
			d.sound = 3;
			msData.Add(d.key, d);

			d = new GunTemplate();
			d.key = "1041";
			d.gunname = "蝮蛇";
			d.guntype = 2;
			d.damage = 2;
			d.eachum = 5;
			d.magazine = 6;
			d.shoptype = 1;
			d.cost = 1000;
			d.rangeCost = 0;
			d.mulrate = 0.7f;
			d.effect = false;
			d.shell = 1;
			d.cartridge = 1;
			d.sound = 3;
			msData.Add(d.key, d);

			d = new GunTemplate();
			d.key = "1042";
			d.gunname = "波波沙";
			d.guntype = 2;
			d.damage = 4;
			d.eachum = 3;
			d.magazine = 6;
			d.shoptype = 1;
			d.cost = 1000;
			d.rangeCost = 0;
			d.mulrate = 0.7f;
			d.effect = false;
			d.shell = 1;
			d.cartridge = 1;
			d.sound = 3;
			msData.Add(d.key, d);

			d = new GunTemplate();
			d.key = "1043";
			d.gunname = "种子弹枪";
			d.guntype = 2;
			d.damage = 2;
			d.eachum = 4;
			d.magazine = 7;
			d.shoptype = 1;
			d.cost = 1000;
			d.rangeCost = 0;
			d.mulrate = 1;
			d.effect = false;
			d.shell = 1;
			d.cartridge = 1;
			d.sound = 3;
			msData.Add(d.key, d);

			d = new GunTemplate();
			d.key = "1044";
			d.gunname = "微型冲锋";
			d.guntype = 2;
			d.damage = 2;
			d.eachum = 4;
			d.magazine = 8;
			d.shoptype = 2;
			d.cost = 0;
			d.rangeCost = 0;
			d.mulrate = 1;
			d.effect = false;
			d.shell = 1;
			d.cartridge = 1;
			d.sound = 3;
			msData.Add(d.key, d);

			d = new GunTemplate();
			d.key = "1045";
			d.gunname = "改良型MP";
			d.guntype = 2;
			d.damage = 3;
			d.eachum = 3;
			d.magazine = 7;
			d.shoptype = 2;
			d.cost = 0;
			d.rangeCost = 0;
			d.mulrate = 1;
			d.effect = false;
			d.shell = 1;
			d.cartridge = 1;
			d.sound = 3;
			msData.Add(d.key, d);

			d = new GunTemplate();
			d.key = "1046";
			d.gunname = "雪影";
			d.guntype = 3;
			d.damage = 6;
			d.eachum = 2;
			d.magazine = 9;
			d.shoptype = 1;
			d.cost = 40000;
			d.rangeCost = 0;
			d.mulrate = 0.9f;
			d.effect = true;
			d.shell = 1;
			d.cartridge = 1;
			d.sound = 1;
			msData.Add(d.key, d);

			d = new GunTemplate();
			d.key = "1047";
			d.gunname = "天启";
			d.guntype = 3;
			d.damage = 7;
			d.eachum = 2;
			d.magazine = 8;
			d.shoptype = 1;
			d.cost = 60000;
			d.rangeCost = 0;
			d.mulrate = 0.9f;
			d.effect = true;
			d.shell = 2;
			d.cartridge = 1;
			d.sound = 1;
			msData.Add(d.key, d);

			d = new GunTemplate();
			d.key = "1048";
			d.gunname = "黄金眼";
			d.guntype = 3;
			d.damage = 9;
			d.eachum = 2;
			d.magazine = 6;
			d.shoptype = 1;
			d.cost = 80000;
			d.rangeCost = 0;
			d.mulrate = 1;
			d.effect = true;
			d.shell = 1;
			d.cartridge = 1;
			d.sound = 1;
			msData.Add(d.key, d);

			d = new GunTemplate();
			d.key = "1049";
			d.gunname = "终焉";
			d.guntype = 3;
			d.damage = 8;
			d.eachum = 2;
			d.magazine = 7;
			d.shoptype = 1;
			d.cost = 120000;
			d.rangeCost = 0;
			d.mulrate = 1;
			d.effect = true;
			d.shell = 2;
			d.cartridge = 1;
			d.sound = 1;
			msData.Add(d.key, d);

			d = new GunTemplate();
			d.key = "1050";
			d.gunname = "大吞噬者";
			d.guntype = 3;
			d.damage = 15;
			d.eachum = 1;
			d.magazine = 7;
			d.shoptype = 1;
			d.cost = 160000;
			d.rangeCost = 0;
			d.mulrate = 0.9f;
			d.effect = true;
			d.shell = 2;
			d.cartridge = 1;
			d.sound = 1;
			msData.Add(d.key, d);


		}
		// This is the live static dictionary, not a copy. Adding or removing entries through it
		// changes what Tem and Lis see, and Reset clears it.
		return msData;
	}
	/// <summary>
	/// 根据key获取
	/// </summary>
	public static GunTemplate Tem(params object[] keys)
	{
		Dic();

		// With no arguments, keys[0] throws IndexOutOfRangeException, and a null argument throws
		// NullReferenceException. Tem(1001) builds "1001", while Tem(10, 1) builds "10:1", which
		// no stored key matches.
		System.Text.StringBuilder key = new System.Text.StringBuilder(keys[0].ToString());
		if (keys.Length > 1)
			for (int i = 1; i < keys.Length; i++)
				key.Append(":").Append(keys[i].ToString());

		GunTemplate ele;
		// The lookup uses the default string comparer, so the key must match exactly, including
		// case. A miss returns null instead of throwing.
		if (msData.TryGetValue(key.ToString(),out ele))		
			return ele;
		return null;
	}
	/// <summary>
	/// 重置
	/// </summary>
	public static void Reset()
	{
		// The flag must be cleared for Dic() to refill the table. The dictionary must be emptied
		// first, because Add would throw on the keys already present. Rows that callers still hold
		// keep their values but are no longer in the table.
		msIsInit = false;
		msData.Clear();
		Dic();
	}

	/// <summary>
	/// A single static table is shared by every accessor and every caller of this type.
	/// </summary>
	protected static Dictionary<string, GunTemplate> msData = new Dictionary<string, GunTemplate>();
	/// <summary>
	/// False until the first Dic() call. Reset sets it back to false.
	/// </summary>
	protected static bool msIsInit = false;

    public String key;	    	//KEY
    public String gunname;	    	//枪名称
    /// <summary>
    /// The rows use only the values 1, 2 and 3.
    /// </summary>
    public Int32 guntype;	    	//枪类型
    public Int32 damage;	    	//单体伤害
    /// <summary>
    /// The rows use values from 1 to 5, and the larger counts appear only with guntype 2.
    /// </summary>
    public Int32 eachum;	    	//一颗子弹多少颗子弹
    public Int32 magazine;	    	//初始弹夹
    /// <summary>
    /// The rows use only 1 or 2, and 2 always pairs with a cost of 0.
    /// </summary>
    public Int32 shoptype;	    	//商店类型
    /// <summary>
    /// The values range from 0 up to 160000. Among guntype 3 rows, cost rises steadily from 1046 to
    /// 1050.
    /// </summary>
    public Int32 cost;	    	//初始价格
    /// <summary>
    /// The values range from 0 to 89000, and the field is zero for every key from 1031 onward.
    /// </summary>
    public Int32 rangeCost;	    	//增幅价格
    /// <summary>
    /// Values in the table run from 0.7 to 1.5.
    /// </summary>
    public Single mulrate;	    	//商店中是普通商品时价格的是商品时的倍率
    /// <summary>
    /// Set to true only on guntype 3 rows.
    /// </summary>
    public Boolean effect;	    	//是否激光
    public Int32 shell;	    	//子弹壳
    public Int32 cartridge;	    	//弹壳
    public Int32 sound;	    	//音效
}

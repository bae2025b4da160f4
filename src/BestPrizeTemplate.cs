/*
 * Holds a fixed table of four prize rows, keyed by string and built once by Dic on first use. Lis
 * and Tem both call Dic first, so the table is filled before any lookup. Tem joins its keys with
 * ":" and finds one exact match, while Lis returns every row whose key starts with the joined
 * keys.
 */
using System;
using System.Collections.Generic;
public class BestPrizeTemplate
	{
		/// <summary>
		/// Shared by all callers and filled only by Dic.
		/// </summary>
		protected static Dictionary<string, BestPrizeTemplate> msData = new Dictionary<string, BestPrizeTemplate>(); 
		protected static bool msIsInit = false;

		public string key;
		public int money;
		public int bestprizemoney;
		
		public static List<BestPrizeTemplate> Lis(params object[] keys)
        {
			Dic();
			string m_keys = string.Empty;
			foreach (var item in keys)
			{
				// Each key ends with a colon, so ("1001") gives "1001:", and no keys gives an
				// empty prefix that every row matches.
				m_keys = m_keys + item.ToString() + ":";
			}
			List<BestPrizeTemplate> keyList = new List<BestPrizeTemplate>();
			foreach (var pair in msData)
			{
				// Adding ":" to the stored key makes matches stop at whole segments: "1001:"
				// matches prefix "1001:", but "10012:" does not.
				if ((pair.Key.ToString() + ":").StartsWith(m_keys))
				{
					keyList.Add(pair.Value);
				}
			}
			return keyList;
		}
		
		public static Dictionary<string, BestPrizeTemplate> Dic()
		{
			if (!msIsInit)
			{
				msIsInit = true;
				BestPrizeTemplate item = new BestPrizeTemplate();
				item.key = "1001";
				item.money = 50;
				item.bestprizemoney = 500;
				msData.Add(item.key, item);
				item = new BestPrizeTemplate();
				item.key = "1002";
				item.money = 100;
				item.bestprizemoney = 750;
				msData.Add(item.key, item);
				item = new BestPrizeTemplate();
				item.key = "1003";
				item.money = 150;
				item.bestprizemoney = 1000;
				msData.Add(item.key, item);
				item = new BestPrizeTemplate();
				item.key = "1004";
				item.money = 200;
				item.bestprizemoney = 0;
				msData.Add(item.key, item);
			}
			return msData;
		}

		public static BestPrizeTemplate Tem(params object[] keys)
		{
			Dic();
            // An empty key list throws IndexOutOfRangeException here.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(keys[0].ToString());
            if (keys.Length > 1)
            {
                for (int i = 1; i < keys.Length; i++)
                {
                    builder.Append(":").Append(keys[i].ToString());
                }
            }
			BestPrizeTemplate item;
			// A missing key returns null rather than throwing.
			if (msData.TryGetValue(builder.ToString(), out item))
			{
				return item;
			}
			return null;
		}
	}

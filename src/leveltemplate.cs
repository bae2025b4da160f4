/*
 * Builds a table of 175 level entries the first time it is needed and answers queries against it.
 * Dic fills the shared static dictionary msData once, guarded by msIsInit, and Tem and Lis both
 * call Dic first, so either one can be the first call made. Tem joins its arguments with colons
 * and looks up that exact key, returning null when it is missing. Lis joins them with a trailing
 * colon and returns every entry whose key plus a colon starts with that prefix. Reset clears the
 * flag and the dictionary and fills them again, and every caller shares the same LevelTemplate
 * instances.
 */
using System;
using System.Collections.Generic;
using System.Text;

/// <summary>
/// One row of the level table. Every field is public and writable, and the static methods return
/// the very instances stored in msData. Assigning to a field of an entry obtained from Tem or Lis
/// therefore changes what every later caller sees, until Reset rebuilds the table. An instance
/// created directly with new is not registered anywhere; only Dic adds entries to the table.
/// </summary>
public class LevelTemplate
{
    /// <summary>
    /// Dictionary key of the entry, a four-digit string from 1001 to 1175 in the table. Dic adds
    /// each entry under this value, so it must be unique or Dictionary.Add throws
    /// ArgumentException. No stored key contains a colon. As a result, Tem only finds lookups made
    /// with a single argument, and Lis only ever matches one entry or all of them.
    /// </summary>
    public string key;
    /// <summary>
    /// Chapter number, 1 to 9 in the table. Chapter 1 holds keys 1001 to 1015 (15 entries), and
    /// each later chapter holds 20 consecutive keys. Chapter n for n of 2 or more therefore starts
    /// at key 1016 + 20*(n-2); for example, chapter 6 starts at 1016 + 80 = 1096. Neither Tem nor
    /// Lis can select by this field, so callers must filter the results themselves.
    /// </summary>
    public int chapter;
    /// <summary>
    /// True on exactly two entries per chapter, 18 in all, and every entry with this flag set has
    /// shopType 0. Non-boss entries all carry bosshp 45, and so does boss entry 1043. bosshp alone
    /// therefore does not tell boss entries apart.
    /// </summary>
    public bool IsBoss;
    /// <summary>
    /// Holds one of act_1, act_2, act_3 or act_4. Chapters 1 to 4 use them in that order, and
    /// chapters 5 to 8 repeat the same order: 5 uses act_1, 6 act_2, 7 act_3 and 8 act_4. Chapter 9
    /// uses act_1 again.
    /// </summary>
    public string scenename;
    /// <summary>
    /// Set to 1 on every entry in the table, so no entry differs from another in this value.
    /// </summary>
    public int enemyhp;
    /// <summary>
    /// Filled on every entry, boss or not, and every non-boss entry carries 45. On boss entries it
    /// rises across the table, from 18 at key 1005 to 60 at key 1174.
    /// </summary>
    public int bosshp;
    /// <summary>
    /// Every entry in the table sets this field and bossgun to the same number, 1006.
    /// </summary>
    public int enemyGun;
    public int bossgun;
    /// <summary>
    /// A string kept separately from key. In chapters 1 to 4, and on chapter 5's non-boss entries,
    /// it equals the entry's own key. Elsewhere it names an earlier entry's key, so several entries
    /// share one sceneId; for example, key 1096 carries sceneId 1034.
    /// </summary>
    public string sceneId;
    /// <summary>
    /// Small integer from 0 to 3. In the table, boss entries always have 0, and the entry right
    /// after a boss has 3, except the last entry, 1175, which has 2. All other entries alternate 2
    /// and 1, and the alternation carries on across chapter boundaries. Chapter 1 opens with 2 and
    /// chapter 9 with 1, while chapters 2 to 8 open with 3.
    /// </summary>
    public int shopType;

/// <summary>
/// Returns every entry whose key, followed by a colon, starts with the arguments joined by colons
/// plus a trailing colon. Because the prefix ends on a colon, a match only happens on whole
/// colon-separated segments. For example, Lis(100) builds 100: and does not match stored 1001: even
/// though the text 1001 begins with 100. With the keys in this table, calling it with no arguments
/// returns all 175 entries, and calling it with one argument returns at most one.
/// </summary>
public static 	List<LevelTemplate> Lis(params object[] keys)
{
	// Called only for its side effect of filling msData on first use, so Lis works even if nothing
	// has called Dic yet. Its return value is not needed here because msData is read directly.
	Dic();
	// Each argument is turned into text with ToString and followed by a colon, so Lis(1001) builds
	// 1001: and Lis(1, 2) builds 1:2:. A null argument makes ToString throw NullReferenceException
	// before any matching starts. With no arguments the string stays empty.
	string key = string.Empty;
	foreach (object item in keys)
	{
		// The colon goes after every argument, including the last, so the number of colons equals
		// the number of arguments. This trailing colon is what makes the comparison stop at a
		// segment boundary.
		key += item.ToString() + ":";
	}

	// A fresh list is built on every call, so callers may add to or remove from it without
	// touching the table. The LevelTemplate objects in it are still the shared instances from
	// msData. When nothing matches, the caller gets an empty list, never null.
	List<LevelTemplate> list = new List<LevelTemplate>();

	// Results come out in the dictionary's enumeration order, which the Dictionary type does not
	// promise to be insertion order. Callers that need key or chapter order must sort the list
	// themselves.
	foreach( KeyValuePair<string, LevelTemplate> pair in msData )
	{
		// Appending a colon to the stored key mirrors the trailing colon on the prefix. An exact
		// one-segment match therefore succeeds: stored 1001 becomes 1001:, which starts with the
		// prefix 1001:. The empty prefix built from no arguments is a prefix of every string,
		// which is why Lis() matches every entry.
		if ( ( pair.Key.ToString() + ":" ).StartsWith( key ) )
		{
			// The reference stored in msData is added, not a copy, so the caller and the table
			// share the same object.
			list.Add( pair.Value );
		}
	}

	// With no arguments, the list holds all 175 entries.
	return list;
}


/// <summary>
/// The single table shared by every caller and every method here. It is created empty along with
/// the type and is filled only by Dic. Reset empties it with Clear, so the shown methods never
/// replace the dictionary object: any reference returned by Dic stays the same object, though its
/// contents can change.
/// </summary>
protected static  Dictionary<string, LevelTemplate> msData = new Dictionary<string, LevelTemplate>();
/// <summary>
/// Guards the one-time fill. It starts false, Dic sets it to true before adding entries, and only
/// Reset sets it back to false. While it is true, Dic returns msData without adding anything.
/// </summary>
protected static bool msIsInit = false;

/// <summary>
/// Fills msData with the fixed level entries on the first call and returns the shared dictionary on
/// every call. The returned object is msData itself, not a copy. Adding, removing or replacing
/// entries through it changes what Tem and Lis find afterwards.
/// </summary>
public static Dictionary<string, LevelTemplate> Dic()
{
	// Every later call skips the whole body and costs only this test, which is why Tem and Lis can
	// afford to call Dic on every lookup.
	if(!msIsInit)
	{
		// The flag is raised before the first Add. If an Add threw partway, for example on a
		// repeated key, later calls would see the flag set and return the partly filled table
		// instead of trying again. Reset clears both the flag and the table and starts over.
		msIsInit = true;
 			{
			// Chapter 1 runs from key 1001 to 1015 on act_1, with its boss entries at 1005 and
			// 1015. Its first entry starts the 2-and-1 alternation of shopType directly, unlike
			// chapters 2 to 8, which open with 3.
			LevelTemplate data = new LevelTemplate();
 					    // Keys are stored as strings, but Tem and Lis turn their arguments into
 					    // text with ToString. An int argument such as 1001 therefore finds this
 					    // entry just as the string 1001 does.
 					    data.key = "1001";
					    data.chapter = 1;
					    data.IsBoss = false;
					    data.scenename = "act_1";
					    data.enemyhp = 1;
					    // Non-boss entries carry bosshp 45 even though IsBoss is false, and every
					    // non-boss entry in the table uses this same value.
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    // Through chapter 4, sceneId simply repeats the entry's own key.
					    data.sceneId = "1001";
					    data.shopType = 2;
					    		// Entries are stored with Add rather than the indexer. A key that
					    		// appears twice in this list therefore throws ArgumentException
					    		// instead of silently replacing the earlier entry.
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1002";
					    data.chapter = 1;
					    data.IsBoss = false;
					    data.scenename = "act_1";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1002";
					    data.shopType = 1;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1003";
					    data.chapter = 1;
					    data.IsBoss = false;
					    data.scenename = "act_1";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1003";
					    data.shopType = 2;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1004";
					    data.chapter = 1;
					    data.IsBoss = false;
					    data.scenename = "act_1";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1004";
					    data.shopType = 1;
					    		msData.Add(data.key, data);

			}
						{
			// First boss entry. IsBoss is true, shopType drops to 0, and bosshp is 18, the lowest
			// boss value in the table. Its sceneId 1005 is reused later by keys 1095 and 1174, the
			// last boss entries of chapters 5 and 9.
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1005";
					    data.chapter = 1;
					    data.IsBoss = true;
					    data.scenename = "act_1";
					    data.enemyhp = 1;
					    data.bosshp = 18;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1005";
					    data.shopType = 0;
					    		msData.Add(data.key, data);

			}
						{
			// The entry after a boss gets shopType 3, and the 2-and-1 alternation resumes from the
			// next entry.
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1006";
					    data.chapter = 1;
					    data.IsBoss = false;
					    data.scenename = "act_1";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1006";
					    data.shopType = 3;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1007";
					    data.chapter = 1;
					    data.IsBoss = false;
					    data.scenename = "act_1";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1007";
					    data.shopType = 2;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1008";
					    data.chapter = 1;
					    data.IsBoss = false;
					    data.scenename = "act_1";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1008";
					    data.shopType = 1;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1009";
					    data.chapter = 1;
					    data.IsBoss = false;
					    data.scenename = "act_1";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1009";
					    data.shopType = 2;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1010";
					    data.chapter = 1;
					    data.IsBoss = false;
					    data.scenename = "act_1";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1010";
					    data.shopType = 1;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1011";
					    data.chapter = 1;
					    data.IsBoss = false;
					    data.scenename = "act_1";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1011";
					    data.shopType = 2;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1012";
					    data.chapter = 1;
					    data.IsBoss = false;
					    data.scenename = "act_1";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1012";
					    data.shopType = 1;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1013";
					    data.chapter = 1;
					    data.IsBoss = false;
					    data.scenename = "act_1";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1013";
					    data.shopType = 2;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1014";
					    data.chapter = 1;
					    data.IsBoss = false;
					    data.scenename = "act_1";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1014";
					    data.shopType = 1;
					    		msData.Add(data.key, data);

			}
						{
			// Chapter 1's closing boss, with bosshp 30. Its sceneId 1015 is reused by keys 1083
			// and 1163, the first boss entries of chapters 5 and 9.
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1015";
					    data.chapter = 1;
					    data.IsBoss = true;
					    data.scenename = "act_1";
					    data.enemyhp = 1;
					    data.bosshp = 30;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1015";
					    data.shopType = 0;
					    		msData.Add(data.key, data);

			}
						{
			// Chapter 2 runs from 1016 to 1035 on act_2 and is the first chapter with 20 entries.
			// Like chapters 3 to 8, it opens with shopType 3. Its boss entries sit in the eighth
			// and twentieth positions, keys 1023 and 1035, a layout that chapters 3 to 7 repeat.
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1016";
					    data.chapter = 2;
					    data.IsBoss = false;
					    data.scenename = "act_2";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1016";
					    data.shopType = 3;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1017";
					    data.chapter = 2;
					    data.IsBoss = false;
					    data.scenename = "act_2";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1017";
					    data.shopType = 2;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1018";
					    data.chapter = 2;
					    data.IsBoss = false;
					    data.scenename = "act_2";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1018";
					    data.shopType = 1;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1019";
					    data.chapter = 2;
					    data.IsBoss = false;
					    data.scenename = "act_2";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1019";
					    data.shopType = 2;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1020";
					    data.chapter = 2;
					    data.IsBoss = false;
					    data.scenename = "act_2";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1020";
					    data.shopType = 1;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1021";
					    data.chapter = 2;
					    data.IsBoss = false;
					    data.scenename = "act_2";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1021";
					    data.shopType = 2;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1022";
					    data.chapter = 2;
					    data.IsBoss = false;
					    data.scenename = "act_2";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1022";
					    data.shopType = 1;
					    		msData.Add(data.key, data);

			}
						{
			// Boss entry 1023, with bosshp 35. Key 1115, the last boss of chapter 6, reuses its
			// sceneId.
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1023";
					    data.chapter = 2;
					    data.IsBoss = true;
					    data.scenename = "act_2";
					    data.enemyhp = 1;
					    data.bosshp = 35;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1023";
					    data.shopType = 0;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1024";
					    data.chapter = 2;
					    data.IsBoss = false;
					    data.scenename = "act_2";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1024";
					    data.shopType = 3;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1025";
					    data.chapter = 2;
					    data.IsBoss = false;
					    data.scenename = "act_2";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1025";
					    data.shopType = 2;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1026";
					    data.chapter = 2;
					    data.IsBoss = false;
					    data.scenename = "act_2";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1026";
					    data.shopType = 1;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1027";
					    data.chapter = 2;
					    data.IsBoss = false;
					    data.scenename = "act_2";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1027";
					    data.shopType = 2;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1028";
					    data.chapter = 2;
					    data.IsBoss = false;
					    data.scenename = "act_2";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1028";
					    data.shopType = 1;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1029";
					    data.chapter = 2;
					    data.IsBoss = false;
					    data.scenename = "act_2";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1029";
					    data.shopType = 2;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1030";
					    data.chapter = 2;
					    data.IsBoss = false;
					    data.scenename = "act_2";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1030";
					    data.shopType = 1;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1031";
					    data.chapter = 2;
					    data.IsBoss = false;
					    data.scenename = "act_2";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1031";
					    data.shopType = 2;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1032";
					    data.chapter = 2;
					    data.IsBoss = false;
					    data.scenename = "act_2";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1032";
					    data.shopType = 1;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1033";
					    data.chapter = 2;
					    data.IsBoss = false;
					    data.scenename = "act_2";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1033";
					    data.shopType = 2;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1034";
					    data.chapter = 2;
					    data.IsBoss = false;
					    data.scenename = "act_2";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1034";
					    data.shopType = 1;
					    		msData.Add(data.key, data);

			}
						{
			// Boss entry 1035, with bosshp 40, closes chapter 2. Chapter 6's first boss entry,
			// 1103, reuses this sceneId.
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1035";
					    data.chapter = 2;
					    data.IsBoss = true;
					    data.scenename = "act_2";
					    data.enemyhp = 1;
					    data.bosshp = 40;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1035";
					    data.shopType = 0;
					    		msData.Add(data.key, data);

			}
						{
			// Chapter 3 runs from 1036 to 1055 on act_3 with the same layout as chapter 2: boss
			// entries at 1043 and 1055, and shopType 3 on each entry that follows a boss.
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1036";
					    data.chapter = 3;
					    data.IsBoss = false;
					    data.scenename = "act_3";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1036";
					    data.shopType = 3;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1037";
					    data.chapter = 3;
					    data.IsBoss = false;
					    data.scenename = "act_3";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1037";
					    data.shopType = 2;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1038";
					    data.chapter = 3;
					    data.IsBoss = false;
					    data.scenename = "act_3";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1038";
					    data.shopType = 1;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1039";
					    data.chapter = 3;
					    data.IsBoss = false;
					    data.scenename = "act_3";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1039";
					    data.shopType = 2;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1040";
					    data.chapter = 3;
					    data.IsBoss = false;
					    data.scenename = "act_3";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1040";
					    data.shopType = 1;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1041";
					    data.chapter = 3;
					    data.IsBoss = false;
					    data.scenename = "act_3";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1041";
					    data.shopType = 2;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1042";
					    data.chapter = 3;
					    data.IsBoss = false;
					    data.scenename = "act_3";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1042";
					    data.shopType = 1;
					    		msData.Add(data.key, data);

			}
						{
			// Boss entry 1043 keeps bosshp 45, the value every non-boss entry carries, so only
			// IsBoss and shopType 0 set it apart. Key 1135 reuses its sceneId.
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1043";
					    data.chapter = 3;
					    data.IsBoss = true;
					    data.scenename = "act_3";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1043";
					    data.shopType = 0;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1044";
					    data.chapter = 3;
					    data.IsBoss = false;
					    data.scenename = "act_3";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1044";
					    data.shopType = 3;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1045";
					    data.chapter = 3;
					    data.IsBoss = false;
					    data.scenename = "act_3";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1045";
					    data.shopType = 2;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1046";
					    data.chapter = 3;
					    data.IsBoss = false;
					    data.scenename = "act_3";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1046";
					    data.shopType = 1;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1047";
					    data.chapter = 3;
					    data.IsBoss = false;
					    data.scenename = "act_3";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1047";
					    data.shopType = 2;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1048";
					    data.chapter = 3;
					    data.IsBoss = false;
					    data.scenename = "act_3";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1048";
					    data.shopType = 1;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1049";
					    data.chapter = 3;
					    data.IsBoss = false;
					    data.scenename = "act_3";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1049";
					    data.shopType = 2;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1050";
					    data.chapter = 3;
					    data.IsBoss = false;
					    data.scenename = "act_3";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1050";
					    data.shopType = 1;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1051";
					    data.chapter = 3;
					    data.IsBoss = false;
					    data.scenename = "act_3";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1051";
					    data.shopType = 2;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1052";
					    data.chapter = 3;
					    data.IsBoss = false;
					    data.scenename = "act_3";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1052";
					    data.shopType = 1;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1053";
					    data.chapter = 3;
					    data.IsBoss = false;
					    data.scenename = "act_3";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1053";
					    data.shopType = 2;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1054";
					    data.chapter = 3;
					    data.IsBoss = false;
					    data.scenename = "act_3";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1054";
					    data.shopType = 1;
					    		msData.Add(data.key, data);

			}
						{
			// Boss entry 1055, with bosshp 50, closes chapter 3. Key 1123 reuses its sceneId.
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1055";
					    data.chapter = 3;
					    data.IsBoss = true;
					    data.scenename = "act_3";
					    data.enemyhp = 1;
					    data.bosshp = 50;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1055";
					    data.shopType = 0;
					    		msData.Add(data.key, data);

			}
						{
			// Chapter 4 runs from 1056 to 1075 on act_4 and is the last chapter whose sceneIds all
			// equal their own keys. Its boss entries, 1063 and 1075, both have bosshp 50.
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1056";
					    data.chapter = 4;
					    data.IsBoss = false;
					    data.scenename = "act_4";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1056";
					    data.shopType = 3;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1057";
					    data.chapter = 4;
					    data.IsBoss = false;
					    data.scenename = "act_4";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1057";
					    data.shopType = 2;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1058";
					    data.chapter = 4;
					    data.IsBoss = false;
					    data.scenename = "act_4";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1058";
					    data.shopType = 1;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1059";
					    data.chapter = 4;
					    data.IsBoss = false;
					    data.scenename = "act_4";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1059";
					    data.shopType = 2;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1060";
					    data.chapter = 4;
					    data.IsBoss = false;
					    data.scenename = "act_4";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1060";
					    data.shopType = 1;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1061";
					    data.chapter = 4;
					    data.IsBoss = false;
					    data.scenename = "act_4";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1061";
					    data.shopType = 2;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1062";
					    data.chapter = 4;
					    data.IsBoss = false;
					    data.scenename = "act_4";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1062";
					    data.shopType = 1;
					    		msData.Add(data.key, data);

			}
						{
			// Boss entry 1063. Chapter 8's second boss entry, 1153, reuses this sceneId.
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1063";
					    data.chapter = 4;
					    data.IsBoss = true;
					    data.scenename = "act_4";
					    data.enemyhp = 1;
					    data.bosshp = 50;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1063";
					    data.shopType = 0;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1064";
					    data.chapter = 4;
					    data.IsBoss = false;
					    data.scenename = "act_4";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1064";
					    data.shopType = 3;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1065";
					    data.chapter = 4;
					    data.IsBoss = false;
					    data.scenename = "act_4";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1065";
					    data.shopType = 2;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1066";
					    data.chapter = 4;
					    data.IsBoss = false;
					    data.scenename = "act_4";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1066";
					    data.shopType = 1;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1067";
					    data.chapter = 4;
					    data.IsBoss = false;
					    data.scenename = "act_4";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1067";
					    data.shopType = 2;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1068";
					    data.chapter = 4;
					    data.IsBoss = false;
					    data.scenename = "act_4";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1068";
					    data.shopType = 1;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1069";
					    data.chapter = 4;
					    data.IsBoss = false;
					    data.scenename = "act_4";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1069";
					    data.shopType = 2;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1070";
					    data.chapter = 4;
					    data.IsBoss = false;
					    data.scenename = "act_4";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1070";
					    data.shopType = 1;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1071";
					    data.chapter = 4;
					    data.IsBoss = false;
					    data.scenename = "act_4";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1071";
					    data.shopType = 2;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1072";
					    data.chapter = 4;
					    data.IsBoss = false;
					    data.scenename = "act_4";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1072";
					    data.shopType = 1;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1073";
					    data.chapter = 4;
					    data.IsBoss = false;
					    data.scenename = "act_4";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1073";
					    data.shopType = 2;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1074";
					    data.chapter = 4;
					    data.IsBoss = false;
					    data.scenename = "act_4";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1074";
					    data.shopType = 1;
					    		msData.Add(data.key, data);

			}
						{
			// Boss entry 1075 closes chapter 4. Key 1143 reuses its sceneId.
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1075";
					    data.chapter = 4;
					    data.IsBoss = true;
					    data.scenename = "act_4";
					    data.enemyhp = 1;
					    data.bosshp = 50;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1075";
					    data.shopType = 0;
					    		msData.Add(data.key, data);

			}
						{
			// Chapter 5, keys 1076 to 1095, goes back to act_1. Its non-boss entries still use
			// their own keys as sceneId, but its two boss entries borrow chapter 1's boss
			// sceneIds.
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1076";
					    data.chapter = 5;
					    data.IsBoss = false;
					    // scenename returns to act_1 here even though chapter is 5. scenename and
					    // chapter are set separately on every entry, so neither can be worked out
					    // from the other.
					    data.scenename = "act_1";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1076";
					    data.shopType = 3;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1077";
					    data.chapter = 5;
					    data.IsBoss = false;
					    data.scenename = "act_1";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1077";
					    data.shopType = 2;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1078";
					    data.chapter = 5;
					    data.IsBoss = false;
					    data.scenename = "act_1";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1078";
					    data.shopType = 1;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1079";
					    data.chapter = 5;
					    data.IsBoss = false;
					    data.scenename = "act_1";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1079";
					    data.shopType = 2;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1080";
					    data.chapter = 5;
					    data.IsBoss = false;
					    data.scenename = "act_1";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1080";
					    data.shopType = 1;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1081";
					    data.chapter = 5;
					    data.IsBoss = false;
					    data.scenename = "act_1";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1081";
					    data.shopType = 2;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1082";
					    data.chapter = 5;
					    data.IsBoss = false;
					    data.scenename = "act_1";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1082";
					    data.shopType = 1;
					    		msData.Add(data.key, data);

			}
						{
			// Boss entry 1083, with bosshp 50, takes sceneId 1015 from chapter 1's second boss
			// instead of using its own key.
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1083";
					    data.chapter = 5;
					    data.IsBoss = true;
					    data.scenename = "act_1";
					    data.enemyhp = 1;
					    data.bosshp = 50;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    // No entry in the table carries sceneId 1083 or 1095, because both chapter
					    // 5 boss entries point back to chapter 1 keys.
					    data.sceneId = "1015";
					    data.shopType = 0;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1084";
					    data.chapter = 5;
					    data.IsBoss = false;
					    data.scenename = "act_1";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1084";
					    data.shopType = 3;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1085";
					    data.chapter = 5;
					    data.IsBoss = false;
					    data.scenename = "act_1";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1085";
					    data.shopType = 2;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1086";
					    data.chapter = 5;
					    data.IsBoss = false;
					    data.scenename = "act_1";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1086";
					    data.shopType = 1;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1087";
					    data.chapter = 5;
					    data.IsBoss = false;
					    data.scenename = "act_1";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1087";
					    data.shopType = 2;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1088";
					    data.chapter = 5;
					    data.IsBoss = false;
					    data.scenename = "act_1";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1088";
					    data.shopType = 1;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1089";
					    data.chapter = 5;
					    data.IsBoss = false;
					    data.scenename = "act_1";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1089";
					    data.shopType = 2;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1090";
					    data.chapter = 5;
					    data.IsBoss = false;
					    data.scenename = "act_1";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1090";
					    data.shopType = 1;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1091";
					    data.chapter = 5;
					    data.IsBoss = false;
					    data.scenename = "act_1";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1091";
					    data.shopType = 2;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1092";
					    data.chapter = 5;
					    data.IsBoss = false;
					    data.scenename = "act_1";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1092";
					    data.shopType = 1;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1093";
					    data.chapter = 5;
					    data.IsBoss = false;
					    data.scenename = "act_1";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1093";
					    data.shopType = 2;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1094";
					    data.chapter = 5;
					    data.IsBoss = false;
					    data.scenename = "act_1";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1094";
					    data.shopType = 1;
					    		msData.Add(data.key, data);

			}
						{
			// Boss entry 1095 takes sceneId 1005 from chapter 1's first boss. Chapter 5's two
			// bosses therefore use chapter 1's boss sceneIds in reverse order.
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1095";
					    data.chapter = 5;
					    data.IsBoss = true;
					    data.scenename = "act_1";
					    data.enemyhp = 1;
					    data.bosshp = 50;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1005";
					    data.shopType = 0;
					    		msData.Add(data.key, data);

			}
						{
			// Chapter 6, keys 1096 to 1115, returns to act_2 and reuses chapter 2's sceneIds in a
			// shuffled order. Each of chapter 2's 18 non-boss sceneIds, 1016 to 1034 except 1023,
			// appears exactly once among its non-boss entries. Its boss entries take 1035 and
			// 1023, again in reverse order.
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1096";
					    data.chapter = 6;
					    data.IsBoss = false;
					    data.scenename = "act_2";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    // sceneId 1034 is the key of a chapter 2 entry. This entry and key 1034
					    // therefore share a sceneId while differing in key, chapter and shopType
					    // (3 here, 1 there).
					    data.sceneId = "1034";
					    data.shopType = 3;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1097";
					    data.chapter = 6;
					    data.IsBoss = false;
					    data.scenename = "act_2";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1024";
					    data.shopType = 2;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1098";
					    data.chapter = 6;
					    data.IsBoss = false;
					    data.scenename = "act_2";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1033";
					    data.shopType = 1;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1099";
					    data.chapter = 6;
					    data.IsBoss = false;
					    data.scenename = "act_2";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1031";
					    data.shopType = 2;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1100";
					    data.chapter = 6;
					    data.IsBoss = false;
					    data.scenename = "act_2";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1021";
					    data.shopType = 1;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1101";
					    data.chapter = 6;
					    data.IsBoss = false;
					    data.scenename = "act_2";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1020";
					    data.shopType = 2;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1102";
					    data.chapter = 6;
					    data.IsBoss = false;
					    data.scenename = "act_2";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1028";
					    data.shopType = 1;
					    		msData.Add(data.key, data);

			}
						{
			// Boss entry 1103, with bosshp 50, reuses chapter 2's closing boss sceneId, 1035.
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1103";
					    data.chapter = 6;
					    data.IsBoss = true;
					    data.scenename = "act_2";
					    data.enemyhp = 1;
					    data.bosshp = 50;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1035";
					    data.shopType = 0;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1104";
					    data.chapter = 6;
					    data.IsBoss = false;
					    data.scenename = "act_2";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1018";
					    data.shopType = 3;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1105";
					    data.chapter = 6;
					    data.IsBoss = false;
					    data.scenename = "act_2";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1019";
					    data.shopType = 2;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1106";
					    data.chapter = 6;
					    data.IsBoss = false;
					    data.scenename = "act_2";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1030";
					    data.shopType = 1;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1107";
					    data.chapter = 6;
					    data.IsBoss = false;
					    data.scenename = "act_2";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1027";
					    data.shopType = 2;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1108";
					    data.chapter = 6;
					    data.IsBoss = false;
					    data.scenename = "act_2";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1016";
					    data.shopType = 1;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1109";
					    data.chapter = 6;
					    data.IsBoss = false;
					    data.scenename = "act_2";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1029";
					    data.shopType = 2;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1110";
					    data.chapter = 6;
					    data.IsBoss = false;
					    data.scenename = "act_2";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1032";
					    data.shopType = 1;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1111";
					    data.chapter = 6;
					    data.IsBoss = false;
					    data.scenename = "act_2";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1025";
					    data.shopType = 2;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1112";
					    data.chapter = 6;
					    data.IsBoss = false;
					    data.scenename = "act_2";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1017";
					    data.shopType = 1;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1113";
					    data.chapter = 6;
					    data.IsBoss = false;
					    data.scenename = "act_2";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1026";
					    data.shopType = 2;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1114";
					    data.chapter = 6;
					    data.IsBoss = false;
					    data.scenename = "act_2";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1022";
					    data.shopType = 1;
					    		msData.Add(data.key, data);

			}
						{
			// Boss entry 1115 raises bosshp to 55. Every later boss entry uses the same value
			// except the last one, 1174.
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1115";
					    data.chapter = 6;
					    data.IsBoss = true;
					    data.scenename = "act_2";
					    data.enemyhp = 1;
					    data.bosshp = 55;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1023";
					    data.shopType = 0;
					    		msData.Add(data.key, data);

			}
						{
			// Chapter 7, keys 1116 to 1135, reuses chapter 3's act_3 sceneIds the same way chapter
			// 6 reuses chapter 2's. The 18 non-boss ids, 1036 to 1054 except 1043, each appear
			// once in shuffled order.
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1116";
					    data.chapter = 7;
					    data.IsBoss = false;
					    data.scenename = "act_3";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1046";
					    data.shopType = 3;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1117";
					    data.chapter = 7;
					    data.IsBoss = false;
					    data.scenename = "act_3";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1044";
					    data.shopType = 2;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1118";
					    data.chapter = 7;
					    data.IsBoss = false;
					    data.scenename = "act_3";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1038";
					    data.shopType = 1;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1119";
					    data.chapter = 7;
					    data.IsBoss = false;
					    data.scenename = "act_3";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1049";
					    data.shopType = 2;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1120";
					    data.chapter = 7;
					    data.IsBoss = false;
					    data.scenename = "act_3";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1047";
					    data.shopType = 1;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1121";
					    data.chapter = 7;
					    data.IsBoss = false;
					    data.scenename = "act_3";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1042";
					    data.shopType = 2;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1122";
					    data.chapter = 7;
					    data.IsBoss = false;
					    data.scenename = "act_3";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1045";
					    data.shopType = 1;
					    		msData.Add(data.key, data);

			}
						{
			// Boss entry 1123 takes sceneId 1055, and the later boss 1135 takes 1043, the reverse
			// of chapter 3's boss order.
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1123";
					    data.chapter = 7;
					    data.IsBoss = true;
					    data.scenename = "act_3";
					    data.enemyhp = 1;
					    data.bosshp = 55;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1055";
					    data.shopType = 0;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1124";
					    data.chapter = 7;
					    data.IsBoss = false;
					    data.scenename = "act_3";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1050";
					    data.shopType = 3;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1125";
					    data.chapter = 7;
					    data.IsBoss = false;
					    data.scenename = "act_3";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1036";
					    data.shopType = 2;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1126";
					    data.chapter = 7;
					    data.IsBoss = false;
					    data.scenename = "act_3";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1041";
					    data.shopType = 1;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1127";
					    data.chapter = 7;
					    data.IsBoss = false;
					    data.scenename = "act_3";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1053";
					    data.shopType = 2;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1128";
					    data.chapter = 7;
					    data.IsBoss = false;
					    data.scenename = "act_3";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1048";
					    data.shopType = 1;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1129";
					    data.chapter = 7;
					    data.IsBoss = false;
					    data.scenename = "act_3";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1051";
					    data.shopType = 2;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1130";
					    data.chapter = 7;
					    data.IsBoss = false;
					    data.scenename = "act_3";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1037";
					    data.shopType = 1;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1131";
					    data.chapter = 7;
					    data.IsBoss = false;
					    data.scenename = "act_3";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1054";
					    data.shopType = 2;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1132";
					    data.chapter = 7;
					    data.IsBoss = false;
					    data.scenename = "act_3";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1052";
					    data.shopType = 1;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1133";
					    data.chapter = 7;
					    data.IsBoss = false;
					    data.scenename = "act_3";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1040";
					    data.shopType = 2;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1134";
					    data.chapter = 7;
					    data.IsBoss = false;
					    data.scenename = "act_3";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1039";
					    data.shopType = 1;
					    		msData.Add(data.key, data);

			}
						{
			// Boss entry 1135, with bosshp 55, closes chapter 7 using chapter 3's first boss
			// sceneId, 1043.
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1135";
					    data.chapter = 7;
					    data.IsBoss = true;
					    data.scenename = "act_3";
					    data.enemyhp = 1;
					    data.bosshp = 55;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1043";
					    data.shopType = 0;
					    		msData.Add(data.key, data);

			}
						{
			// Chapter 8, keys 1136 to 1155, reuses chapter 4's act_4 sceneIds: 1056 to 1074 except
			// 1063, each once. Unlike chapters 2 to 7, its second boss entry is at 1153, in the
			// eighteenth position, and two non-boss entries follow it.
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1136";
					    data.chapter = 8;
					    data.IsBoss = false;
					    data.scenename = "act_4";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1068";
					    data.shopType = 3;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1137";
					    data.chapter = 8;
					    data.IsBoss = false;
					    data.scenename = "act_4";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1057";
					    data.shopType = 2;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1138";
					    data.chapter = 8;
					    data.IsBoss = false;
					    data.scenename = "act_4";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1066";
					    data.shopType = 1;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1139";
					    data.chapter = 8;
					    data.IsBoss = false;
					    data.scenename = "act_4";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1065";
					    data.shopType = 2;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1140";
					    data.chapter = 8;
					    data.IsBoss = false;
					    data.scenename = "act_4";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1060";
					    data.shopType = 1;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1141";
					    data.chapter = 8;
					    data.IsBoss = false;
					    data.scenename = "act_4";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1056";
					    data.shopType = 2;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1142";
					    data.chapter = 8;
					    data.IsBoss = false;
					    data.scenename = "act_4";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1074";
					    data.shopType = 1;
					    		msData.Add(data.key, data);

			}
						{
			// Boss entry 1143, with bosshp 55, reuses 1075's sceneId.
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1143";
					    data.chapter = 8;
					    data.IsBoss = true;
					    data.scenename = "act_4";
					    data.enemyhp = 1;
					    data.bosshp = 55;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1075";
					    data.shopType = 0;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1144";
					    data.chapter = 8;
					    data.IsBoss = false;
					    data.scenename = "act_4";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1069";
					    data.shopType = 3;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1145";
					    data.chapter = 8;
					    data.IsBoss = false;
					    data.scenename = "act_4";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1071";
					    data.shopType = 2;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1146";
					    data.chapter = 8;
					    data.IsBoss = false;
					    data.scenename = "act_4";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1064";
					    data.shopType = 1;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1147";
					    data.chapter = 8;
					    data.IsBoss = false;
					    data.scenename = "act_4";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1073";
					    data.shopType = 2;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1148";
					    data.chapter = 8;
					    data.IsBoss = false;
					    data.scenename = "act_4";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1058";
					    data.shopType = 1;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1149";
					    data.chapter = 8;
					    data.IsBoss = false;
					    data.scenename = "act_4";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1067";
					    data.shopType = 2;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1150";
					    data.chapter = 8;
					    data.IsBoss = false;
					    data.scenename = "act_4";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1061";
					    data.shopType = 1;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1151";
					    data.chapter = 8;
					    data.IsBoss = false;
					    data.scenename = "act_4";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1059";
					    data.shopType = 2;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1152";
					    data.chapter = 8;
					    data.IsBoss = false;
					    data.scenename = "act_4";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1070";
					    data.shopType = 1;
					    		msData.Add(data.key, data);

			}
						{
			// Boss entry 1153 reuses 1063's sceneId and is not the chapter's last entry, so the
			// entry after it opens with shopType 3 again.
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1153";
					    data.chapter = 8;
					    data.IsBoss = true;
					    data.scenename = "act_4";
					    data.enemyhp = 1;
					    data.bosshp = 55;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1063";
					    data.shopType = 0;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1154";
					    data.chapter = 8;
					    data.IsBoss = false;
					    data.scenename = "act_4";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1062";
					    data.shopType = 3;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1155";
					    data.chapter = 8;
					    data.IsBoss = false;
					    data.scenename = "act_4";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1072";
					    data.shopType = 2;
					    		msData.Add(data.key, data);

			}
						{
			// Chapter 9, keys 1156 to 1175, uses act_1 and takes its non-boss sceneIds from
			// chapter 5's non-boss keys. Its first entry has shopType 1, continuing the
			// alternation from key 1155 instead of opening with 3.
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1156";
					    data.chapter = 9;
					    data.IsBoss = false;
					    data.scenename = "act_1";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    // Here sceneId equals key minus 80 (1156 - 80 = 1076). The same offset
					    // holds through 1162 and again from 1164 to 1173; the boss entries and
					    // 1175 differ.
					    data.sceneId = "1076";
					    data.shopType = 1;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1157";
					    data.chapter = 9;
					    data.IsBoss = false;
					    data.scenename = "act_1";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1077";
					    data.shopType = 2;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1158";
					    data.chapter = 9;
					    data.IsBoss = false;
					    data.scenename = "act_1";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1078";
					    data.shopType = 1;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1159";
					    data.chapter = 9;
					    data.IsBoss = false;
					    data.scenename = "act_1";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1079";
					    data.shopType = 2;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1160";
					    data.chapter = 9;
					    data.IsBoss = false;
					    data.scenename = "act_1";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1080";
					    data.shopType = 1;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1161";
					    data.chapter = 9;
					    data.IsBoss = false;
					    data.scenename = "act_1";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1081";
					    data.shopType = 2;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1162";
					    data.chapter = 9;
					    data.IsBoss = false;
					    data.scenename = "act_1";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1082";
					    data.shopType = 1;
					    		msData.Add(data.key, data);

			}
						{
			// Boss entry 1163, with bosshp 55, takes chapter 1's sceneId 1015, as 1083 did.
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1163";
					    data.chapter = 9;
					    data.IsBoss = true;
					    data.scenename = "act_1";
					    data.enemyhp = 1;
					    data.bosshp = 55;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1015";
					    data.shopType = 0;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1164";
					    data.chapter = 9;
					    data.IsBoss = false;
					    data.scenename = "act_1";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1084";
					    data.shopType = 3;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1165";
					    data.chapter = 9;
					    data.IsBoss = false;
					    data.scenename = "act_1";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1085";
					    data.shopType = 2;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1166";
					    data.chapter = 9;
					    data.IsBoss = false;
					    data.scenename = "act_1";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1086";
					    data.shopType = 1;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1167";
					    data.chapter = 9;
					    data.IsBoss = false;
					    data.scenename = "act_1";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1087";
					    data.shopType = 2;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1168";
					    data.chapter = 9;
					    data.IsBoss = false;
					    data.scenename = "act_1";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1088";
					    data.shopType = 1;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1169";
					    data.chapter = 9;
					    data.IsBoss = false;
					    data.scenename = "act_1";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1089";
					    data.shopType = 2;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1170";
					    data.chapter = 9;
					    data.IsBoss = false;
					    data.scenename = "act_1";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1090";
					    data.shopType = 1;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1171";
					    data.chapter = 9;
					    data.IsBoss = false;
					    data.scenename = "act_1";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1091";
					    data.shopType = 2;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1172";
					    data.chapter = 9;
					    data.IsBoss = false;
					    data.scenename = "act_1";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1092";
					    data.shopType = 1;
					    		msData.Add(data.key, data);

			}
						{
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1173";
					    data.chapter = 9;
					    data.IsBoss = false;
					    data.scenename = "act_1";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1093";
					    data.shopType = 2;
					    		msData.Add(data.key, data);

			}
						{
			// Boss entry 1174 has bosshp 60, the highest value in the table, and takes sceneId
			// 1005. It is the nineteenth entry of chapter 9, not the last.
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1174";
					    data.chapter = 9;
					    data.IsBoss = true;
					    data.scenename = "act_1";
					    data.enemyhp = 1;
					    data.bosshp = 60;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1005";
					    data.shopType = 0;
					    		msData.Add(data.key, data);

			}
						{
			// Last entry added, key 1175. It is a non-boss entry after the final boss, and the
			// only entry following a boss whose shopType is 2 instead of 3. Its sceneId 1094
			// breaks the minus-80 offset (1175 - 80 would be 1095) and equals chapter 5 key 1094's
			// own sceneId.
			LevelTemplate data = new LevelTemplate();
 					    data.key = "1175";
					    data.chapter = 9;
					    data.IsBoss = false;
					    data.scenename = "act_1";
					    data.enemyhp = 1;
					    data.bosshp = 45;
					    data.enemyGun = 1006;
					    data.bossgun = 1006;
					    data.sceneId = "1094";
					    data.shopType = 2;
					    		msData.Add(data.key, data);

			}
		}
		// Returned on every call, first or not. Once the flag is set, this is the table as it
		// currently stands, including any changes a caller made through an earlier returned
		// reference.
		return msData;
	}

/// <summary>
/// Looks up a single entry by exact key. The arguments are turned into text and joined with colons,
/// with no trailing colon, and the result must equal a stored key. Tem(1001) builds 1001 and
/// returns that entry, while Tem(1001, 2) builds 1001:2 and returns null because no stored key
/// contains a colon. Unlike Lis, it never matches by prefix.
/// </summary>
public static LevelTemplate Tem(params object[] keys)
{
	// Makes sure the table is filled before the lookup, so Tem can be the first call made on the
	// class.
	Dic();
	// keys[0] is read unconditionally. Calling Tem with no arguments throws
	// IndexOutOfRangeException, and a null first argument throws NullReferenceException from
	// ToString.
	StringBuilder sb = new StringBuilder(keys[0].ToString());

	// With a single argument the loop would not run anyway, and the key is just that argument's
	// text.
	if (keys.Length > 1)
	{
		for (int i = 1; i < keys.Length; i++)
		{
			// Each extra argument is preceded by a colon, so Tem(1, 2, 3) builds 1:2:3, and the
			// separator never appears at either end. A null extra argument throws
			// NullReferenceException here.
			sb.Append(":").Append(keys[i].ToString());
		}
	}

	// TryGetValue avoids the KeyNotFoundException that the dictionary indexer would throw on a
	// missing key.
	LevelTemplate value = null;
	if (msData.TryGetValue(sb.ToString(), out value))
	{
		// The stored instance itself is returned, so changes to its fields are seen by every later
		// Tem or Lis call until Reset.
		return value;
	}

	// A missing key yields null rather than an exception, so callers must check the result before
	// reading fields from it.
	return null;
}

/// <summary>
/// Rebuilds the table from the fixed entries, discarding any changes callers made to stored entries
/// or to the dictionary returned by Dic. LevelTemplate references obtained before the call keep
/// pointing at the old objects, which are no longer in the table.
/// </summary>
public static void Reset()
{
	// The flag must be cleared first. Otherwise the Dic call below would return at once and leave
	// the dictionary empty after Clear.
	msIsInit = false;
	// Clearing before the refill is required because Dic uses Add, which throws ArgumentException
	// for keys already present. Clear keeps the same dictionary object, so references returned by
	// earlier Dic calls see the rebuilt contents.
	msData.Clear();
	// Refills straight away, so the table is full again by the time Reset returns.
	Dic();
}

}

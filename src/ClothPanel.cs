/*
 * Keeps one ClothItem per owned skin level in a dictionary that outlives each open, so BeforeOpen
 * only adds items for skins gained since, resets them all, then marks the current skin.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 换装界面：从主页打开，每套已拥有的皮肤一项，当前的皮肤选中；再点选中的皮肤回主页
/// </summary>
public class ClothPanel : UIBase
{
    #region 组件
    private GameObject mContent;
    public GameObject ccContent
    {
        get
        {
            if (!mContent)
            {
                mContent = WJUtils.FindGameObjectByNameInAllChildren(gameObject, "Content");
            }
            return mContent;
        }
    }
    private ToggleGroup mContent_ToggleGroup;
    public ToggleGroup ccContent_ToggleGroup
    {
        get
        {
            if (mContent_ToggleGroup == null)
            {
                mContent_ToggleGroup = ccContent.GetComponent<ToggleGroup>();
            }
            return mContent_ToggleGroup;
        }
    }
    #endregion

    private Dictionary<int, ClothItem> items = new Dictionary<int, ClothItem>();

    public override void BeforeOpen()
    {
        //新得到的皮肤各加一项
        foreach (string key in UserData.OwnSkin.GetValue().Split('+'))
        {
            // OwnSkin is a '+'-separated list of levels; int.Parse throws on any part that isn't a
            // number, such as the single empty part of an empty string.
            int level = int.Parse(key);
            if (items.ContainsKey(level)) continue;
            ClothItem item = LoadPrefab.InstantiateDump("UI/Item/ClothItem", ccContent).GetComponent<ClothItem>();
            item.InitStart(ccContent_ToggleGroup, level);
            items.Add(level, item);
        }
        foreach (ClothItem item in items.Values)
        {
            item.ResetData();
        }
        // Throws KeyNotFoundException unless NowSkin is one of the owned levels.
        items[UserData.NowSkin.GetInt()].IsChooseSkin();
    }
}

/*
 * Keeps one GunItem per owned gun level, built with a gun model scaled by 500 times the level's
 * mulrate, in a dictionary kept across opens. BeforeOpen adds items only for newly owned guns,
 * turns off the static ClickItem, resets every item and marks the current gun. The
 * UIROLE_CHANGEGUN listener is added in Init and removed in OnDestroy, so it works while the panel
 * is closed too.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 换枪界面：从主页打开，每把已拥有的枪一项，当前的枪选中；再点选中的枪回主页
/// </summary>
public class GunPanel : UIBase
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

    //当前选中的枪
    public static GameObject ClickItem;
    private Dictionary<int, GunItem> items = new Dictionary<int, GunItem>();

    public override void Init()
    {
        base.Init();
        SingletonTemplate<EventManager>.Instance.AddListener("UIROLE_CHANGEGUN", ChangeRoleGun);
    }

    public override void BeforeOpen()
    {
        //新得到的枪各加一项
        foreach (string key in UserData.OwnGun.GetValue().Split('+'))
        {
            // OwnGun is '+'-separated; any non-number part, such as an empty string, makes
            // int.Parse throw.
            int level = int.Parse(key);
            if (items.ContainsKey(level)) continue;
            GunItem item = LoadPrefab.InstantiateDump("UI/Item/GunItem", ccContent).GetComponent<GunItem>();
            item.InitStart(ccContent_ToggleGroup, level);
            item.gunModel = Root.CreateGunModel(level, item.gameObject, 500f * GunTemplate.Tem(level).mulrate);
            items.Add(level, item);
        }
        if (ClickItem != null)
        {
            ClickItem.GetComponent<GunItem>().TurnOff();
        }
        foreach (ItemBase item in items.Values)
        {
            item.ResetData();
        }
        // Throws unless NowGun is an owned level.
        items[UserData.NowGun.GetInt()].InitGun();
    }

    //关卡里的角色换上选中的枪
    private void ChangeRoleGun(params object[] pram)
    {
        // The first argument must be an int gun level; the cast throws otherwise.
        Role.ChangeRoleGun((int)pram[0]);
    }

    private void OnDestroy()
    {
        SingletonTemplate<EventManager>.Instance.RemoveListener("UIROLE_CHANGEGUN", ChangeRoleGun);
    }
}

/*
 * Fills three shop slots from the guns the player lacks: super guns (guntype 3) go to slot 2, the
 * rest to slots 0 and 1 in the order Root.NotOwnGuns returns them. SetGun takes the first gun from
 * its list and removes it, so slot 1 gets the gun after slot 0's. Root.GetGunPrice runs before the
 * price lists are read. The gold listener lives from Init to OnDestroy, and Leave opens the
 * success panel before closing the shop.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 枪店：关卡结尾打开。一把按价格阶梯用金币买的枪、一把看广告免费的枪（没有可送的枪时看广告加 300 金币）、
/// 一把超级枪；没有枪可卖时卖完了。离开商店打开过关界面
/// </summary>
public class GunShopPanel : UIBase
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
    private ParticleButton mLeaveButton_ParticleButton;
    public ParticleButton ccLeaveButton_ParticleButton
    {
        get
        {
            if (mLeaveButton_ParticleButton == null)
            {
                mLeaveButton_ParticleButton = WJUtils.FindGameObjectByNameInAllChildren(gameObject, "LeaveButton").GetComponent<ParticleButton>();
            }
            return mLeaveButton_ParticleButton;
        }
    }
    private Text mLeaveText_Text;
    public Text ccLeaveText_Text
    {
        get
        {
            if (mLeaveText_Text == null)
            {
                mLeaveText_Text = WJUtils.FindGameObjectByNameInAllChildren(gameObject, "LeaveText").GetComponent<Text>();
            }
            return mLeaveText_Text;
        }
    }
    #endregion

    //超级枪正在展示（角色拿着试用），这时只有超级枪能让角色换枪
    public static bool BoardWaverTran;
    //0 金币购买 1 免费 2 超级枪
    private List<GunShopItem> items = new List<GunShopItem>();
    private Tweener goldTweener;

    public override void Init()
    {
        base.Init();
        for (int i = 0; i < 3; i++)
        {
            GunShopItem item = LoadPrefab.InstantiateDump("UI/Item/GunShopItem", ccContent).GetComponent<GunShopItem>();
            item.ChangeScale();
            items.Add(item);
        }
        SingletonTemplate<EventManager>.Instance.AddListener("BUG_GUN_GOLD_MINUS", GoldMinus);
    }

    //买枪花掉的金币
    private void GoldMinus(params object[] pram)
    {
        // Animates the gold display from Root.LastLevelGold, the amount saved at open.
        MyDotween.GoldChange(ref goldTweener, Root.LastLevelGold, 0.5f, null);
    }

    private void OnDestroy()
    {
        SingletonTemplate<EventManager>.Instance.RemoveListener("BUG_GUN_GOLD_MINUS", GoldMinus);
    }

    public override void TextInit()
    {
        ccLeaveText_Text.text = Common.GetString("@1025");
    }

    public override void AddClickListener()
    {
        ccLeaveButton_ParticleButton.onClick.AddListener(Leave);
    }

    public override void BeforeOpen()
    {
        Root.LastLevelGold = UserData.Gold.GetInt();
        BoardWaverTran = false;
        foreach (GunShopItem item in items)
        {
            item.ResetData();
        }
        Root.GetGunPrice();
        List<int> guns = Root.NotOwnGuns();
        // Split before any slot is filled: FindAll copies the super guns out, then RemoveAll takes
        // them from guns.
        List<int> superGuns = guns.FindAll(key => GunTemplate.Tem(key).guntype == 3);
        guns.RemoveAll(key => GunTemplate.Tem(key).guntype == 3);
        // Slot 0 always uses the first price; with guns [5, 7, 9] it gets 5 at
        // NowAllCostGunPrice[0].
        if (SetGun(items[0], guns, Root.Instance.NowAllCostGunPrice, 0))
        {
            items[0].Cost();
        }
        // Slot 1 gets the next gun, 7 in that example, at cost 0; with guns [5] only, nothing is
        // left and it shows gold instead.
        if (guns.Count > 0)
        {
            SetGun(items[1], guns, null, 0);
            items[1].Free();
        }
        else
        {
            items[1].ShowGold();
        }
        // The super price step is the number of super guns bought: after 2 buys it reads
        // AllSuperPrice[2], and with only 2 prices the slot is sold out.
        if (SetGun(items[2], superGuns, Root.Instance.AllSuperPrice, UserData.BuySuperGunTime.GetInt()))
        {
            items[2].Cost();
            BoardWaverTran = AbTest.IsShowSuperEffect();
        }
    }

    /// <summary>
    /// 枪位放第一把未拥有的枪，价格取 prices[priceIndex]；没有枪或没有这一档价格时卖完了
    /// </summary>
    private bool SetGun(GunShopItem item, List<int> guns, List<int> prices, int priceIndex)
    {
        // && binds tighter than ||, so prices are checked only when a list is given; the free slot
        // passes null.
        if (guns.Count == 0 || prices != null && prices.Count <= priceIndex)
        {
            item.SoldOut();
            return false;
        }
        item.getGunLevel = guns[0];
        guns.RemoveAt(0);
        item.cost = prices == null ? 0 : prices[priceIndex];
        item.CreateModel();
        item.GetBgImage();
        return true;
    }

    public override void LateOpen()
    {
        foreach (GunShopItem item in items)
        {
            // Every slot, sold out or not, gets the entrance tween.
            MyDotween.ScaleEntrance(item.transform, 0.2f);
        }
    }

    private void Leave()
    {
        UIAPI.OpenSuccessPanel();
        Root.ChangePanel(UIPanelType.DefultPanel, UIParentLayer.High, UIPanelType.GunShopPanel);
    }
}

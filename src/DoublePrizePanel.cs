/*
 * Runs a three-box reward screen: Init creates the boxes once, and each BeforeOpen saves the gold
 * in Root.LastLevelGold, clears the public static counters, refills Prize, resets the boxes and
 * hides the four gun and skin result images and the next button. Prize is rebuilt as a fresh
 * dictionary each open, so code still holding the previous dictionary sees the old entries. The
 * panel listens to the same BESTPRIZEPANEL_VIEWSHOW and BESTPRIZEPANEL_BUTTONOUT names as
 * BestRaisePanel, so a dispatch reaches both panels while both are subscribed. Next advances the
 * level and then swaps this panel for DefultPanel on the High layer.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 双倍奖励面板：三个宝箱分别装着金币、一把没有的枪、一套没有的皮肤（都有了时换成金币），
/// 第一个免费，之后的看广告开；开了第一个箱子后出现下一关按钮
/// </summary>
public class DoublePrizePanel : UIBase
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
    private GameObject mGetGunImage;
    public GameObject ccGetGunImage
    {
        get
        {
            // Cached after one search of all children by name; a destroyed cached object tests
            // false with Unity's bool conversion and is searched for again.
            if (!mGetGunImage)
            {
                mGetGunImage = WJUtils.FindGameObjectByNameInAllChildren(gameObject, "GetGunImage");
            }
            return mGetGunImage;
        }
    }
    public Transform ccGetGunImageTransform { get { return ccGetGunImage.transform; } }
    private GameObject mGetClothImage;
    public GameObject ccGetClothImage
    {
        get
        {
            if (!mGetClothImage)
            {
                mGetClothImage = WJUtils.FindGameObjectByNameInAllChildren(gameObject, "GetClothImage");
            }
            return mGetClothImage;
        }
    }
    public Transform ccGetClothImageTransform { get { return ccGetClothImage.transform; } }
    private GameObject mNoGetGunImage;
    public GameObject ccNoGetGunImage
    {
        get
        {
            if (!mNoGetGunImage)
            {
                mNoGetGunImage = WJUtils.FindGameObjectByNameInAllChildren(gameObject, "NoGetGunImage");
            }
            return mNoGetGunImage;
        }
    }
    public Transform ccNoGetGunImageTransform { get { return ccNoGetGunImage.transform; } }
    private GameObject mNoGetClothImage;
    public GameObject ccNoGetClothImage
    {
        get
        {
            if (!mNoGetClothImage)
            {
                mNoGetClothImage = WJUtils.FindGameObjectByNameInAllChildren(gameObject, "NoGetClothImage");
            }
            return mNoGetClothImage;
        }
    }
    public Transform ccNoGetClothImageTransform { get { return ccNoGetClothImage.transform; } }
    private ParticleButton mNextButton_ParticleButton;
    public ParticleButton ccNextButton_ParticleButton
    {
        get
        {
            if (mNextButton_ParticleButton == null)
            {
                mNextButton_ParticleButton = WJUtils.FindGameObjectByNameInAllChildren(gameObject, "NextButton").GetComponent<ParticleButton>();
            }
            return mNextButton_ParticleButton;
        }
    }
    private Text mNextText_Text;
    public Text ccNextText_Text
    {
        get
        {
            if (mNextText_Text == null)
            {
                mNextText_Text = WJUtils.FindGameObjectByNameInAllChildren(gameObject, "NextText").GetComponent<Text>();
            }
            return mNextText_Text;
        }
    }
    #endregion

    //已开的箱子数
    public static int clickNum;
    //免费开的那个箱子
    public static int ClickIndex;
    //还没开出的奖：IsMoney 金币，Gun / Cloth 枪或皮肤的等级，NotGun / NotCloth 没有可给的枪或皮肤时的金币
    public static Dictionary<string, int> Prize;
    private List<DoublePrizeItem> items = new List<DoublePrizeItem>();

    public override void Init()
    {
        base.Init();
        // Three boxes are created once; Prize also always holds three entries: one money, one
        // gun-or-money, one skin-or-money.
        for (int i = 0; i < 3; i++)
        {
            DoublePrizeItem item = LoadPrefab.InstantiateDump("UI/Item/DoublePrizeItem", ccContent).GetComponent<DoublePrizeItem>();
            item.ChangeScale();
            items.Add(item);
        }
    }

    public override void TextInit()
    {
        ccNextText_Text.text = Common.GetString("@1012");
    }

    public override void AddClickListener()
    {
        ccNextButton_ParticleButton.onClick.AddListener(Next);
    }

    public override void BeforeOpen()
    {
        Root.LastLevelGold = UserData.Gold.GetInt();
        clickNum = 0;
        // -1 matches no box, so a ViewShow before a free box is recorded switches all three.
        ClickIndex = -1;
        FillPrize();
        foreach (DoublePrizeItem item in items)
        {
            item.ResetData();
            item.ccDoublePrizeItem_ParticleToggle.isOn = false;
        }
        // Hidden on every open so the result images of the last round don't carry over.
        ccGetGunImage.SetActive(false);
        ccGetClothImage.SetActive(false);
        ccNoGetGunImage.SetActive(false);
        ccNoGetClothImage.SetActive(false);
        ccNextButton_ParticleButton.gameObject.SetActive(false);
        // Paired with the removals in BeforeClose; RemoveListener matches these same method
        // delegates.
        SingletonTemplate<EventManager>.Instance.AddListener("BESTPRIZEPANEL_VIEWSHOW", ViewShow);
        SingletonTemplate<EventManager>.Instance.AddListener("BESTPRIZEPANEL_BUTTONOUT", ButtonOut);
    }

    private void FillPrize()
    {
        Prize = new Dictionary<string, int>();
        // Always present; the amount comes from Root.BestPrizePanelRangeMoney, which must be
        // non-empty.
        Prize.Add("IsMoney", Root.BestPrizePanelRangeMoney[Random.Range(0, Root.BestPrizePanelRangeMoney.Count)]);
        List<int> guns = Root.NotOwnGuns();
        // Exactly one of Gun or NotGun is added: with unowned guns [4, 6], Gun gets 4 or 6; with
        // none, NotGun gets a Root.BestMoney amount.
        if (guns.Count > 0)
        {
            Prize.Add("Gun", guns[Random.Range(0, guns.Count)]);
        }
        else
        {
            Prize.Add("NotGun", Root.BestMoney[Random.Range(0, Root.BestMoney.Count)]);
        }
        // Same rule for skins: Cloth or NotCloth, never both, so Prize ends with three keys.
        List<int> cloths = Root.NotGetClothLevelMethod();
        if (cloths.Count > 0)
        {
            Prize.Add("Cloth", cloths[Random.Range(0, cloths.Count)]);
        }
        else
        {
            Prize.Add("NotCloth", Root.BestMoney[Random.Range(0, Root.BestMoney.Count)]);
        }
    }

    //其余箱子改为看广告开
    private void ViewShow(params object[] pram)
    {
        for (int i = 0; i < items.Count; i++)
        {
            // The box opened for free keeps its state; the others switch to ad mode.
            if (i != ClickIndex)
            {
                items[i].ViewShow();
            }
        }
    }

    private void ButtonOut(params object[] pram)
    {
        ccNextButton_ParticleButton.gameObject.SetActive(true);
        // Shows the next button with an entrance scale tween.
        MyDotween.ScaleEntrance(ccNextButton_ParticleButton.transform, 0.2f);
    }

    private void Next()
    {
        // The level advances before the panel change, while this panel is still open.
        UIAPI.NextLevel();
        Root.ChangePanel(UIPanelType.DefultPanel, UIParentLayer.High, UIPanelType.DoublePrizePanel);
    }

    public override void BeforeClose()
    {
        base.BeforeClose();
        SingletonTemplate<EventManager>.Instance.RemoveListener("BESTPRIZEPANEL_VIEWSHOW", ViewShow);
        SingletonTemplate<EventManager>.Instance.RemoveListener("BESTPRIZEPANEL_BUTTONOUT", ButtonOut);
    }
}

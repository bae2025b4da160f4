/*
 * Runs a reward screen of nine boxes: Init creates the boxes once, and each BeforeOpen saves the
 * current gold in Root.LastLevelGold, zeroes the public static counters, draws a new top prize and
 * resets every box. The statics clickNum, ClickIndex, isBestPrizeOut and the prize fields are
 * public, so code outside the panel can read and change them between opens. Two events drive the
 * rest: BESTPRIZEPANEL_VIEWSHOW switches every box except ClickIndex to ad mode, and
 * BESTPRIZEPANEL_BUTTONOUT reveals the next button. The listeners are added in BeforeOpen and
 * removed in BeforeClose, so they are live only while the panel is open.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 最佳奖励面板：一排宝箱，第一个免费，之后的看广告开；每次打开选一个头奖（金币、没有的枪或皮肤），
/// 越往后开越容易开出头奖；开了第一个箱子后出现下一关按钮
/// </summary>
public class BestRaisePanel : UIBase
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
    //头奖已开出
    public static bool isBestPrizeOut;
    //头奖是金币、枪还是皮肤
    public static bool Ismoney;
    public static bool Isgun;
    public static bool isskin;
    public static int bestMoney;
    public static int ClothOrGunLevel;
    private List<PrizeItem> items = new List<PrizeItem>();

    public override void Init()
    {
        base.Init();
        // The box count is fixed here; reopening reuses these nine items and only resets them.
        for (int i = 0; i < 9; i++)
        {
            PrizeItem item = LoadPrefab.InstantiateDump("UI/Item/PrizeItem", ccContent).GetComponent<PrizeItem>();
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
        // -1 matches no box index, so a ViewShow before any free box is recorded switches all nine
        // boxes.
        ClickIndex = -1;
        isBestPrizeOut = false;
        ChooseBestPrize();
        foreach (PrizeItem item in items)
        {
            item.ResetData();
            item.ccPrizeItem_ParticleToggle.isOn = false;
        }
        // Stays hidden until BESTPRIZEPANEL_BUTTONOUT arrives.
        ccNextButton_ParticleButton.gameObject.SetActive(false);
        SingletonTemplate<EventManager>.Instance.AddListener("BESTPRIZEPANEL_VIEWSHOW", ViewShow);
        SingletonTemplate<EventManager>.Instance.AddListener("BESTPRIZEPANEL_BUTTONOUT", ButtonOut);
    }

    /// <summary>
    /// 头奖三选一，没有可给的枪或皮肤时给金币
    /// </summary>
    private void ChooseBestPrize()
    {
        List<int> guns = Root.NotOwnGuns();
        List<int> cloths = Root.NotGetClothLevelMethod();
        // Random.Range with ints excludes the upper bound, so type is 0, 1 or 2. Money wins for
        // type 0, and also when the drawn kind has nothing left: type 1 with no unowned guns gives
        // Isgun false, isskin false, Ismoney true.
        int type = Random.Range(0, 3);
        Isgun = type == 1 && guns.Count > 0;
        isskin = type == 2 && cloths.Count > 0;
        Ismoney = !Isgun && !isskin;
        // Drawn on every open, whatever the prize kind, so Root.BestMoney must not be empty or the
        // index throws.
        bestMoney = Root.BestMoney[Random.Range(0, Root.BestMoney.Count)];
        // When money is chosen, ClothOrGunLevel keeps the value from an earlier open.
        if (Isgun)
        {
            ClothOrGunLevel = guns[Random.Range(0, guns.Count)];
        }
        else if (isskin)
        {
            ClothOrGunLevel = cloths[Random.Range(0, cloths.Count)];
        }
    }

    //其余箱子改为看广告开
    private void ViewShow(params object[] pram)
    {
        for (int i = 0; i < items.Count; i++)
        {
            if (i != ClickIndex)
            {
                items[i].ViewShow();
            }
        }
    }

    private void ButtonOut(params object[] pram)
    {
        ccNextButton_ParticleButton.gameObject.SetActive(true);
        MyDotween.ScaleEntrance(ccNextButton_ParticleButton.transform, 0.2f);
    }

    private void Next()
    {
        UIAPI.NextLevel();
        Root.ChangePanel(UIPanelType.DefultPanel, UIParentLayer.High, UIPanelType.BestRaisePanel);
    }

    public override void BeforeClose()
    {
        base.BeforeClose();
        SingletonTemplate<EventManager>.Instance.RemoveListener("BESTPRIZEPANEL_VIEWSHOW", ViewShow);
        SingletonTemplate<EventManager>.Instance.RemoveListener("BESTPRIZEPANEL_BUTTONOUT", ButtonOut);
    }
}

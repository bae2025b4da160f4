/*
 * Shows the home screen: each open refreshes tips, the no-new-level note, the level title and one
 * marker per level of the current chapter. Markers come from a pool that starts with the
 * HomeDisItem in the prefab and grows by cloning it, so it never shrinks; unused markers are
 * hidden. Init stores the panel in the static instance and subscribes to TAPTOSTART, which swaps
 * the panel for DefultPanel on the Low layer; the listener is removed only in OnDestroy.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 主页：当前章节每关一个 HomeDisItem 标记（已通过、进行中、boss、未通过），
/// 全部通关后显示敬请期待新关卡，点击开始（TAPTOSTART）时关闭
/// </summary>
public class HomePanel : UIBase
{
    #region 组件
    private GameObject mLevelContent;
    public GameObject ccLevelContent
    {
        get
        {
            if (!mLevelContent)
            {
                mLevelContent = WJUtils.FindGameObjectByNameInAllChildren(gameObject, "LevelContent");
            }
            return mLevelContent;
        }
    }
    private HomeDisItem mHomeDisItem_HomeDisItem;
    public HomeDisItem ccHomeDisItem_HomeDisItem
    {
        get
        {
            if (mHomeDisItem_HomeDisItem == null)
            {
                mHomeDisItem_HomeDisItem = WJUtils.FindGameObjectByNameInAllChildren(gameObject, "HomeDisItem").GetComponent<HomeDisItem>();
            }
            return mHomeDisItem_HomeDisItem;
        }
    }
    private Text mLevelText_Text;
    public Text ccLevelText_Text
    {
        get
        {
            if (mLevelText_Text == null)
            {
                mLevelText_Text = WJUtils.FindGameObjectByNameInAllChildren(gameObject, "LevelText").GetComponent<Text>();
            }
            return mLevelText_Text;
        }
    }
    private Text mNoNewLevelText_Text;
    public Text ccNoNewLevelText_Text
    {
        get
        {
            if (mNoNewLevelText_Text == null)
            {
                mNoNewLevelText_Text = WJUtils.FindGameObjectByNameInAllChildren(gameObject, "NoNewLevelText").GetComponent<Text>();
            }
            return mNoNewLevelText_Text;
        }
    }
    private Button mGunButton_Button;
    public Button ccGunButton_Button
    {
        get
        {
            if (mGunButton_Button == null)
            {
                mGunButton_Button = WJUtils.FindGameObjectByNameInAllChildren(gameObject, "GunButton").GetComponent<Button>();
            }
            return mGunButton_Button;
        }
    }
    private Button mClothButton_Button;
    public Button ccClothButton_Button
    {
        get
        {
            if (mClothButton_Button == null)
            {
                mClothButton_Button = WJUtils.FindGameObjectByNameInAllChildren(gameObject, "ClothButton").GetComponent<Button>();
            }
            return mClothButton_Button;
        }
    }
    #endregion

    public static HomePanel instance;
    //已通关全部关卡，显示敬请期待新关卡
    public bool NoNewLevelTips;
    private List<HomeDisItem> disItems = new List<HomeDisItem>();

    public override void Init()
    {
        base.Init();
        // Set in Init, so instance stays null until the panel is first initialized.
        instance = this;
        disItems.Add(ccHomeDisItem_HomeDisItem);
        SingletonTemplate<EventManager>.Instance.AddListener("TAPTOSTART", ClosePanel);
    }

    public override void TextInit()
    {
        ccNoNewLevelText_Text.text = Common.GetString("@1076");
    }

    public override void AddClickListener()
    {
        // Both buttons open their panel on the Low layer in place of Home.
        ccGunButton_Button.onClick.AddListener(() => Root.ChangePanel(UIPanelType.GunPanel, UIParentLayer.Low, UIPanelType.HomePanel));
        ccClothButton_Button.onClick.AddListener(() => Root.ChangePanel(UIPanelType.ClothPanel, UIParentLayer.Low, UIPanelType.HomePanel));
    }

    public override void BeforeOpen()
    {
        Root.Instance.OpenTipsPanel();
        // NoNewLevelTips is read at every open, so it must be set before the panel opens to take
        // effect.
        ccNoNewLevelText_Text.gameObject.SetActive(NoNewLevelTips);
        ccLevelText_Text.text = string.Format(Common.GetString("@1002"), Root.GetLevel());
        ShowLevelItems();
    }

    /// <summary>
    /// 当前关卡所在章节的每一关一个标记，多余的标记隐藏
    /// </summary>
    private void ShowLevelItems()
    {
        int level = Root.CurentLevel();
        // Only levels sharing this chapter get markers, in the order LevelTemplate.Lis returns
        // them.
        int chapter = LevelTemplate.Tem(level).chapter;
        int index = 0;
        foreach (LevelTemplate tem in LevelTemplate.Lis())
        {
            if (tem.chapter != chapter) continue;
            // The pool grows by one when the chapter has more levels than markers; clones copy the
            // first marker and go under LevelContent.
            if (index == disItems.Count)
            {
                disItems.Add(Instantiate(disItems[0].gameObject, ccLevelContent.transform).GetComponent<HomeDisItem>());
            }
            HomeDisItem item = disItems[index++];
            item.gameObject.SetActive(true);
            // Reset before the new state is set, because pooled markers are reused from earlier
            // opens.
            item.ResetData();
            item.isBoss = tem.IsBoss;
            // Keys are parsed as ints and compared with the current level: at level 12 in a
            // chapter of 10 to 14, 10 and 11 are passed, 12 is in progress, 13 and 14 are not
            // passed.
            int key = int.Parse(tem.key);
            if (key < level)
            {
                item.SetPass(true);
                item.IsPass();
            }
            else if (key == level)
            {
                item.SetPass(false);
                item.IsPogress();
            }
            else
            {
                item.Nopass();
            }
        }
        // Hides markers left over from a longer chapter shown earlier.
        for (int i = index; i < disItems.Count; i++)
        {
            disItems[i].gameObject.SetActive(false);
        }
    }

    private void ClosePanel(params object[] pram)
    {
        Root.ChangePanel(UIPanelType.DefultPanel, UIParentLayer.Low, UIPanelType.HomePanel);
    }

    private void OnDestroy()
    {
        SingletonTemplate<EventManager>.Instance.RemoveListener("TAPTOSTART", ClosePanel);
    }
}

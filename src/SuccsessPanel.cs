/*
 * Level-complete panel. Every open shows the gold earned as "+" followed by GameManager.AddGold
 * and hands the saved gold total with 0.5 to MyDotween.GoldChange. The next button calls
 * UIAPI.NextLevel, then passes this panel on the High layer to Root.ChangePanel. Child components
 * are found by name on first access and cached.
 */
using DG.Tweening;
using UnityEngine.UI;

/// <summary>
/// 过关界面：显示本关获得的金币，点击下一关
/// </summary>
public class SuccsessPanel : UIBase
{
    /// <summary>
    /// Passed by ref, so MyDotween.GoldChange can store a tween here that lasts past the call.
    /// </summary>
    private Tweener goldTweener;
    private Text mGoldText_Text;
    public Text ccGoldText_Text
    {
        get
        {
            if (mGoldText_Text == null)
            {
                mGoldText_Text = WJUtils.FindGameObjectByNameInAllChildren(gameObject, "GoldText").GetComponent<Text>();
            }
            return mGoldText_Text;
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
        // Set on each open from the value at that moment, e.g. AddGold 50 shows "+50".
        ccGoldText_Text.text = "+" + GameManager.AddGold;
        MyDotween.GoldChange(ref goldTweener, UserData.Gold.GetInt(), 0.5f, null);
    }

    void Next()
    {
        UIAPI.NextLevel();
        Root.ChangePanel(UIPanelType.DefultPanel, UIParentLayer.High, UIPanelType.SuccsessPanel);
    }
}

/*
 * Panel shown when a level is lost, with a replay button and a skip button whose labels come from
 * Common.GetString keys. Each child component is found by name on first access and cached.
 * UIManager's one-time hooks set the texts and click handlers, and every open first passes
 * KillPeoplePanel to Root.ChangePanel. Either button runs its UIAPI level action, then passes this
 * panel on the High layer to Root.ChangePanel.
 */
using UnityEngine.UI;

/// <summary>
/// 失败界面：重玩本关或跳过本关；杀死人质时由 KillPeoplePanel 打开，打开时关闭它
/// </summary>
public class LosePanel : UIBase
{
    private ParticleButton mReplayButton_ParticleButton;
    /// <summary>
    /// Found by child name on the first read and cached in the field; if GetComponent gives null,
    /// every later read searches again. The other cc properties here work the same way.
    /// </summary>
    public ParticleButton ccReplayButton_ParticleButton
    {
        get
        {
            if (mReplayButton_ParticleButton == null)
            {
                mReplayButton_ParticleButton = WJUtils.FindGameObjectByNameInAllChildren(gameObject, "ReplayButton").GetComponent<ParticleButton>();
            }
            return mReplayButton_ParticleButton;
        }
    }
    private Text mReplayText_Text;
    public Text ccReplayText_Text
    {
        get
        {
            if (mReplayText_Text == null)
            {
                mReplayText_Text = WJUtils.FindGameObjectByNameInAllChildren(gameObject, "ReplayText").GetComponent<Text>();
            }
            return mReplayText_Text;
        }
    }
    private ParticleButton mSkipButton_ParticleButton;
    public ParticleButton ccSkipButton_ParticleButton
    {
        get
        {
            if (mSkipButton_ParticleButton == null)
            {
                mSkipButton_ParticleButton = WJUtils.FindGameObjectByNameInAllChildren(gameObject, "SkipButton").GetComponent<ParticleButton>();
            }
            return mSkipButton_ParticleButton;
        }
    }
    private Text mSkipText_Text;
    public Text ccSkipText_Text
    {
        get
        {
            if (mSkipText_Text == null)
            {
                mSkipText_Text = WJUtils.FindGameObjectByNameInAllChildren(gameObject, "SkipText").GetComponent<Text>();
            }
            return mSkipText_Text;
        }
    }

    /// <summary>
    /// Runs once, when UIManager first creates the panel, so these texts are not set again on later
    /// opens.
    /// </summary>
    public override void TextInit()
    {
        ccReplayText_Text.text = Common.GetString("@1011");
        ccSkipText_Text.text = Common.GetString("@1013");
    }

    public override void AddClickListener()
    {
        ccReplayButton_ParticleButton.onClick.AddListener(Replay);
        ccSkipButton_ParticleButton.onClick.AddListener(Skip);
    }

    public override void BeforeOpen()
    {
        Root.ChangePanel(UIPanelType.DefultPanel, UIParentLayer.System, UIPanelType.KillPeoplePanel);
    }

    //重玩：从当前检查点重新开始
    void Replay()
    {
        UIAPI.ReplayLevel();
        Root.ChangePanel(UIPanelType.DefultPanel, UIParentLayer.High, UIPanelType.LosePanel);
    }

    //跳过本关
    void Skip()
    {
        UIAPI.SkipLevel();
        Root.ChangePanel(UIPanelType.DefultPanel, UIParentLayer.High, UIPanelType.LosePanel);
    }
}

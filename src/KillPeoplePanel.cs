/*
 * Runs a loss sequence: it animates the CanvasGroup of an outline group with MyDotween helpers and
 * then opens the lose panel. Init stores this object in a static field and fills the tip text from
 * a string key. BeforeOpen resets the counter, hides the group, sets the first sprite and raises
 * BGIMAGE_SHOW with true. LateOpen starts FloatOut, whose callback starts a FloatCircle tween kept
 * in the tweener field. Each FloatCircle callback raises num, and the fifth kills the tween, turns
 * the background off, opens the lose panel and swaps the sprite.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class KillPeoplePanel : UIBase
{
    /// <summary>
    /// Lazily cached handle to the panel's own object and its components. GameObject and Transform
    /// checks use Unity's bool conversion and component checks use Unity's overloaded ==, so
    /// destroyed references are fetched again.
    /// </summary>
    private GameObject mKillPeoplePanel;
    public GameObject ccKillPeoplePanel
    {
        get
        {
            if (!mKillPeoplePanel)
            {
                mKillPeoplePanel = gameObject;
            }
            return mKillPeoplePanel;
        }
    }
    private Transform mKillPeoplePanelTransform;
    public Transform ccKillPeoplePanelTransform
    {
        get
        {
            if (!mKillPeoplePanelTransform)
            {
                mKillPeoplePanelTransform = ccKillPeoplePanel.transform;
            }
            return mKillPeoplePanelTransform;
        }
    }
    private RectTransform mKillPeoplePanel_RectTransform;
    public RectTransform ccKillPeoplePanel_RectTransform
    {
        get
        {
            if (mKillPeoplePanel_RectTransform == null)
            {
                mKillPeoplePanel_RectTransform = ccKillPeoplePanel.GetComponent<RectTransform>();
            }
            return mKillPeoplePanel_RectTransform;
        }
    }
    private CanvasRenderer mKillPeoplePanel_CanvasRenderer;
    public CanvasRenderer ccKillPeoplePanel_CanvasRenderer
    {
        get
        {
            if (mKillPeoplePanel_CanvasRenderer == null)
            {
                mKillPeoplePanel_CanvasRenderer = ccKillPeoplePanel.GetComponent<CanvasRenderer>();
            }
            return mKillPeoplePanel_CanvasRenderer;
        }
    }
    private Image mKillPeoplePanel_Image;
    public Image ccKillPeoplePanel_Image
    {
        get
        {
            if (mKillPeoplePanel_Image == null)
            {
                mKillPeoplePanel_Image = ccKillPeoplePanel.GetComponent<Image>();
            }
            return mKillPeoplePanel_Image;
        }
    }

    /// <summary>
    /// The outline image is looked up by its child name string. Its Image gets one sprite in
    /// BeforeOpen and a different one once the fifth FloatCircle callback fires.
    /// </summary>
    private GameObject mCryOutLineImage;
    public GameObject ccCryOutLineImage
    {
        get
        {
            if (!mCryOutLineImage)
            {
                mCryOutLineImage = gameObject.FindGameObjectByNameInAllChildren("CryOutLineImage");
            }
            return mCryOutLineImage;
        }
    }
    private Transform mCryOutLineImageTransform;
    public Transform ccCryOutLineImageTransform
    {
        get
        {
            if (!mCryOutLineImageTransform)
            {
                mCryOutLineImageTransform = ccCryOutLineImage.transform;
            }
            return mCryOutLineImageTransform;
        }
    }
    private RectTransform mCryOutLineImage_RectTransform;
    public RectTransform ccCryOutLineImage_RectTransform
    {
        get
        {
            if (mCryOutLineImage_RectTransform == null)
            {
                mCryOutLineImage_RectTransform = ccCryOutLineImage.GetComponent<RectTransform>();
            }
            return mCryOutLineImage_RectTransform;
        }
    }
    private CanvasRenderer mCryOutLineImage_CanvasRenderer;
    public CanvasRenderer ccCryOutLineImage_CanvasRenderer
    {
        get
        {
            if (mCryOutLineImage_CanvasRenderer == null)
            {
                mCryOutLineImage_CanvasRenderer = ccCryOutLineImage.GetComponent<CanvasRenderer>();
            }
            return mCryOutLineImage_CanvasRenderer;
        }
    }
    private Image mCryOutLineImage_Image;
    public Image ccCryOutLineImage_Image
    {
        get
        {
            if (mCryOutLineImage_Image == null)
            {
                mCryOutLineImage_Image = ccCryOutLineImage.GetComponent<Image>();
            }
            return mCryOutLineImage_Image;
        }
    }

    /// <summary>
    /// Children are found by name through FindGameObjectByNameInAllChildren. The CanvasGroup is the
    /// target of both FloatOut and FloatCircle, and BeforeOpen sets its alpha to 0 before either
    /// runs.
    /// </summary>
    private GameObject mOutlineParent;
    public GameObject ccOutlineParent
    {
        get
        {
            if (!mOutlineParent)
            {
                mOutlineParent = gameObject.FindGameObjectByNameInAllChildren("OutlineParent");
            }
            return mOutlineParent;
        }
    }
    private Transform mOutlineParentTransform;
    public Transform ccOutlineParentTransform
    {
        get
        {
            if (!mOutlineParentTransform)
            {
                mOutlineParentTransform = ccOutlineParent.transform;
            }
            return mOutlineParentTransform;
        }
    }
    /// <summary>
    /// Component getters use == null rather than the bool conversion. For Unity objects both treat
    /// a destroyed component as null, so the cached value is refetched the same way.
    /// </summary>
    private RectTransform mOutlineParent_RectTransform;
    public RectTransform ccOutlineParent_RectTransform
    {
        get
        {
            if (mOutlineParent_RectTransform == null)
            {
                mOutlineParent_RectTransform = ccOutlineParent.GetComponent<RectTransform>();
            }
            return mOutlineParent_RectTransform;
        }
    }
    private CanvasGroup mOutlineParent_CanvasGroup;
    public CanvasGroup ccOutlineParent_CanvasGroup
    {
        get
        {
            if (mOutlineParent_CanvasGroup == null)
            {
                mOutlineParent_CanvasGroup = ccOutlineParent.GetComponent<CanvasGroup>();
            }
            return mOutlineParent_CanvasGroup;
        }
    }

    /// <summary>
    /// The Text found here is written only once, in Init, so the tip stays fixed across later
    /// openings.
    /// </summary>
    private GameObject mLoseTisText;
    public GameObject ccLoseTisText
    {
        get
        {
            if (!mLoseTisText)
            {
                mLoseTisText = gameObject.FindGameObjectByNameInAllChildren("LoseTisText");
            }
            return mLoseTisText;
        }
    }
    private Transform mLoseTisTextTransform;
    public Transform ccLoseTisTextTransform
    {
        get
        {
            if (!mLoseTisTextTransform)
            {
                mLoseTisTextTransform = ccLoseTisText.transform;
            }
            return mLoseTisTextTransform;
        }
    }
    private RectTransform mLoseTisText_RectTransform;
    public RectTransform ccLoseTisText_RectTransform
    {
        get
        {
            if (mLoseTisText_RectTransform == null)
            {
                mLoseTisText_RectTransform = ccLoseTisText.GetComponent<RectTransform>();
            }
            return mLoseTisText_RectTransform;
        }
    }
    private CanvasRenderer mLoseTisText_CanvasRenderer;
    public CanvasRenderer ccLoseTisText_CanvasRenderer
    {
        get
        {
            if (mLoseTisText_CanvasRenderer == null)
            {
                mLoseTisText_CanvasRenderer = ccLoseTisText.GetComponent<CanvasRenderer>();
            }
            return mLoseTisText_CanvasRenderer;
        }
    }
    private Text mLoseTisText_Text;
    public Text ccLoseTisText_Text
    {
        get
        {
            if (mLoseTisText_Text == null)
            {
                mLoseTisText_Text = ccLoseTisText.GetComponent<Text>();
            }
            return mLoseTisText_Text;
        }
    }
    /// <summary>
    /// Lazily cached handles for the CryImage child, found by name like the other children.
    /// </summary>
    private GameObject mCryImage;
    public GameObject ccCryImage
    {
        get
        {
            if (!mCryImage)
            {
                mCryImage = gameObject.FindGameObjectByNameInAllChildren("CryImage");
            }
            return mCryImage;
        }
    }
    private Transform mCryImageTransform;
    public Transform ccCryImageTransform
    {
        get
        {
            if (!mCryImageTransform)
            {
                mCryImageTransform = ccCryImage.transform;
            }
            return mCryImageTransform;
        }
    }
    private RectTransform mCryImage_RectTransform;
    public RectTransform ccCryImage_RectTransform
    {
        get
        {
            if (mCryImage_RectTransform == null)
            {
                mCryImage_RectTransform = ccCryImage.GetComponent<RectTransform>();
            }
            return mCryImage_RectTransform;
        }
    }
    private CanvasRenderer mCryImage_CanvasRenderer;
    public CanvasRenderer ccCryImage_CanvasRenderer
    {
        get
        {
            if (mCryImage_CanvasRenderer == null)
            {
                mCryImage_CanvasRenderer = ccCryImage.GetComponent<CanvasRenderer>();
            }
            return mCryImage_CanvasRenderer;
        }
    }
    private Image mCryImage_Image;
    public Image ccCryImage_Image
    {
        get
        {
            if (mCryImage_Image == null)
            {
                mCryImage_Image = ccCryImage.GetComponent<Image>();
            }
            return mCryImage_Image;
        }
    }

    /// <summary>
    /// Counts FloatCircle callbacks for the current opening. BeforeOpen resets it to 0 so each
    /// opening needs five fresh callbacks.
    /// </summary>
    private int num;
    /// <summary>
    /// Set in Init. If several panels are initialised, the last one to run Init is the one stored
    /// here.
    /// </summary>
    public static KillPeoplePanel instance;
    public override void Init()
    {
        base.Init();
        instance = this;
        // string.Format receives only the looked-up string with no arguments, so the text is that
        // string after format-brace processing.
        ccLoseTisText_Text.text = string.Format(Common.GetString("@1033"));
    }

    public override void BeforeOpen()
    {
        // Resetting num here matters: without it, a second opening would start from the previous
        // count and could reach the threshold early.
        num = 0;
        // Starts the outline group fully transparent, so FloatOut in LateOpen begins from an
        // invisible group.
        ccOutlineParent_CanvasGroup.alpha = 0;
        ccCryOutLineImage_Image.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game, "jiesuan_crykuang2");
        SingletonTemplate<EventManager>.Instance.Dispatch(EventType.BGIMAGE_SHOW, true);
    }

    public override  void LateOpen()
    {
        base.LateOpen();
        // FloatOutCallBack is handed to FloatOut, and the looping stage starts from that callback
        // rather than here.
        MyDotween.FloatOut(ccOutlineParent_CanvasGroup, .5f, FloatOutCallBack, .5f);
    }

    private void FloatOutCallBack()
    {
        
            // tweener is passed by ref so the helper can store the tween it creates in the field.
            // That stored tween is the one FloatCiecleCallBack later kills.
            MyDotween.FloatCircle(ref tweener, ccOutlineParent_CanvasGroup, 0.5f, FloatCiecleCallBack);
       
    }

    /// <summary>
    /// Holds the FloatCircle tween. It is only assigned through the ref argument above, so Kill
    /// relies on that assignment having happened.
    /// </summary>
    private Tweener tweener;

    private void FloatCiecleCallBack()
    {
        // Starting from num = 0, the calls raise it to 1, 2, 3 and 4 with no effect. The fifth
        // call makes num 5, which passes num >= 5 and ends the sequence.
        num++;
        if (num >= 5)
        {
            // Kill is the DOTween call that stops the tween, so the group stops animating before
            // the lose panel opens.
            tweener.Kill();
            SingletonTemplate<EventManager>.Instance.Dispatch(EventType.BGIMAGE_SHOW, false);
            UIAPI.OpenLosePanel();
            // Changes the outline Image to the other atlas sprite. BeforeOpen sets it back to the
            // first sprite on the next opening.
            ccCryOutLineImage_Image.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game, "jiesuan_crykuang");

        }
    }
}

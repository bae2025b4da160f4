/*
 * Drives a full-panel image with MyDotween around panel changes and tells listeners whether the
 * background image should show. BeforeOpen zeroes the image alpha, subscribes ClosePanel to
 * CLOSE_KEEPOUPANEL and raises BGIMAGE_SHOW with true. LateOpen hides the boss blood bar if it is
 * visible, then calls FacadeImage with a callback that changes to HomePanel. A later
 * CLOSE_KEEPOUPANEL event makes ClosePanel call FacadeImage again, and that callback raises
 * BGIMAGE_SHOW with false and changes away from KeepOutPanel. BeforeClose drops the subscription.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class KeepOutPanel : UIBase
{
    /// <summary>
    /// Lazily cached handles to the panel's own object and components. The GameObject and Transform
    /// use Unity's bool conversion and the components use Unity's overloaded ==, so a destroyed
    /// cached object reads as null and is fetched again.
    /// </summary>
    private GameObject mKeepOutPanel;
    public GameObject ccKeepOutPanel
    {
        get
        {
            if (!mKeepOutPanel)
            {
                mKeepOutPanel = gameObject;
            }
            return mKeepOutPanel;
        }
    }
    private Transform mKeepOutPanelTransform;
    public Transform ccKeepOutPanelTransform
    {
        get
        {
            if (!mKeepOutPanelTransform)
            {
                mKeepOutPanelTransform = ccKeepOutPanel.transform;
            }
            return mKeepOutPanelTransform;
        }
    }
    private RectTransform mKeepOutPanel_RectTransform;
    public RectTransform ccKeepOutPanel_RectTransform
    {
        get
        {
            if (mKeepOutPanel_RectTransform == null)
            {
                mKeepOutPanel_RectTransform = ccKeepOutPanel.GetComponent<RectTransform>();
            }
            return mKeepOutPanel_RectTransform;
        }
    }
    private CanvasRenderer mKeepOutPanel_CanvasRenderer;
    public CanvasRenderer ccKeepOutPanel_CanvasRenderer
    {
        get
        {
            if (mKeepOutPanel_CanvasRenderer == null)
            {
                mKeepOutPanel_CanvasRenderer = ccKeepOutPanel.GetComponent<CanvasRenderer>();
            }
            return mKeepOutPanel_CanvasRenderer;
        }
    }
    private Image mKeepOutPanel_Image;
    public Image ccKeepOutPanel_Image
    {
        get
        {
            if (mKeepOutPanel_Image == null)
            {
                mKeepOutPanel_Image = ccKeepOutPanel.GetComponent<Image>();
            }
            return mKeepOutPanel_Image;
        }
    }

    public override void BeforeOpen()
    {
        AddListener();
        KeepOutPanelImageColor();
        SingletonTemplate<EventManager>.Instance.Dispatch(EventType.BGIMAGE_SHOW, true);
        // Only when a TipsPanel instance exists and its object is active does this call
        // ChangePanel with TipsPanel as the last argument. If the instance is null or inactive,
        // nothing is changed.
        if (TipsPanel.instance != null && TipsPanel.instance.gameObject.activeSelf)
        {
            Root.ChangePanel(UIPanelType.DefultPanel, UIParentLayer.DefultPanelLayer,
                UIPanelType.TipsPanel);
        }
    }

    private void AddListener()
    {
        SingletonTemplate<EventManager>.Instance.AddListener(EventType.CLOSE_KEEPOUPANEL, ClosePanel);
    }

    /// <summary>
    /// Copies the current colour and zeroes only alpha, keeping RGB. The image therefore starts
    /// invisible before LateOpen calls FacadeImage with 1f.
    /// </summary>
    private void KeepOutPanelImageColor()
    {
        Color color = ccKeepOutPanel_Image.color;
        color.a = 0f;
        ccKeepOutPanel_Image.color = color;
    }

    private void BossLevel()
    {
        if (BossPanel.Instance != null && BossPanel.Instance.ccBossBloodBGImage_CanvasGroup.alpha>0)
        {
            BossPanel.Instance.HideBossBlood();
        }
    }

    public override void LateOpen()
    {
        BossLevel();
        base.LateOpen();
        // The change to HomePanel sits in the callback rather than after the call, so it waits on
        // whatever FacadeImage does with that callback.
        MyDotween.FacadeImage(this.transform, 1f, 1f, () =>
        {
            Root.ChangePanel(UIPanelType.HomePanel, UIParentLayer.Low, UIPanelType.DefultPanel);
        }, 0f);
    }

    private void ClosePanel(params object[] pram)
    {
        // Same call as in LateOpen, but with 0f in place of the first 1f and 1f as the last
        // argument. Its callback clears the background flag before changing panels away from
        // KeepOutPanel.
        MyDotween.FacadeImage(this.transform, 0f, 1f, () =>
        {
            SingletonTemplate<EventManager>.Instance.Dispatch(EventType.BGIMAGE_SHOW, false);
            Root.ChangePanel(UIPanelType.DefultPanel, UIParentLayer.DefultPanelLayer,
               UIPanelType.KeepOutPanel);
        },1f);
    }

    public override void BeforeClose()
    {
        base.BeforeClose();
        // Pairs with AddListener in BeforeOpen. Without this removal, ClosePanel would stay
        // subscribed after the panel has closed.
        SingletonTemplate<EventManager>.Instance.RemoveListener(EventType.CLOSE_KEEPOUPANEL, ClosePanel);
    }
}

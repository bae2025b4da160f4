/*
 * Runs a boss health-bar panel. It finds its child UI objects by name and caches them on first
 * use. When the panel opens, it resets the bar and makes the tips image blink a fixed number of
 * times, then fades in the boss bar. While the bar is shown, it resizes to the current and maximum
 * HP it receives through events. When HP reaches zero, it fades out and hands over to the default
 * panel. The code keeps two pieces of shared state, baseWidth and the blink counter num, which
 * BeforeOpen resets; BeforeClose removes the listeners that BeforeOpen adds.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class BossPanel : UIBase {
    /// <summary>
    /// Each UI element has its own group of reference fields: GameObject, Transform and components.
    /// The fields start unset, and the matching cc property fills each one the first time it is
    /// read.
    /// </summary>
    GameObject mBossPanel;
    Transform mBossPanelTransform;
    RectTransform mBossPanel_RectTransform;
    CanvasRenderer mBossPanel_CanvasRenderer;
    Image mBossPanel_Image;

    GameObject mTipsImage;
    Transform mTipsImageTransform;
    RectTransform mTipsImage_RectTransform;
    CanvasRenderer mTipsImage_CanvasRenderer;
    Image mTipsImage_Image;
    CanvasGroup mTipsImage_CanvasGroup;

    GameObject mTipsTexImage;
    Transform mTipsTexImageTransform;
    RectTransform mTipsTexImage_RectTransform;
    CanvasRenderer mTipsTexImage_CanvasRenderer;
    Image mTipsTexImage_Image;

    GameObject mUpImage;
    Transform mUpImageTransform;
    RectTransform mUpImage_RectTransform;
    CanvasRenderer mUpImage_CanvasRenderer;
    Image mUpImage_Image;

    GameObject mLowImage;
    Transform mLowImageTransform;
    RectTransform mLowImage_RectTransform;
    CanvasRenderer mLowImage_CanvasRenderer;
    Image mLowImage_Image;

    GameObject mBossBloodBGImage;
    Transform mBossBloodBGImageTransform;
    RectTransform mBossBloodBGImage_RectTransform;
    CanvasRenderer mBossBloodBGImage_CanvasRenderer;
    Image mBossBloodBGImage_Image;
    CanvasGroup mBossBloodBGImage_CanvasGroup;

    GameObject mBloodImage;
    Transform mBloodImageTransform;
    RectTransform mBloodImage_RectTransform;
    CanvasRenderer mBloodImage_CanvasRenderer;
    Image mBloodImage_Image;

    GameObject mSchedueBGImage;
    Transform mSchedueBGImageTransform;
    RectTransform mSchedueBGImage_RectTransform;
    CanvasRenderer mSchedueBGImage_CanvasRenderer;
    Image mSchedueBGImage_Image;
    Mask mSchedueBGImage_Mask;

    GameObject mSchedueImage;
    Transform mSchedueImageTransform;
    RectTransform mSchedueImage_RectTransform;
    CanvasRenderer mSchedueImage_CanvasRenderer;
    Image mSchedueImage_Image;

    GameObject mHeadImage;
    Transform mHeadImageTransform;
    RectTransform mHeadImage_RectTransform;
    CanvasRenderer mHeadImage_CanvasRenderer;
    Image mHeadImage_Image;

    /// <summary>
    /// Returns and caches this component's own GameObject. Unity's bool conversion treats a
    /// destroyed object as false, so a destroyed reference is fetched again on the next read.
    /// </summary>
    public GameObject ccBossPanel {//BossPanel
        get {
            if (!mBossPanel)
                mBossPanel = this.gameObject;
            return mBossPanel;
        }
    }

    public Transform ccBossPanelTransform {//BossPanel
        get {
            if (!mBossPanelTransform)
                mBossPanelTransform = ccBossPanel.transform;
            return mBossPanelTransform;
        }
    }

    /// <summary>
    /// Every component getter follows one pattern: call GetComponent on the owning object whenever
    /// the field compares equal to null, then reuse the result. If the component is absent,
    /// GetComponent returns null, so the lookup repeats on every read.
    /// </summary>
    public RectTransform ccBossPanel_RectTransform {//BossPanel
        get {
            if (mBossPanel_RectTransform == null)
                mBossPanel_RectTransform = ccBossPanel.GetComponent<RectTransform>();
            return mBossPanel_RectTransform;
        }
    }

    public CanvasRenderer ccBossPanel_CanvasRenderer {//BossPanel
        get {
            if (mBossPanel_CanvasRenderer == null)
                mBossPanel_CanvasRenderer = ccBossPanel.GetComponent<CanvasRenderer>();
            return mBossPanel_CanvasRenderer;
        }
    }

    public Image ccBossPanel_Image {//BossPanel
        get {
            if (mBossPanel_Image == null)
                mBossPanel_Image = ccBossPanel.GetComponent<Image>();
            return mBossPanel_Image;
        }
    }

    /// <summary>
    /// On first use, looks up the child named "TipsImage" through WJUtils and caches whatever comes
    /// back. Each child getter below works the same way with its own name string, which must match
    /// the object's name in the hierarchy.
    /// </summary>
    public GameObject ccTipsImage {//TipsImage
        get {
            if (!mTipsImage)
                mTipsImage = WJUtils.FindGameObjectByNameInAllChildren(this.gameObject, "TipsImage");
            return mTipsImage;
        }
    }

    /// <summary>
    /// Transform getters go through the GameObject getter, so reading a Transform first also
    /// triggers the name lookup.
    /// </summary>
    public Transform ccTipsImageTransform {//TipsImage
        get {
            if (!mTipsImageTransform)
                mTipsImageTransform = ccTipsImage.transform;
            return mTipsImageTransform;
        }
    }

    public RectTransform ccTipsImage_RectTransform {//TipsImage
        get {
            if (mTipsImage_RectTransform == null)
                mTipsImage_RectTransform = ccTipsImage.GetComponent<RectTransform>();
            return mTipsImage_RectTransform;
        }
    }

    public CanvasRenderer ccTipsImage_CanvasRenderer {//TipsImage
        get {
            if (mTipsImage_CanvasRenderer == null)
                mTipsImage_CanvasRenderer = ccTipsImage.GetComponent<CanvasRenderer>();
            return mTipsImage_CanvasRenderer;
        }
    }

    public Image ccTipsImage_Image {//TipsImage
        get {
            if (mTipsImage_Image == null)
                mTipsImage_Image = ccTipsImage.GetComponent<Image>();
            return mTipsImage_Image;
        }
    }

    /// <summary>
    /// This CanvasGroup is the handle through which InitShow, LateOpen, First, Float and CallBack
    /// all work on the tips image, by way of its alpha.
    /// </summary>
    public CanvasGroup ccTipsImage_CanvasGroup {//TipsImage
        get {
            if (mTipsImage_CanvasGroup == null)
                mTipsImage_CanvasGroup = ccTipsImage.GetComponent<CanvasGroup>();
            return mTipsImage_CanvasGroup;
        }
    }

    public GameObject ccTipsTexImage {//TipsTexImage
        get {
            if (!mTipsTexImage)
                mTipsTexImage = WJUtils.FindGameObjectByNameInAllChildren(this.gameObject, "TipsTexImage");
            return mTipsTexImage;
        }
    }

    public Transform ccTipsTexImageTransform {//TipsTexImage
        get {
            if (!mTipsTexImageTransform)
                mTipsTexImageTransform = ccTipsTexImage.transform;
            return mTipsTexImageTransform;
        }
    }

    public RectTransform ccTipsTexImage_RectTransform {//TipsTexImage
        get {
            if (mTipsTexImage_RectTransform == null)
                mTipsTexImage_RectTransform = ccTipsTexImage.GetComponent<RectTransform>();
            return mTipsTexImage_RectTransform;
        }
    }

    public CanvasRenderer ccTipsTexImage_CanvasRenderer {//TipsTexImage
        get {
            if (mTipsTexImage_CanvasRenderer == null)
                mTipsTexImage_CanvasRenderer = ccTipsTexImage.GetComponent<CanvasRenderer>();
            return mTipsTexImage_CanvasRenderer;
        }
    }

    public Image ccTipsTexImage_Image {//TipsTexImage
        get {
            if (mTipsTexImage_Image == null)
                mTipsTexImage_Image = ccTipsTexImage.GetComponent<Image>();
            return mTipsTexImage_Image;
        }
    }

    public GameObject ccUpImage {//UpImage
        get {
            if (!mUpImage)
                mUpImage = WJUtils.FindGameObjectByNameInAllChildren(this.gameObject, "UpImage");
            return mUpImage;
        }
    }

    public Transform ccUpImageTransform {//UpImage
        get {
            if (!mUpImageTransform)
                mUpImageTransform = ccUpImage.transform;
            return mUpImageTransform;
        }
    }

    public RectTransform ccUpImage_RectTransform {//UpImage
        get {
            if (mUpImage_RectTransform == null)
                mUpImage_RectTransform = ccUpImage.GetComponent<RectTransform>();
            return mUpImage_RectTransform;
        }
    }

    public CanvasRenderer ccUpImage_CanvasRenderer {//UpImage
        get {
            if (mUpImage_CanvasRenderer == null)
                mUpImage_CanvasRenderer = ccUpImage.GetComponent<CanvasRenderer>();
            return mUpImage_CanvasRenderer;
        }
    }

    public Image ccUpImage_Image {//UpImage
        get {
            if (mUpImage_Image == null)
                mUpImage_Image = ccUpImage.GetComponent<Image>();
            return mUpImage_Image;
        }
    }

    public GameObject ccLowImage {//LowImage
        get {
            if (!mLowImage)
                mLowImage = WJUtils.FindGameObjectByNameInAllChildren(this.gameObject, "LowImage");
            return mLowImage;
        }
    }

    public Transform ccLowImageTransform {//LowImage
        get {
            if (!mLowImageTransform)
                mLowImageTransform = ccLowImage.transform;
            return mLowImageTransform;
        }
    }

    public RectTransform ccLowImage_RectTransform {//LowImage
        get {
            if (mLowImage_RectTransform == null)
                mLowImage_RectTransform = ccLowImage.GetComponent<RectTransform>();
            return mLowImage_RectTransform;
        }
    }

    public CanvasRenderer ccLowImage_CanvasRenderer {//LowImage
        get {
            if (mLowImage_CanvasRenderer == null)
                mLowImage_CanvasRenderer = ccLowImage.GetComponent<CanvasRenderer>();
            return mLowImage_CanvasRenderer;
        }
    }

    public Image ccLowImage_Image {//LowImage
        get {
            if (mLowImage_Image == null)
                mLowImage_Image = ccLowImage.GetComponent<Image>();
            return mLowImage_Image;
        }
    }

    public GameObject ccBossBloodBGImage {//BossBloodBGImage
        get {
            if (!mBossBloodBGImage)
                mBossBloodBGImage = WJUtils.FindGameObjectByNameInAllChildren(this.gameObject, "BossBloodBGImage");
            return mBossBloodBGImage;
        }
    }

    public Transform ccBossBloodBGImageTransform {//BossBloodBGImage
        get {
            if (!mBossBloodBGImageTransform)
                mBossBloodBGImageTransform = ccBossBloodBGImage.transform;
            return mBossBloodBGImageTransform;
        }
    }

    public RectTransform ccBossBloodBGImage_RectTransform {//BossBloodBGImage
        get {
            if (mBossBloodBGImage_RectTransform == null)
                mBossBloodBGImage_RectTransform = ccBossBloodBGImage.GetComponent<RectTransform>();
            return mBossBloodBGImage_RectTransform;
        }
    }

    public CanvasRenderer ccBossBloodBGImage_CanvasRenderer {//BossBloodBGImage
        get {
            if (mBossBloodBGImage_CanvasRenderer == null)
                mBossBloodBGImage_CanvasRenderer = ccBossBloodBGImage.GetComponent<CanvasRenderer>();
            return mBossBloodBGImage_CanvasRenderer;
        }
    }

    public Image ccBossBloodBGImage_Image {//BossBloodBGImage
        get {
            if (mBossBloodBGImage_Image == null)
                mBossBloodBGImage_Image = ccBossBloodBGImage.GetComponent<Image>();
            return mBossBloodBGImage_Image;
        }
    }

    /// <summary>
    /// The alpha of this group hides and reveals the whole boss bar. InitShow sets it to 0,
    /// CallBack passes it to FloatOut, and HideBossBlood passes it to Float before the panel
    /// switch.
    /// </summary>
    public CanvasGroup ccBossBloodBGImage_CanvasGroup {//BossBloodBGImage
        get {
            if (mBossBloodBGImage_CanvasGroup == null)
                mBossBloodBGImage_CanvasGroup = ccBossBloodBGImage.GetComponent<CanvasGroup>();
            return mBossBloodBGImage_CanvasGroup;
        }
    }

    public GameObject ccBloodImage {//BloodImage
        get {
            if (!mBloodImage)
                mBloodImage = WJUtils.FindGameObjectByNameInAllChildren(this.gameObject, "BloodImage");
            return mBloodImage;
        }
    }

    public Transform ccBloodImageTransform {//BloodImage
        get {
            if (!mBloodImageTransform)
                mBloodImageTransform = ccBloodImage.transform;
            return mBloodImageTransform;
        }
    }

    /// <summary>
    /// The rect width of BloodImage is the reference width captured into baseWidth when the panel
    /// opens.
    /// </summary>
    public RectTransform ccBloodImage_RectTransform {//BloodImage
        get {
            if (mBloodImage_RectTransform == null)
                mBloodImage_RectTransform = ccBloodImage.GetComponent<RectTransform>();
            return mBloodImage_RectTransform;
        }
    }

    public CanvasRenderer ccBloodImage_CanvasRenderer {//BloodImage
        get {
            if (mBloodImage_CanvasRenderer == null)
                mBloodImage_CanvasRenderer = ccBloodImage.GetComponent<CanvasRenderer>();
            return mBloodImage_CanvasRenderer;
        }
    }

    public Image ccBloodImage_Image {//BloodImage
        get {
            if (mBloodImage_Image == null)
                mBloodImage_Image = ccBloodImage.GetComponent<Image>();
            return mBloodImage_Image;
        }
    }

    public GameObject ccSchedueBGImage {//SchedueBGImage
        get {
            if (!mSchedueBGImage)
                mSchedueBGImage = WJUtils.FindGameObjectByNameInAllChildren(this.gameObject, "SchedueBGImage");
            return mSchedueBGImage;
        }
    }

    public Transform ccSchedueBGImageTransform {//SchedueBGImage
        get {
            if (!mSchedueBGImageTransform)
                mSchedueBGImageTransform = ccSchedueBGImage.transform;
            return mSchedueBGImageTransform;
        }
    }

    public RectTransform ccSchedueBGImage_RectTransform {//SchedueBGImage
        get {
            if (mSchedueBGImage_RectTransform == null)
                mSchedueBGImage_RectTransform = ccSchedueBGImage.GetComponent<RectTransform>();
            return mSchedueBGImage_RectTransform;
        }
    }

    public CanvasRenderer ccSchedueBGImage_CanvasRenderer {//SchedueBGImage
        get {
            if (mSchedueBGImage_CanvasRenderer == null)
                mSchedueBGImage_CanvasRenderer = ccSchedueBGImage.GetComponent<CanvasRenderer>();
            return mSchedueBGImage_CanvasRenderer;
        }
    }

    public Image ccSchedueBGImage_Image {//SchedueBGImage
        get {
            if (mSchedueBGImage_Image == null)
                mSchedueBGImage_Image = ccSchedueBGImage.GetComponent<Image>();
            return mSchedueBGImage_Image;
        }
    }

    /// <summary>
    /// A Unity Mask clips the children of its object to its own graphic. Narrowing SchedueBGImage
    /// in BossBloodShow therefore crops whatever it masks instead of scaling it.
    /// </summary>
    public Mask ccSchedueBGImage_Mask {//SchedueBGImage
        get {
            if (mSchedueBGImage_Mask == null)
                mSchedueBGImage_Mask = ccSchedueBGImage.GetComponent<Mask>();
            return mSchedueBGImage_Mask;
        }
    }

    public GameObject ccSchedueImage {//SchedueImage
        get {
            if (!mSchedueImage)
                mSchedueImage = WJUtils.FindGameObjectByNameInAllChildren(this.gameObject, "SchedueImage");
            return mSchedueImage;
        }
    }

    public Transform ccSchedueImageTransform {//SchedueImage
        get {
            if (!mSchedueImageTransform)
                mSchedueImageTransform = ccSchedueImage.transform;
            return mSchedueImageTransform;
        }
    }

    public RectTransform ccSchedueImage_RectTransform {//SchedueImage
        get {
            if (mSchedueImage_RectTransform == null)
                mSchedueImage_RectTransform = ccSchedueImage.GetComponent<RectTransform>();
            return mSchedueImage_RectTransform;
        }
    }

    public CanvasRenderer ccSchedueImage_CanvasRenderer {//SchedueImage
        get {
            if (mSchedueImage_CanvasRenderer == null)
                mSchedueImage_CanvasRenderer = ccSchedueImage.GetComponent<CanvasRenderer>();
            return mSchedueImage_CanvasRenderer;
        }
    }

    public Image ccSchedueImage_Image {//SchedueImage
        get {
            if (mSchedueImage_Image == null)
                mSchedueImage_Image = ccSchedueImage.GetComponent<Image>();
            return mSchedueImage_Image;
        }
    }

    public GameObject ccHeadImage {//HeadImage
        get {
            if (!mHeadImage)
                mHeadImage = WJUtils.FindGameObjectByNameInAllChildren(this.gameObject, "HeadImage");
            return mHeadImage;
        }
    }

    public Transform ccHeadImageTransform {//HeadImage
        get {
            if (!mHeadImageTransform)
                mHeadImageTransform = ccHeadImage.transform;
            return mHeadImageTransform;
        }
    }

    public RectTransform ccHeadImage_RectTransform {//HeadImage
        get {
            if (mHeadImage_RectTransform == null)
                mHeadImage_RectTransform = ccHeadImage.GetComponent<RectTransform>();
            return mHeadImage_RectTransform;
        }
    }

    public CanvasRenderer ccHeadImage_CanvasRenderer {//HeadImage
        get {
            if (mHeadImage_CanvasRenderer == null)
                mHeadImage_CanvasRenderer = ccHeadImage.GetComponent<CanvasRenderer>();
            return mHeadImage_CanvasRenderer;
        }
    }

    public Image ccHeadImage_Image {//HeadImage
        get {
            if (mHeadImage_Image == null)
                mHeadImage_Image = ccHeadImage.GetComponent<Image>();
            return mHeadImage_Image;
        }
    }

    /// <summary>
    /// Static handle to the most recently initialised panel; Init overwrites it every time it runs.
    /// </summary>
    public static BossPanel Instance;
    /// <summary>
    /// Full-health width of the bar, read from BloodImage in InitShow. BossBloodShow multiplies it
    /// by the HP ratio.
    /// </summary>
    private float baseWidth;

    /// <summary>
    /// Runs base initialisation first, then publishes this instance through Instance.
    /// </summary>
    public override void Init() {
        base.Init();
        Instance = this;
    }

    /// <summary>
    /// Registers listeners and resets the visuals together. Each open therefore starts with the
    /// counter at zero, both groups transparent and the bar at full width.
    /// </summary>
    public override void BeforeOpen() {
        AddListener();
        InitShow();
    }

    /// <summary>
    /// Subscribes by event name. Both handlers receive object[] payloads whose leading elements
    /// must be boxed ints.
    /// </summary>
    private void AddListener() {
        EventManager.Instance.AddListener("BOSS_BLOOD_SCHEDUE_HIDE", SetBossBloodHide);
        EventManager.Instance.AddListener("BOSS_BLOOD_SCHEDUE_CHANGE", BossBloodShow);
    }

    private void InitShow() {
        // Read from the laid-out rect, so the value depends on BloodImage's layout at the moment
        // the panel opens.
        baseWidth = ccBloodImage_RectTransform.rect.width;
        // Only the x size changes; the existing y of sizeDelta is kept, so the bar starts at full
        // width.
        ccSchedueBGImage_RectTransform.sizeDelta = new Vector2(baseWidth, ccSchedueBGImage_RectTransform.sizeDelta.y);
        // Starts the boss bar fully transparent; it stays hidden until CallBack runs after the
        // blink.
        ccBossBloodBGImage_CanvasGroup.alpha = 0;
        ccTipsImage_CanvasGroup.alpha = 0;
        // Resets the step counter that Float compares with 4. Without the reset, a reopened panel
        // would keep counting past 4 and the blink loop would never stop.
        num = 0;
    }

    /// <summary>
    /// After base LateOpen, passes the tips group to MyDotween.FloatOut with 0.5 and a callback
    /// that starts the blink in First.
    /// </summary>
    public override void LateOpen() {
        base.LateOpen();
        MyDotween.FloatOut(ccTipsImage_CanvasGroup, 0.5f, ()=> {
            First();
        }, 1);
    }
    private void First() {
        // Starts the blink with a 0.3 second half-cycle.
        Float(ccTipsImage_CanvasGroup, 0.3f);
    }
    private int num;
    /// <summary>
    /// Blinks a CanvasGroup by tweening its alpha from 1 to 0.3 over durationTime and back again,
    /// with no loop limit, until onStepComplete stops it. Traced with 0.3 from First: the steps run
    /// 1→0.3, 0.3→1, 1→0.3, 0.3→1. After about 1.2 seconds num reaches 4, alpha is back at 1, and
    /// CallBack runs.
    /// </summary>
    public void Float(CanvasGroup canvasGroup, float durationTime) {
        float alpha = 1;
        // The setter writes each interpolated value straight into the group's alpha.
        Tween t = DOTween.To((P) => {
            alpha = P;
            canvasGroup.alpha = alpha;
        }, 1, 0.3f, durationTime);
        // SetUpdate(true) makes the tween use unscaled time, so a zero Time.timeScale does not
        // freeze the blink.
        t.SetUpdate(true);
        // -1 loops with Yoyo reverses direction at each end, and onStepComplete fires once per
        // half-cycle.
        t.SetLoops(-1, LoopType.Yoyo);
        // Auto-kill is disabled, so the tween ends only through the explicit Kill in the step
        // handler.
        t.SetAutoKill(false);
        t.onStepComplete = () => {
            // num is the instance field reset in InitShow, not a local. The count therefore
            // persists across calls of this lambda.
            num++;
            if (num == 4) {
                // Pause and then Kill(false) end the tween without jumping to a completion value.
                // Alpha is left where the fourth step finished, which is 1.
                t.Pause();
                t.Kill(false);
                CallBack();
            }
        };
    }

    /// <summary>
    /// Called once the blink is stopped. Passes the tips group to MyDotween.Float with 1 and no
    /// callback, and the boss bar group to MyDotween.FloatOut with 1 and no callback, so the two
    /// start together.
    /// </summary>
    void CallBack() {
        MyDotween.Float(ccTipsImage_CanvasGroup, 1, null);
        MyDotween.FloatOut(ccBossBloodBGImage_CanvasGroup, 1, null, 1);
    }

    /// <summary>
    /// Handler for BOSS_BLOOD_SCHEDUE_HIDE. The first payload element must be a boxed int, because
    /// unboxing any other type throws InvalidCastException. Positive values are ignored; zero or
    /// below starts the hide.
    /// </summary>
    private void SetBossBloodHide(object[] Resblood) {
        int blood = (int)Resblood[0];
        if (blood <= 0) {
            HideBossBlood();
        }
    }

    /// <summary>
    /// Passes the bar group to MyDotween.Float with HideSelf as the callback, so the panel switch
    /// waits on that call.
    /// </summary>
    public void HideBossBlood() {
        MyDotween.Float(ccBossBloodBGImage_CanvasGroup, 1, HideSelf);
    }

    /// <summary>
    /// Asks Root to change to DefultPanel on DefultPanelLayer, with BossPanel passed as the third
    /// argument.
    /// </summary>
    private void HideSelf() {
        Root.ChangePanel(UIPanelType.DefultPanel, UIParentLayer.DefultPanelLayer, UIPanelType.BossPanel);
    }

    /// <summary>
    /// Handler for BOSS_BLOOD_SCHEDUE_CHANGE; the payload is current HP followed by max HP, both as
    /// boxed ints. The new width is baseWidth times hp over max: baseWidth 400, hp 250 and max 1000
    /// give 0.25 and a width of 100.
    /// </summary>
    private void BossBloodShow(object[] pram) {
        int bossHp = (int)pram[0];
        int maxBossHp = (int)pram[1];
        // Both values are cast to float before dividing; integer division would give 0 for any hp
        // below max. The ratio is not clamped. HP above max widens the bar past baseWidth,
        // negative HP gives a negative width, and a max of 0 makes the float division produce
        // infinity or NaN.
        float moveRate = (float)bossHp / (float)maxBossHp;
        float width = baseWidth * moveRate;
        // Only the x size changes; the existing y of sizeDelta is kept.
        ccSchedueBGImage_RectTransform.sizeDelta = new Vector2(width, ccSchedueBGImage_RectTransform.sizeDelta.y);
    }

    /// <summary>
    /// Removes the same two handlers that AddListener added, so a later open does not subscribe
    /// them a second time.
    /// </summary>
    public override void BeforeClose() {
        base.BeforeClose();
        EventManager.Instance.RemoveListener("BOSS_BLOOD_SCHEDUE_HIDE", SetBossBloodHide);
        EventManager.Instance.RemoveListener("BOSS_BLOOD_SCHEDUE_CHANGE", BossBloodShow);
    }
}

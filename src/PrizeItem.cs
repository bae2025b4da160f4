/*
 * Drives one selectable prize slot in the best-prize panel. It looks up child objects and
 * components by name on first use and caches them, rolls a prize when the slot is chosen, grants
 * that prize, and plays the box-opening tweens and animation. Choosing goes FlushUI → Choose →
 * ClickItem → TapAward → BestPrizeProb or NotBestPrize → GetPrize; after the first pick, a
 * rewarded ad may have to succeed before that chain runs. All slots share the static counters on
 * BestRaisePanel: clickNum sets the odds and decides whether a pick is free, and isBestPrizeOut
 * stops the best prize being rolled twice. ResetData must run before a slot is reused, because it
 * clears the prize fields and puts every tweened object back to its starting state.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A prize slot derived from ItemBase. It uses the base hooks InitStart, FlushUI and ResetData, and
/// most members are lazy getters for named parts of its own hierarchy.
/// </summary>
public class PrizeItem : ItemBase
{
    /// <summary>
    /// Returns this component's own GameObject and caches it. The `!` test uses Unity's overloaded
    /// bool, so an unset or destroyed reference is fetched again on the next access.
    /// </summary>
    public GameObject ccPrizeItem
    {
        get
        {
            if (!mPrizeItem)
            {
                mPrizeItem = gameObject;
            }
            return mPrizeItem;
        }
    }
    private GameObject mPrizeItem;

    /// <summary>
    /// Each Transform getter goes through its GameObject getter, so the name lookup happens first
    /// and its result is reused.
    /// </summary>
    public Transform ccPrizeItemTransform
    {
        get
        {
            if (!mPrizeItemTransform)
            {
                mPrizeItemTransform = ccPrizeItem.transform;
            }
            return mPrizeItemTransform;
        }
    }
    private Transform mPrizeItemTransform;

    /// <summary>
    /// Component getters compare with == null, which Unity overloads for destroyed objects. If the
    /// component is absent, the cache stays null and GetComponent runs again on every access.
    /// </summary>
    public RectTransform ccPrizeItem_RectTransform
    {
        get
        {
            if (mPrizeItem_RectTransform == null)
            {
                mPrizeItem_RectTransform = ccPrizeItem.GetComponent<RectTransform>();
            }
            return mPrizeItem_RectTransform;
        }
    }
    private RectTransform mPrizeItem_RectTransform;

    public CanvasRenderer ccPrizeItem_CanvasRenderer
    {
        get
        {
            if (mPrizeItem_CanvasRenderer == null)
            {
                mPrizeItem_CanvasRenderer = ccPrizeItem.GetComponent<CanvasRenderer>();
            }
            return mPrizeItem_CanvasRenderer;
        }
    }
    private CanvasRenderer mPrizeItem_CanvasRenderer;

    public ParticleToggle ccPrizeItem_ParticleToggle
    {
        get
        {
            if (mPrizeItem_ParticleToggle == null)
            {
                mPrizeItem_ParticleToggle = ccPrizeItem.GetComponent<ParticleToggle>();
            }
            return mPrizeItem_ParticleToggle;
        }
    }
    private ParticleToggle mPrizeItem_ParticleToggle;

    /// <summary>
    /// GetComponent&lt;PrizeItem&gt; on the slot's own GameObject returns this instance when it is
    /// the only PrizeItem there.
    /// </summary>
    public PrizeItem ccPrizeItem_PrizeItem
    {
        get
        {
            if (mPrizeItem_PrizeItem == null)
            {
                mPrizeItem_PrizeItem = ccPrizeItem.GetComponent<PrizeItem>();
            }
            return mPrizeItem_PrizeItem;
        }
    }
    private PrizeItem mPrizeItem_PrizeItem;

    /// <summary>
    /// Children are found by exact name anywhere below this object, so renaming a child in the
    /// prefab breaks the getter. A non-null result is cached, and ChangeScale rescales this child.
    /// </summary>
    public GameObject ccBaseItem
    {
        get
        {
            if (!mBaseItem)
            {
                mBaseItem = this.gameObject.FindGameObjectByNameInAllChildren("BaseItem");
            }
            return mBaseItem;
        }
    }
    private GameObject mBaseItem;

    public Transform ccBaseItemTransform
    {
        get
        {
            if (!mBaseItemTransform)
            {
                mBaseItemTransform = ccBaseItem.transform;
            }
            return mBaseItemTransform;
        }
    }
    private Transform mBaseItemTransform;

    public RectTransform ccBaseItem_RectTransform
    {
        get
        {
            if (mBaseItem_RectTransform == null)
            {
                mBaseItem_RectTransform = ccBaseItem.GetComponent<RectTransform>();
            }
            return mBaseItem_RectTransform;
        }
    }
    private RectTransform mBaseItem_RectTransform;

    public CanvasRenderer ccBaseItem_CanvasRenderer
    {
        get
        {
            if (mBaseItem_CanvasRenderer == null)
            {
                mBaseItem_CanvasRenderer = ccBaseItem.GetComponent<CanvasRenderer>();
            }
            return mBaseItem_CanvasRenderer;
        }
    }
    private CanvasRenderer mBaseItem_CanvasRenderer;

    public Image ccBaseItem_Image
    {
        get
        {
            if (mBaseItem_Image == null)
            {
                mBaseItem_Image = ccBaseItem.GetComponent<Image>();
            }
            return mBaseItem_Image;
        }
    }
    private Image mBaseItem_Image;

    public Canvas ccBaseItem_Canvas
    {
        get
        {
            if (mBaseItem_Canvas == null)
            {
                mBaseItem_Canvas = ccBaseItem.GetComponent<Canvas>();
            }
            return mBaseItem_Canvas;
        }
    }
    private Canvas mBaseItem_Canvas;

    public GraphicRaycaster ccBaseItem_GraphicRaycaster
    {
        get
        {
            if (mBaseItem_GraphicRaycaster == null)
            {
                mBaseItem_GraphicRaycaster = ccBaseItem.GetComponent<GraphicRaycaster>();
            }
            return mBaseItem_GraphicRaycaster;
        }
    }
    private GraphicRaycaster mBaseItem_GraphicRaycaster;

    /// <summary>
    /// Its transform starts at zero scale after ResetData and is popped in by CallBack once the
    /// gold image or the best-prize background has finished scaling up.
    /// </summary>
    public GameObject ccGetBestPrizeImage
    {
        get
        {
            if (!mGetBestPrizeImage)
            {
                mGetBestPrizeImage = this.gameObject.FindGameObjectByNameInAllChildren("GetBestPrizeImage");
            }
            return mGetBestPrizeImage;
        }
    }
    private GameObject mGetBestPrizeImage;

    public Transform ccGetBestPrizeImageTransform
    {
        get
        {
            if (!mGetBestPrizeImageTransform)
            {
                mGetBestPrizeImageTransform = ccGetBestPrizeImage.transform;
            }
            return mGetBestPrizeImageTransform;
        }
    }
    private Transform mGetBestPrizeImageTransform;

    public RectTransform ccGetBestPrizeImage_RectTransform
    {
        get
        {
            if (mGetBestPrizeImage_RectTransform == null)
            {
                mGetBestPrizeImage_RectTransform = ccGetBestPrizeImage.GetComponent<RectTransform>();
            }
            return mGetBestPrizeImage_RectTransform;
        }
    }
    private RectTransform mGetBestPrizeImage_RectTransform;

    public CanvasRenderer ccGetBestPrizeImage_CanvasRenderer
    {
        get
        {
            if (mGetBestPrizeImage_CanvasRenderer == null)
            {
                mGetBestPrizeImage_CanvasRenderer = ccGetBestPrizeImage.GetComponent<CanvasRenderer>();
            }
            return mGetBestPrizeImage_CanvasRenderer;
        }
    }
    private CanvasRenderer mGetBestPrizeImage_CanvasRenderer;

    public Image ccGetBestPrizeImage_Image
    {
        get
        {
            if (mGetBestPrizeImage_Image == null)
            {
                mGetBestPrizeImage_Image = ccGetBestPrizeImage.GetComponent<Image>();
            }
            return mGetBestPrizeImage_Image;
        }
    }
    private Image mGetBestPrizeImage_Image;

    /// <summary>
    /// Toggled by ResetData (hidden), FreeShow (shown), GetPrize's gold path (hidden) and NotMoney.
    /// </summary>
    public GameObject ccFreeImage
    {
        get
        {
            if (!mFreeImage)
            {
                mFreeImage = this.gameObject.FindGameObjectByNameInAllChildren("FreeImage");
            }
            return mFreeImage;
        }
    }
    private GameObject mFreeImage;

    public Transform ccFreeImageTransform
    {
        get
        {
            if (!mFreeImageTransform)
            {
                mFreeImageTransform = ccFreeImage.transform;
            }
            return mFreeImageTransform;
        }
    }
    private Transform mFreeImageTransform;

    public RectTransform ccFreeImage_RectTransform
    {
        get
        {
            if (mFreeImage_RectTransform == null)
            {
                mFreeImage_RectTransform = ccFreeImage.GetComponent<RectTransform>();
            }
            return mFreeImage_RectTransform;
        }
    }
    private RectTransform mFreeImage_RectTransform;

    public CanvasRenderer ccFreeImage_CanvasRenderer
    {
        get
        {
            if (mFreeImage_CanvasRenderer == null)
            {
                mFreeImage_CanvasRenderer = ccFreeImage.GetComponent<CanvasRenderer>();
            }
            return mFreeImage_CanvasRenderer;
        }
    }
    private CanvasRenderer mFreeImage_CanvasRenderer;

    public Image ccFreeImage_Image
    {
        get
        {
            if (mFreeImage_Image == null)
            {
                mFreeImage_Image = ccFreeImage.GetComponent<Image>();
            }
            return mFreeImage_Image;
        }
    }
    private Image mFreeImage_Image;

    public Canvas ccFreeImage_Canvas
    {
        get
        {
            if (mFreeImage_Canvas == null)
            {
                mFreeImage_Canvas = ccFreeImage.GetComponent<Canvas>();
            }
            return mFreeImage_Canvas;
        }
    }
    private Canvas mFreeImage_Canvas;

    public GameObject ccViewImage
    {
        get
        {
            if (!mViewImage)
            {
                mViewImage = this.gameObject.FindGameObjectByNameInAllChildren("ViewImage");
            }
            return mViewImage;
        }
    }
    private GameObject mViewImage;

    public Transform ccViewImageTransform
    {
        get
        {
            if (!mViewImageTransform)
            {
                mViewImageTransform = ccViewImage.transform;
            }
            return mViewImageTransform;
        }
    }
    private Transform mViewImageTransform;

    public RectTransform ccViewImage_RectTransform
    {
        get
        {
            if (mViewImage_RectTransform == null)
            {
                mViewImage_RectTransform = ccViewImage.GetComponent<RectTransform>();
            }
            return mViewImage_RectTransform;
        }
    }
    private RectTransform mViewImage_RectTransform;

    public CanvasRenderer ccViewImage_CanvasRenderer
    {
        get
        {
            if (mViewImage_CanvasRenderer == null)
            {
                mViewImage_CanvasRenderer = ccViewImage.GetComponent<CanvasRenderer>();
            }
            return mViewImage_CanvasRenderer;
        }
    }
    private CanvasRenderer mViewImage_CanvasRenderer;

    public Image ccViewImage_Image
    {
        get
        {
            if (mViewImage_Image == null)
            {
                mViewImage_Image = ccViewImage.GetComponent<Image>();
            }
            return mViewImage_Image;
        }
    }
    private Image mViewImage_Image;

    /// <summary>
    /// Start fills this text from a localized string.
    /// </summary>
    public GameObject ccFreeText
    {
        get
        {
            if (!mFreeText)
            {
                mFreeText = this.gameObject.FindGameObjectByNameInAllChildren("FreeText");
            }
            return mFreeText;
        }
    }
    private GameObject mFreeText;

    public Transform ccFreeTextTransform
    {
        get
        {
            if (!mFreeTextTransform)
            {
                mFreeTextTransform = ccFreeText.transform;
            }
            return mFreeTextTransform;
        }
    }
    private Transform mFreeTextTransform;

    public RectTransform ccFreeText_RectTransform
    {
        get
        {
            if (mFreeText_RectTransform == null)
            {
                mFreeText_RectTransform = ccFreeText.GetComponent<RectTransform>();
            }
            return mFreeText_RectTransform;
        }
    }
    private RectTransform mFreeText_RectTransform;

    public CanvasRenderer ccFreeText_CanvasRenderer
    {
        get
        {
            if (mFreeText_CanvasRenderer == null)
            {
                mFreeText_CanvasRenderer = ccFreeText.GetComponent<CanvasRenderer>();
            }
            return mFreeText_CanvasRenderer;
        }
    }
    private CanvasRenderer mFreeText_CanvasRenderer;

    public Text ccFreeText_Text
    {
        get
        {
            if (mFreeText_Text == null)
            {
                mFreeText_Text = ccFreeText.GetComponent<Text>();
            }
            return mFreeText_Text;
        }
    }
    private Text mFreeText_Text;

    /// <summary>
    /// The box that is bounced up, opened through its Animator and reset to scale 90 at position
    /// zero by ResetData.
    /// </summary>
    public GameObject ccBoxImage
    {
        get
        {
            if (!mBoxImage)
            {
                mBoxImage = this.gameObject.FindGameObjectByNameInAllChildren("BoxImage");
            }
            return mBoxImage;
        }
    }
    private GameObject mBoxImage;

    public Transform ccBoxImageTransform
    {
        get
        {
            if (!mBoxImageTransform)
            {
                mBoxImageTransform = ccBoxImage.transform;
            }
            return mBoxImageTransform;
        }
    }
    private Transform mBoxImageTransform;

    /// <summary>
    /// GetComponent&lt;Transform&gt; returns the same Transform that ccBoxImageTransform holds, so
    /// both getters cache one object.
    /// </summary>
    public Transform ccBoxImage_Transform
    {
        get
        {
            if (mBoxImage_Transform == null)
            {
                mBoxImage_Transform = ccBoxImage.GetComponent<Transform>();
            }
            return mBoxImage_Transform;
        }
    }
    private Transform mBoxImage_Transform;

    public MeshFilter ccBoxImage_MeshFilter
    {
        get
        {
            if (mBoxImage_MeshFilter == null)
            {
                mBoxImage_MeshFilter = ccBoxImage.GetComponent<MeshFilter>();
            }
            return mBoxImage_MeshFilter;
        }
    }
    private MeshFilter mBoxImage_MeshFilter;

    public MeshRenderer ccBoxImage_MeshRenderer
    {
        get
        {
            if (mBoxImage_MeshRenderer == null)
            {
                mBoxImage_MeshRenderer = ccBoxImage.GetComponent<MeshRenderer>();
            }
            return mBoxImage_MeshRenderer;
        }
    }
    private MeshRenderer mBoxImage_MeshRenderer;

    /// <summary>
    /// SetAniOpen and SetAniWaggle fire the triggers "BoxOpen" and "Waggle" on this Animator, so
    /// its controller must define parameters with those names.
    /// </summary>
    public Animator ccBoxImage_Animator
    {
        get
        {
            if (mBoxImage_Animator == null)
            {
                mBoxImage_Animator = ccBoxImage.GetComponent<Animator>();
            }
            return mBoxImage_Animator;
        }
    }
    private Animator mBoxImage_Animator;

    public Spine.Unity.SkeletonAnimator ccBoxImage_SkeletonAnimator
    {
        get
        {
            if (mBoxImage_SkeletonAnimator == null)
            {
                mBoxImage_SkeletonAnimator = ccBoxImage.GetComponent<Spine.Unity.SkeletonAnimator>();
            }
            return mBoxImage_SkeletonAnimator;
        }
    }
    private Spine.Unity.SkeletonAnimator mBoxImage_SkeletonAnimator;

    /// <summary>
    /// GetPrize stores the follow-up tween for the chosen path in this component's act field.
    /// </summary>
    public BoxOpenEvent ccBoxImage_BoxOpenEvent
    {
        get
        {
            if (mBoxImage_BoxOpenEvent == null)
            {
                mBoxImage_BoxOpenEvent = ccBoxImage.GetComponent<BoxOpenEvent>();
            }
            return mBoxImage_BoxOpenEvent;
        }
    }
    private BoxOpenEvent mBoxImage_BoxOpenEvent;

    public GameObject ccbaoxiang
    {
        get
        {
            if (!mbaoxiang)
            {
                mbaoxiang = this.gameObject.FindGameObjectByNameInAllChildren("baoxiang");
            }
            return mbaoxiang;
        }
    }
    private GameObject mbaoxiang;

    public Transform ccbaoxiangTransform
    {
        get
        {
            if (!mbaoxiangTransform)
            {
                mbaoxiangTransform = ccbaoxiang.transform;
            }
            return mbaoxiangTransform;
        }
    }
    private Transform mbaoxiangTransform;

    public Transform ccbaoxiang_Transform
    {
        get
        {
            if (mbaoxiang_Transform == null)
            {
                mbaoxiang_Transform = ccbaoxiang.GetComponent<Transform>();
            }
            return mbaoxiang_Transform;
        }
    }
    private Transform mbaoxiang_Transform;

    public ParticleSystem ccbaoxiang_ParticleSystem
    {
        get
        {
            if (mbaoxiang_ParticleSystem == null)
            {
                mbaoxiang_ParticleSystem = ccbaoxiang.GetComponent<ParticleSystem>();
            }
            return mbaoxiang_ParticleSystem;
        }
    }
    private ParticleSystem mbaoxiang_ParticleSystem;

    public ParticleSystemRenderer ccbaoxiang_ParticleSystemRenderer
    {
        get
        {
            if (mbaoxiang_ParticleSystemRenderer == null)
            {
                mbaoxiang_ParticleSystemRenderer = ccbaoxiang.GetComponent<ParticleSystemRenderer>();
            }
            return mbaoxiang_ParticleSystemRenderer;
        }
    }
    private ParticleSystemRenderer mbaoxiang_ParticleSystemRenderer;

    public GameObject ccRing
    {
        get
        {
            if (!mRing)
            {
                mRing = this.gameObject.FindGameObjectByNameInAllChildren("Ring");
            }
            return mRing;
        }
    }
    private GameObject mRing;

    public Transform ccRingTransform
    {
        get
        {
            if (!mRingTransform)
            {
                mRingTransform = ccRing.transform;
            }
            return mRingTransform;
        }
    }
    private Transform mRingTransform;

    public Transform ccRing_Transform
    {
        get
        {
            if (mRing_Transform == null)
            {
                mRing_Transform = ccRing.GetComponent<Transform>();
            }
            return mRing_Transform;
        }
    }
    private Transform mRing_Transform;

    public ParticleSystem ccRing_ParticleSystem
    {
        get
        {
            if (mRing_ParticleSystem == null)
            {
                mRing_ParticleSystem = ccRing.GetComponent<ParticleSystem>();
            }
            return mRing_ParticleSystem;
        }
    }
    private ParticleSystem mRing_ParticleSystem;

    public ParticleSystemRenderer ccRing_ParticleSystemRenderer
    {
        get
        {
            if (mRing_ParticleSystemRenderer == null)
            {
                mRing_ParticleSystemRenderer = ccRing.GetComponent<ParticleSystemRenderer>();
            }
            return mRing_ParticleSystemRenderer;
        }
    }
    private ParticleSystemRenderer mRing_ParticleSystemRenderer;

    public GameObject ccdian
    {
        get
        {
            if (!mdian)
            {
                mdian = this.gameObject.FindGameObjectByNameInAllChildren("dian");
            }
            return mdian;
        }
    }
    private GameObject mdian;

    public Transform ccdianTransform
    {
        get
        {
            if (!mdianTransform)
            {
                mdianTransform = ccdian.transform;
            }
            return mdianTransform;
        }
    }
    private Transform mdianTransform;

    public Transform ccdian_Transform
    {
        get
        {
            if (mdian_Transform == null)
            {
                mdian_Transform = ccdian.GetComponent<Transform>();
            }
            return mdian_Transform;
        }
    }
    private Transform mdian_Transform;

    public ParticleSystem ccdian_ParticleSystem
    {
        get
        {
            if (mdian_ParticleSystem == null)
            {
                mdian_ParticleSystem = ccdian.GetComponent<ParticleSystem>();
            }
            return mdian_ParticleSystem;
        }
    }
    private ParticleSystem mdian_ParticleSystem;

    public ParticleSystemRenderer ccdian_ParticleSystemRenderer
    {
        get
        {
            if (mdian_ParticleSystemRenderer == null)
            {
                mdian_ParticleSystemRenderer = ccdian.GetComponent<ParticleSystemRenderer>();
            }
            return mdian_ParticleSystemRenderer;
        }
    }
    private ParticleSystemRenderer mdian_ParticleSystemRenderer;

    public GameObject ccGlow
    {
        get
        {
            if (!mGlow)
            {
                mGlow = this.gameObject.FindGameObjectByNameInAllChildren("Glow");
            }
            return mGlow;
        }
    }
    private GameObject mGlow;

    public Transform ccGlowTransform
    {
        get
        {
            if (!mGlowTransform)
            {
                mGlowTransform = ccGlow.transform;
            }
            return mGlowTransform;
        }
    }
    private Transform mGlowTransform;

    public Transform ccGlow_Transform
    {
        get
        {
            if (mGlow_Transform == null)
            {
                mGlow_Transform = ccGlow.GetComponent<Transform>();
            }
            return mGlow_Transform;
        }
    }
    private Transform mGlow_Transform;

    public ParticleSystem ccGlow_ParticleSystem
    {
        get
        {
            if (mGlow_ParticleSystem == null)
            {
                mGlow_ParticleSystem = ccGlow.GetComponent<ParticleSystem>();
            }
            return mGlow_ParticleSystem;
        }
    }
    private ParticleSystem mGlow_ParticleSystem;

    public ParticleSystemRenderer ccGlow_ParticleSystemRenderer
    {
        get
        {
            if (mGlow_ParticleSystemRenderer == null)
            {
                mGlow_ParticleSystemRenderer = ccGlow.GetComponent<ParticleSystemRenderer>();
            }
            return mGlow_ParticleSystemRenderer;
        }
    }
    private ParticleSystemRenderer mGlow_ParticleSystemRenderer;

    /// <summary>
    /// Shown only on the gold path. Its sprite is "shop_coins" after ResetData and becomes
    /// "shop_rewards" when the best prize rolled is money.
    /// </summary>
    public GameObject ccGoldImage
    {
        get
        {
            if (!mGoldImage)
            {
                mGoldImage = this.gameObject.FindGameObjectByNameInAllChildren("GoldImage");
            }
            return mGoldImage;
        }
    }
    private GameObject mGoldImage;

    public Transform ccGoldImageTransform
    {
        get
        {
            if (!mGoldImageTransform)
            {
                mGoldImageTransform = ccGoldImage.transform;
            }
            return mGoldImageTransform;
        }
    }
    private Transform mGoldImageTransform;

    public RectTransform ccGoldImage_RectTransform
    {
        get
        {
            if (mGoldImage_RectTransform == null)
            {
                mGoldImage_RectTransform = ccGoldImage.GetComponent<RectTransform>();
            }
            return mGoldImage_RectTransform;
        }
    }
    private RectTransform mGoldImage_RectTransform;

    public CanvasRenderer ccGoldImage_CanvasRenderer
    {
        get
        {
            if (mGoldImage_CanvasRenderer == null)
            {
                mGoldImage_CanvasRenderer = ccGoldImage.GetComponent<CanvasRenderer>();
            }
            return mGoldImage_CanvasRenderer;
        }
    }
    private CanvasRenderer mGoldImage_CanvasRenderer;

    public Image ccGoldImage_Image
    {
        get
        {
            if (mGoldImage_Image == null)
            {
                mGoldImage_Image = ccGoldImage.GetComponent<Image>();
            }
            return mGoldImage_Image;
        }
    }
    private Image mGoldImage_Image;

    public Canvas ccGoldImage_Canvas
    {
        get
        {
            if (mGoldImage_Canvas == null)
            {
                mGoldImage_Canvas = ccGoldImage.GetComponent<Canvas>();
            }
            return mGoldImage_Canvas;
        }
    }
    private Canvas mGoldImage_Canvas;

    public GameObject ccGoldBGImage
    {
        get
        {
            if (!mGoldBGImage)
            {
                mGoldBGImage = this.gameObject.FindGameObjectByNameInAllChildren("GoldBGImage");
            }
            return mGoldBGImage;
        }
    }
    private GameObject mGoldBGImage;

    public Transform ccGoldBGImageTransform
    {
        get
        {
            if (!mGoldBGImageTransform)
            {
                mGoldBGImageTransform = ccGoldBGImage.transform;
            }
            return mGoldBGImageTransform;
        }
    }
    private Transform mGoldBGImageTransform;

    public RectTransform ccGoldBGImage_RectTransform
    {
        get
        {
            if (mGoldBGImage_RectTransform == null)
            {
                mGoldBGImage_RectTransform = ccGoldBGImage.GetComponent<RectTransform>();
            }
            return mGoldBGImage_RectTransform;
        }
    }
    private RectTransform mGoldBGImage_RectTransform;

    public CanvasRenderer ccGoldBGImage_CanvasRenderer
    {
        get
        {
            if (mGoldBGImage_CanvasRenderer == null)
            {
                mGoldBGImage_CanvasRenderer = ccGoldBGImage.GetComponent<CanvasRenderer>();
            }
            return mGoldBGImage_CanvasRenderer;
        }
    }
    private CanvasRenderer mGoldBGImage_CanvasRenderer;

    public Image ccGoldBGImage_Image
    {
        get
        {
            if (mGoldBGImage_Image == null)
            {
                mGoldBGImage_Image = ccGoldBGImage.GetComponent<Image>();
            }
            return mGoldBGImage_Image;
        }
    }
    private Image mGoldBGImage_Image;

    /// <summary>
    /// GetPrize writes prizeMoney here as plain digits; for example, 250 is shown as "250".
    /// </summary>
    public GameObject ccGetGoldText
    {
        get
        {
            if (!mGetGoldText)
            {
                mGetGoldText = this.gameObject.FindGameObjectByNameInAllChildren("GetGoldText");
            }
            return mGetGoldText;
        }
    }
    private GameObject mGetGoldText;

    public Transform ccGetGoldTextTransform
    {
        get
        {
            if (!mGetGoldTextTransform)
            {
                mGetGoldTextTransform = ccGetGoldText.transform;
            }
            return mGetGoldTextTransform;
        }
    }
    private Transform mGetGoldTextTransform;

    public RectTransform ccGetGoldText_RectTransform
    {
        get
        {
            if (mGetGoldText_RectTransform == null)
            {
                mGetGoldText_RectTransform = ccGetGoldText.GetComponent<RectTransform>();
            }
            return mGetGoldText_RectTransform;
        }
    }
    private RectTransform mGetGoldText_RectTransform;

    public CanvasRenderer ccGetGoldText_CanvasRenderer
    {
        get
        {
            if (mGetGoldText_CanvasRenderer == null)
            {
                mGetGoldText_CanvasRenderer = ccGetGoldText.GetComponent<CanvasRenderer>();
            }
            return mGetGoldText_CanvasRenderer;
        }
    }
    private CanvasRenderer mGetGoldText_CanvasRenderer;

    public Text ccGetGoldText_Text
    {
        get
        {
            if (mGetGoldText_Text == null)
            {
                mGetGoldText_Text = ccGetGoldText.GetComponent<Text>();
            }
            return mGetGoldText_Text;
        }
    }
    private Text mGetGoldText_Text;

    /// <summary>
    /// The background shown for a best prize or a cloth/gun result. It is also the parent argument
    /// passed to Root.CreateGunModel.
    /// </summary>
    public GameObject ccBestBgImage
    {
        get
        {
            if (!mBestBgImage)
            {
                mBestBgImage = this.gameObject.FindGameObjectByNameInAllChildren("BestBgImage");
            }
            return mBestBgImage;
        }
    }
    private GameObject mBestBgImage;

    public Transform ccBestBgImageTransform
    {
        get
        {
            if (!mBestBgImageTransform)
            {
                mBestBgImageTransform = ccBestBgImage.transform;
            }
            return mBestBgImageTransform;
        }
    }
    private Transform mBestBgImageTransform;

    public RectTransform ccBestBgImage_RectTransform
    {
        get
        {
            if (mBestBgImage_RectTransform == null)
            {
                mBestBgImage_RectTransform = ccBestBgImage.GetComponent<RectTransform>();
            }
            return mBestBgImage_RectTransform;
        }
    }
    private RectTransform mBestBgImage_RectTransform;

    public CanvasRenderer ccBestBgImage_CanvasRenderer
    {
        get
        {
            if (mBestBgImage_CanvasRenderer == null)
            {
                mBestBgImage_CanvasRenderer = ccBestBgImage.GetComponent<CanvasRenderer>();
            }
            return mBestBgImage_CanvasRenderer;
        }
    }
    private CanvasRenderer mBestBgImage_CanvasRenderer;

    public Image ccBestBgImage_Image
    {
        get
        {
            if (mBestBgImage_Image == null)
            {
                mBestBgImage_Image = ccBestBgImage.GetComponent<Image>();
            }
            return mBestBgImage_Image;
        }
    }
    private Image mBestBgImage_Image;

    public Canvas ccBestBgImage_Canvas
    {
        get
        {
            if (mBestBgImage_Canvas == null)
            {
                mBestBgImage_Canvas = ccBestBgImage.GetComponent<Canvas>();
            }
            return mBestBgImage_Canvas;
        }
    }
    private Canvas mBestBgImage_Canvas;

    /// <summary>
    /// Holds the won cloth sprite, and IsGun hides it because a 3D model is shown instead.
    /// </summary>
    public GameObject ccBestImage
    {
        get
        {
            if (!mBestImage)
            {
                mBestImage = this.gameObject.FindGameObjectByNameInAllChildren("BestImage");
            }
            return mBestImage;
        }
    }
    private GameObject mBestImage;

    public Transform ccBestImageTransform
    {
        get
        {
            if (!mBestImageTransform)
            {
                mBestImageTransform = ccBestImage.transform;
            }
            return mBestImageTransform;
        }
    }
    private Transform mBestImageTransform;

    public RectTransform ccBestImage_RectTransform
    {
        get
        {
            if (mBestImage_RectTransform == null)
            {
                mBestImage_RectTransform = ccBestImage.GetComponent<RectTransform>();
            }
            return mBestImage_RectTransform;
        }
    }
    private RectTransform mBestImage_RectTransform;

    public CanvasRenderer ccBestImage_CanvasRenderer
    {
        get
        {
            if (mBestImage_CanvasRenderer == null)
            {
                mBestImage_CanvasRenderer = ccBestImage.GetComponent<CanvasRenderer>();
            }
            return mBestImage_CanvasRenderer;
        }
    }
    private CanvasRenderer mBestImage_CanvasRenderer;

    public Image ccBestImage_Image
    {
        get
        {
            if (mBestImage_Image == null)
            {
                mBestImage_Image = ccBestImage.GetComponent<Image>();
            }
            return mBestImage_Image;
        }
    }
    private Image mBestImage_Image;

    public Canvas ccBestImage_Canvas
    {
        get
        {
            if (mBestImage_Canvas == null)
            {
                mBestImage_Canvas = ccBestImage.GetComponent<Canvas>();
            }
            return mBestImage_Canvas;
        }
    }
    private Canvas mBestImage_Canvas;


    /// <summary>
    /// Gold won by this slot. A nonzero value sends GetPrize down the gold path, and zero sends it
    /// to the cloth/gun path.
    /// </summary>
    public int prizeMoney;
    /// <summary>
    /// Copied from BestRaisePanel.ClothOrGunLevel when a gun or cloth is rolled, then passed to the
    /// sprite, template, grant and report calls.
    /// </summary>
    public int ClothOrGunOrMoneyNum;
    /// <summary>
    /// Set together with ClothOrGunOrMoneyNum in BestPrizeProb. GetPrize checks it before isGun.
    /// </summary>
    public bool isCloth;
    public bool isGun;
    /// <summary>
    /// The grant action run by GetPrize on the non-gold path. ResetData clears it, and GetPrize
    /// replaces it when isCloth or isGun is set.
    /// </summary>
    public Action Act;
    /// <summary>
    /// Tween handle passed by ref to MyDotween.GoldChange and killed in that tween's completion
    /// callback.
    /// </summary>
    Tweener GlodChangeTweener;
    /// <summary>
    /// Created by IsGun and kept so that ResetData can destroy it when the slot is reused.
    /// </summary>
    GameObject GunModel;

    void Start ()
	{
        // Fetches the panel from UIManager and casts it directly, so a missing panel or one of
        // another type fails here.
        var bestRaisePanel = (BestRaisePanel)SingletonTemplate<UIManager>.Instance.GetUIPanel(UIPanelType.BestRaisePanel);
        // Registers this slot with the panel's ToggleGroup through the base class. Selection
        // changes then reach FlushUI.
        InitStart(bestRaisePanel.ccContent_ToggleGroup, 1001);
        ccFreeText_Text.text = string.Format(Common.GetString("@1019"));       
	}

    public override void FlushUI(bool isOn)
    {
        // Only selection acts. Deselecting a slot is ignored, so a slot grants nothing on its own
        // when the toggle turns off.
        if (isOn)
        {
            Debug.Log(string.Format("<color=cyan>{0}</color>", "选中"));
            Choose();
        }
    }

    public override void ResetData()
    {
        base.ResetData();
        // Clears every prize field so the next roll starts from "no prize". A leftover prizeMoney
        // would force the gold path in GetPrize.
        ClothOrGunOrMoneyNum = 0;
        prizeMoney = 0;
        isCloth = false;
        isGun = false;
        // Destroys the gun model from the previous round. A destroyed Unity object also compares
        // equal to null, so a second reset skips this call.
        if (GunModel != null)
        {
            Destroy(GunModel);
        }
        ccFreeImage.SetActive(false);
        ccBoxImage.SetActive(true);
        ccBestImage.SetActive(false);
        ccBestBgImage.SetActive(false);
        ccGoldImage.SetActive(false);
        // Undoes the +50 Y bounce and any scaling from the previous round, putting the box back to
        // scale 90 at the local origin.
        ccBoxImageTransform.localScale = Vector3.one * 90;
        ccBoxImageTransform.localPosition = new Vector3(0, 0, 0);
        // The gold image, best-prize badge and best background are zeroed so that GoldDotween,
        // CallBack and NomoneyDotween can scale them up from nothing.
        ccGoldImageTransform.localScale = Vector3.zero;
        ccGetBestPrizeImageTransform.localScale = Vector3.zero;
        ccBestBgImageTransform.localScale = Vector3.zero;
        Act = null;
        // Turns the particle toggle back on. GetPrize, IsCloth and IsGun disable it once a prize
        // is shown.
        ccPrizeItem_ParticleToggle.enabled = true;
        // Restores the default coin sprite in case BestPrizeProb switched it to "shop_rewards".
        ccGoldImage_Image.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game, "shop_coins");
    }

    /// <summary>
    /// 改变比例
    /// </summary>
    public void ChangeScale()
    {
        // Multiplies the current scale rather than setting it, so repeated calls compound. With a
        // CellRate of 0.8, a scale of 1 becomes 0.8 after one call and 0.64 after two.
        ccBaseItemTransform.localScale *= Root.Instance.CellRate;
    }

    void Choose()
    {
        // A shared clickNum of 0 means no slot in the panel has been picked yet. That first pick
        // is free and opens immediately.
        if (BestRaisePanel.clickNum == 0)
        {
            // ClickItem rolls and grants first, so ClickMT(1) reports the prize just won. The
            // bounce then ends by opening the box.
            ClickItem();
            ClickMT(1);
            FirstClickBoxImageMovY();
            Common.PlaySoundEffect("Game:get_item");
            // Records which sibling slot was picked first, before the panel events are dispatched.
            BestRaisePanel.ClickIndex = transform.GetSiblingIndex();
            SingletonTemplate<EventManager>.Instance.Dispatch("BESTPRIZEPANEL_VIEWSHOW");
            SingletonTemplate<EventManager>.Instance.Dispatch("BESTPRIZEPANEL_BUTTONOUT");
        }
        else
        {
            // On a later pick, ClickMT(2) reports before ClickItem has rolled anything for this
            // slot, so it sends the fields as ResetData left them.
            ClickMT(2);
            // When the ad test allows ads, the prize is granted only if the rewarded video reports
            // success. A failed or skipped ad leaves clickNum unchanged and grants nothing.
            if (AbTest.IsPlayAds())
            {
                AdsManager.ShowRewardAds(AdsManager.ERewardVideoType.BestPrizePanelClickItem, success =>
                {
                    if (success)
                    {
                        ShowRewardCallBack();
                    }
                });
            }
            else
            {
                ShowRewardCallBack();
            }
        }
    }

    void ShowRewardCallBack()
    {
        // Grants and opens first, then reports with ClickMT(3), so this report carries the rolled
        // prize.
        ViewGetPrizeCallBack();
        ClickMT(3);
    }

    /// <summary>
    /// 观看奖励视频回调函数
    /// </summary>
    void ViewGetPrizeCallBack()
    {
        // Rolls and grants, then opens the box at once without the bounce used on the first pick.
        ClickItem();
        SetAniOpen();
    }

    /// <summary>
    /// 点击第一个宝箱上下运动
    /// </summary>
    void FirstClickBoxImageMovY()
    {
        // Moves the box from its current Y to Y+50 over 0.5 s with an OutBack ease, then calls
        // SetAniOpen. For example, Y goes from 0 to 50.
        MyDotween.MoveY(ccBoxImageTransform, ccBoxImageTransform.localPosition.y, ccBoxImageTransform.localPosition.y + 50, 0.5f, SetAniOpen, Ease.OutBack);
    }

    /// <summary>
    /// 开宝箱按钮动画
    /// </summary>
    void SetAniOpen()
    {
        // Starts the opening animation. The follow-up tween stored earlier by GetPrize on
        // BoxOpenEvent.act belongs to this step.
        ccBoxImage_Animator.SetTrigger("BoxOpen");
    }

    public void SetAniWaggle()
    {
        // Public trigger for the idle wiggle, which uses the same Animator as opening.
        ccBoxImage_Animator.SetTrigger("Waggle");
    }
    void GetPrize()
    {
        // Any nonzero prizeMoney, whether the best money prize or a random amount from
        // NotBestPrize, takes the gold path.
        if (prizeMoney != 0)
        {
            ccGoldImage.SetActive(true);
            ccFreeImage.SetActive(false);
            // Stores GoldDotween on the box's event component so that the gold image scales in as
            // part of the opening.
            ccBoxImage_BoxOpenEvent.act = GoldDotween;
            ccGetGoldText_Text.text = prizeMoney.ToString();
            // Credits the gold at the moment the prize is decided, not when the animation ends.
            MoneyAddDotween();
            ccPrizeItem_ParticleToggle.enabled = false;
        }
        else
        {
            // isCloth is checked first. When neither flag is set, Act runs only if code outside
            // this class assigned it after ResetData.
            if (isCloth)
            {
                Act = IsCloth;
            }
            else if (isGun)
            {
                Act = IsGun;
            }
            if (Act != null)
            {
                Act();
            }
            // The non-gold path reveals the best-prize background instead of the gold image.
            ccBoxImage_BoxOpenEvent.act = NomoneyDotween;
        }

    }

    void GoldDotween()
    {
        // Scales the gold image from its reset zero up to 1 over 0.3 s, then CallBack pops in the
        // best-prize badge.
        MyDotween.Scale(ccGoldImageTransform, 1, 0.3f, CallBack);
    }

    void CallBack()
    {
        // Shared ending of both paths: the badge enters over 0.5 s.
        MyDotween.ScaleEntrance(ccGetBestPrizeImageTransform, 0.5f);
    }

    void NomoneyDotween()
    {
        // Scales the best background up to 1 over 0.5 s, then shows the badge through CallBack.
        MyDotween.Scale(ccBestBgImageTransform, 1, 0.5f, CallBack);
    }

    void MoneyAddDotween()
    {
        // Adds the prize to both the level's running gold and the saved user gold. For example, a
        // prize of 200 on a LastLevelGold of 1000 makes it 1200.
        Root.LastLevelGold += prizeMoney;
        UserData.Gold.AddValue(prizeMoney);
        // Animates the displayed gold toward the new LastLevelGold over 0.5 s.
        MyDotween.GoldChange(ref GlodChangeTweener, Root.LastLevelGold, 0.5f, () => { GlodChangeTweener.Kill(); });
    }
    public void IsCloth()
    {
        // Stops the slot's particles, hides the free badge through NotMoney(false) and shows the
        // cloth sprite on the best background.
        ccPrizeItem_ParticleToggle.enabled = false;
        NotMoney(false);
        ccBestBgImage.SetActive(true);
        ccBestImage.SetActive(true);
        ccBestImage_Image.sprite = Root.Instance.GetClothSprite(ClothOrGunOrMoneyNum);
        // Grants the skin and equips it on the role immediately.
        Root.GetNewSkin(ClothOrGunOrMoneyNum);
        Role.ChangeSkin(ClothOrGunOrMoneyNum);
        // Removes the won cloth from the panel's list of cloths not yet owned. Remove deletes only
        // the first match, and the loop breaks after it, so a duplicate entry would remain.
        if (GetOutFitPanel.NotGetCloth != null && GetOutFitPanel.NotGetCloth.Count > 0)
        {
            for (int i = 0; i < GetOutFitPanel.NotGetCloth.Count; i++)
            {
                if (GetOutFitPanel.NotGetCloth[i] == ClothOrGunOrMoneyNum)
                {
                    GetOutFitPanel.NotGetCloth.Remove(ClothOrGunOrMoneyNum);
                    break;
                }
            }
        }
    }
    public void IsGun()
    {
        // Stops the particles and shows the best background without the sprite image, because a 3D
        // gun model replaces it.
        ccPrizeItem_ParticleToggle.enabled = false;
        NotMoney(false);
        ccBestImage.SetActive(false);
        ccBestBgImage.SetActive(true);
        // The model scale is 500 times the template's mulrate. For example, a mulrate of 0.8 gives
        // 400.
        var modelScale = 500 * GunTemplate.Tem(ClothOrGunOrMoneyNum).mulrate;
        // Keeps the created model's GameObject so that ResetData can destroy it.
        GunModel = Root.CreateGunModel(ClothOrGunOrMoneyNum, ccBestBgImage, modelScale).gameObject;
        // Grants the gun and equips it on the role right away.
        Root.GetNewGun(ClothOrGunOrMoneyNum);
        Role.ChangeRoleGun(ClothOrGunOrMoneyNum);
    }
    void NotMoney(bool show)
    {
        // true shows the free badge and hides the best background, and false does the reverse.
        // This class only calls it with false.
        ccFreeImage.SetActive(show);
        ccBestBgImage.SetActive(!show);
    }

    public void ViewShow()
    {
        // Performs the same +50 Y bounce over 0.5 s as the first pick, but ends by showing the
        // free badge instead of opening the box.
        MyDotween.MoveY(ccBoxImageTransform, ccBoxImageTransform.localPosition.y, ccBoxImageTransform.localPosition.y + 50, 0.5f, FreeShow, Ease.OutBack);
    }

    void FreeShow()
    {
        ccFreeImage.SetActive(true);
    }

    void ClickItem()
    {
        // The shared counter is raised before the odds are chosen. The first pick across all slots
        // gets 0.1, the second 0.4, and every later pick 2.
        ++BestRaisePanel.clickNum;
        if (BestRaisePanel.clickNum == 1)
        {
            TapAward(0.1f);
        }
        else if (BestRaisePanel.clickNum == 2)
        {
            TapAward(0.4f);
        }
        else
        {
            // Random.Range(0f, 1f) never exceeds 1, so a probability of 2 makes the best prize
            // certain from the third pick on, unless it is already out.
            TapAward(2);
        }
    }

    void TapAward(float Prob)
    {
        // Once any slot has produced the best prize, every later roll draws only a random gold
        // amount.
        if (!BestRaisePanel.isBestPrizeOut)
        {
            BestPrizeProb(Prob);
        }
        else
        {
            NotBestPrize();
        }
        // Runs after the roll in both branches, so the prize fields are already set when visuals
        // and grants are chosen.
        GetPrize();

    }

    void BestPrizeProb(float Prob)
    {
        // Random.Range with floats can return values from 0 to 1 inclusive. A roll below Prob
        // wins; for example, 0.07 wins at Prob 0.1 while 0.3 does not.
        var rng = UnityEngine.Random.Range(0f, 1f);

        if (rng < Prob)
        {
            // Marks the best prize as given for the whole panel before its type is decided.
            BestRaisePanel.isBestPrizeOut = true;
            // The panel's flags are checked in the order money, gun, skin. If none is set, this
            // slot's prize fields are left unchanged.
            if (BestRaisePanel.Ismoney)
            {
                // The money best prize takes the gold path in GetPrize, with the rewards sprite in
                // place of the coin sprite.
                prizeMoney = BestRaisePanel.bestMoney;
                ccGoldImage_Image.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game, "shop_rewards");
            }
            else if (BestRaisePanel.Isgun)
            {
                ClothOrGunOrMoneyNum = BestRaisePanel.ClothOrGunLevel;
                isGun = true;
            }
            else if (BestRaisePanel.isskin)
            {
                ClothOrGunOrMoneyNum = BestRaisePanel.ClothOrGunLevel;
                isCloth = true;
            }
        }
        else
        {
            // A losing roll falls back to a random gold amount.
            NotBestPrize();
        }
    }

    void NotBestPrize()
    {
        // Copies Root.BestPrizePanelRangeMoney into a local list before drawing, so the shared
        // list itself is not modified.
        List<int> tem = new List<int>();
        for (int i = 0; i < Root.BestPrizePanelRangeMoney.Count; i++)
        {
            tem.Add(Root.BestPrizePanelRangeMoney[i]);
        }
        // The integer Random.Range excludes its upper bound, so with 3 entries the index is 0, 1
        // or 2. With an empty list the index is 0, and tem[0] throws ArgumentOutOfRangeException.
        var rngIndex = UnityEngine.Random.Range(0, tem.Count);
        prizeMoney = tem[rngIndex];
        tem.RemoveAt(rngIndex);
    }

    /// <summary>
    /// type is 1 for the free first pick, 2 before the ad on a later pick and 3 after a successful
    /// reward, matching the calls in Choose and ShowRewardCallBack.
    /// </summary>
    void ClickMT(int type)
    {
        // A gun is reported with its number as the third argument, a cloth as the fourth, and gold
        // with prizeMoney as the second. isGun is checked first here, although GetPrize checks
        // isCloth first.
        if (isGun)
        {
            RenveVanHelper.Lottery(type, 0, ClothOrGunOrMoneyNum);
        }
        else if (isCloth)
        {
            RenveVanHelper.Lottery(type, 0, 0, ClothOrGunOrMoneyNum);
        }
        else
        {
            RenveVanHelper.Lottery(type, prizeMoney);
        }
    }
}

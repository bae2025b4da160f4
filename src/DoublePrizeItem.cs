/*
 * Runs one prize box in the double-prize panel. A tap draws a reward from the panel's shared prize
 * pool, with money weighted on the first draw, then raises or opens the box. After the first tap,
 * later taps can require a rewarded ad before the draw. The draw fills prizeMoney, or a gun or
 * cloth id with its flag, and GetPrize then shows gold or the item and gives the box's open-event
 * component a follow-up tween. All boxes share the static DoublePrizePanel fields clickNum, Prize
 * and ClickIndex, so each draw removes its key and the next box draws from a smaller pool.
 * ResetData clears the flags, destroys any gun model and restores the visuals.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Spine.Unity;
using DG.Tweening;
using rdm;

public class DoublePrizeItem : ItemBase
{
    #region 自动生成代码-请勿修改---------------
    //请避免直接修改此区域内容-切勿修改！！
    //如果确实需要修改-请自行确认代码的正确性
    #region 自动生成变量
    private GameObject mDoublePrizeItem;///<DoublePrizeItem(UICode.DoublePrizeItem)
    private Transform mDoublePrizeItemTransform;///<DoublePrizeItem(UICode.DoublePrizeItem)
    private RectTransform mDoublePrizeItem_RectTransform;///<DoublePrizeItem(UICode.DoublePrizeItem)
    private CanvasRenderer mDoublePrizeItem_CanvasRenderer;///<DoublePrizeItem(UICode.DoublePrizeItem)
    private ParticleToggle mDoublePrizeItem_ParticleToggle;///<DoublePrizeItem(UICode.DoublePrizeItem)
    private DoublePrizeItem mDoublePrizeItem_DoublePrizeItem;///<DoublePrizeItem(UICode.DoublePrizeItem)
    private GameObject mBaseItem;///<BaseItem
    private Transform mBaseItemTransform;///<BaseItem
    private RectTransform mBaseItem_RectTransform;///<BaseItem
    private CanvasRenderer mBaseItem_CanvasRenderer;///<BaseItem
    private Image mBaseItem_Image;///<BaseItem
    private Canvas mBaseItem_Canvas;///<BaseItem
    private GraphicRaycaster mBaseItem_GraphicRaycaster;///<BaseItem
    private GameObject mGetBestPrizeImage;///<GetBestPrizeImage
    private Transform mGetBestPrizeImageTransform;///<GetBestPrizeImage
    private RectTransform mGetBestPrizeImage_RectTransform;///<GetBestPrizeImage
    private CanvasRenderer mGetBestPrizeImage_CanvasRenderer;///<GetBestPrizeImage
    private Image mGetBestPrizeImage_Image;///<GetBestPrizeImage
    private GameObject mFreeImage;///<FreeImage(ResCommon/UI/DoublePrize/FreeImage.prefab)
    private Transform mFreeImageTransform;///<FreeImage(ResCommon/UI/DoublePrize/FreeImage.prefab)
    private RectTransform mFreeImage_RectTransform;///<FreeImage(ResCommon/UI/DoublePrize/FreeImage.prefab)
    private CanvasRenderer mFreeImage_CanvasRenderer;///<FreeImage(ResCommon/UI/DoublePrize/FreeImage.prefab)
    private Image mFreeImage_Image;///<FreeImage(ResCommon/UI/DoublePrize/FreeImage.prefab)
    private Canvas mFreeImage_Canvas;///<FreeImage(ResCommon/UI/DoublePrize/FreeImage.prefab)
    private GameObject mViewImage;///<ViewImage
    private Transform mViewImageTransform;///<ViewImage
    private RectTransform mViewImage_RectTransform;///<ViewImage
    private CanvasRenderer mViewImage_CanvasRenderer;///<ViewImage
    private Image mViewImage_Image;///<ViewImage
    private GameObject mFreeText;///<FreeText
    private Transform mFreeTextTransform;///<FreeText
    private RectTransform mFreeText_RectTransform;///<FreeText
    private CanvasRenderer mFreeText_CanvasRenderer;///<FreeText
    private Text mFreeText_Text;///<FreeText
    private GameObject mBoxImage;///<BoxImage(ResSpine/ChestSpine/baoxiang_prefab.prefab)
    private Transform mBoxImageTransform;///<BoxImage(ResSpine/ChestSpine/baoxiang_prefab.prefab)
    private Transform mBoxImage_Transform;///<BoxImage(ResSpine/ChestSpine/baoxiang_prefab.prefab)
    private MeshFilter mBoxImage_MeshFilter;///<BoxImage(ResSpine/ChestSpine/baoxiang_prefab.prefab)
    private MeshRenderer mBoxImage_MeshRenderer;///<BoxImage(ResSpine/ChestSpine/baoxiang_prefab.prefab)
    private Animator mBoxImage_Animator;///<BoxImage(ResSpine/ChestSpine/baoxiang_prefab.prefab)
    private SkeletonAnimator mBoxImage_SkeletonAnimator;///<BoxImage(ResSpine/ChestSpine/baoxiang_prefab.prefab)
    private DoubleBoxOpenEvent mBoxImage_DoubleBoxOpenEvent;///<BoxImage(ResSpine/ChestSpine/baoxiang_prefab.prefab)
    private GameObject mbaoxiang;///<baoxiang(ResCommon/Prefab/UIMotion/UI_panduan_saoguang.prefab)
    private Transform mbaoxiangTransform;///<baoxiang(ResCommon/Prefab/UIMotion/UI_panduan_saoguang.prefab)
    private Transform mbaoxiang_Transform;///<baoxiang(ResCommon/Prefab/UIMotion/UI_panduan_saoguang.prefab)
    private ParticleSystem mbaoxiang_ParticleSystem;///<baoxiang(ResCommon/Prefab/UIMotion/UI_panduan_saoguang.prefab)
    private ParticleSystemRenderer mbaoxiang_ParticleSystemRenderer;///<baoxiang(ResCommon/Prefab/UIMotion/UI_panduan_saoguang.prefab)
    private GameObject mRing;///<Ring(ResCommon/Glint/common_dian_huo2.prefab)
    private Transform mRingTransform;///<Ring(ResCommon/Glint/common_dian_huo2.prefab)
    private Transform mRing_Transform;///<Ring(ResCommon/Glint/common_dian_huo2.prefab)
    private ParticleSystem mRing_ParticleSystem;///<Ring(ResCommon/Glint/common_dian_huo2.prefab)
    private ParticleSystemRenderer mRing_ParticleSystemRenderer;///<Ring(ResCommon/Glint/common_dian_huo2.prefab)
    private GameObject mdian;///<dian
    private Transform mdianTransform;///<dian
    private Transform mdian_Transform;///<dian
    private ParticleSystem mdian_ParticleSystem;///<dian
    private ParticleSystemRenderer mdian_ParticleSystemRenderer;///<dian
    private GameObject mGlow;///<Glow(ResCommon/FX_shizi_huoji/FX_shizi_huoji.prefab)
    private Transform mGlowTransform;///<Glow(ResCommon/FX_shizi_huoji/FX_shizi_huoji.prefab)
    private Transform mGlow_Transform;///<Glow(ResCommon/FX_shizi_huoji/FX_shizi_huoji.prefab)
    private ParticleSystem mGlow_ParticleSystem;///<Glow(ResCommon/FX_shizi_huoji/FX_shizi_huoji.prefab)
    private ParticleSystemRenderer mGlow_ParticleSystemRenderer;///<Glow(ResCommon/FX_shizi_huoji/FX_shizi_huoji.prefab)
    private GameObject mGoldImage;///<GoldImage
    private Transform mGoldImageTransform;///<GoldImage
    private RectTransform mGoldImage_RectTransform;///<GoldImage
    private CanvasRenderer mGoldImage_CanvasRenderer;///<GoldImage
    private Image mGoldImage_Image;///<GoldImage
    private Canvas mGoldImage_Canvas;///<GoldImage
    private GameObject mGoldBGImage;///<GoldBGImage
    private Transform mGoldBGImageTransform;///<GoldBGImage
    private RectTransform mGoldBGImage_RectTransform;///<GoldBGImage
    private CanvasRenderer mGoldBGImage_CanvasRenderer;///<GoldBGImage
    private Image mGoldBGImage_Image;///<GoldBGImage
    private GameObject mGetGoldText;///<GetGoldText
    private Transform mGetGoldTextTransform;///<GetGoldText
    private RectTransform mGetGoldText_RectTransform;///<GetGoldText
    private CanvasRenderer mGetGoldText_CanvasRenderer;///<GetGoldText
    private Text mGetGoldText_Text;///<GetGoldText
    private GameObject mBestBgImage;///<BestBgImage
    private Transform mBestBgImageTransform;///<BestBgImage
    private RectTransform mBestBgImage_RectTransform;///<BestBgImage
    private CanvasRenderer mBestBgImage_CanvasRenderer;///<BestBgImage
    private Image mBestBgImage_Image;///<BestBgImage
    private Canvas mBestBgImage_Canvas;///<BestBgImage
    private GameObject mBestImage;///<BestImage
    private Transform mBestImageTransform;///<BestImage
    private RectTransform mBestImage_RectTransform;///<BestImage
    private CanvasRenderer mBestImage_CanvasRenderer;///<BestImage
    private Image mBestImage_Image;///<BestImage
    private Canvas mBestImage_Canvas;///<BestImage
    #endregion

    #region 自动生成属性
    /// <summary>
    /// The `!` test uses Unity's object truth check, so a cached object that has been destroyed
    /// counts as missing and is fetched again; for the root item that is simply gameObject.
    /// </summary>
    public GameObject ccDoublePrizeItem {
        get {
            if (! mDoublePrizeItem) {
                mDoublePrizeItem = gameObject;
            }
            return mDoublePrizeItem;
        }
    }///<DoublePrizeItem
    public Transform ccDoublePrizeItemTransform {
        get {
            if (! mDoublePrizeItemTransform) {
                mDoublePrizeItemTransform = ccDoublePrizeItem.transform;
            }
            return mDoublePrizeItemTransform;
        }
    }///<DoublePrizeItem
    /// <summary>
    /// Component accessors call GetComponent on their owner once and cache the result; when the
    /// component is absent the cache stays null, so the lookup repeats on every read and keeps
    /// returning null.
    /// </summary>
    public RectTransform ccDoublePrizeItem_RectTransform {
        get {
            if (mDoublePrizeItem_RectTransform == null) {
                mDoublePrizeItem_RectTransform = ccDoublePrizeItem.GetComponent<RectTransform>();
            }
            return mDoublePrizeItem_RectTransform;
        }
    }///<DoublePrizeItem
    public CanvasRenderer ccDoublePrizeItem_CanvasRenderer {
        get {
            if (mDoublePrizeItem_CanvasRenderer == null) {
                mDoublePrizeItem_CanvasRenderer = ccDoublePrizeItem.GetComponent<CanvasRenderer>();
            }
            return mDoublePrizeItem_CanvasRenderer;
        }
    }///<DoublePrizeItem
    public ParticleToggle ccDoublePrizeItem_ParticleToggle {
        get {
            if (mDoublePrizeItem_ParticleToggle == null) {
                mDoublePrizeItem_ParticleToggle = ccDoublePrizeItem.GetComponent<ParticleToggle>();
            }
            return mDoublePrizeItem_ParticleToggle;
        }
    }///<DoublePrizeItem
    /// <summary>
    /// GetComponent&lt;DoublePrizeItem&gt; on this item's own object, which returns a
    /// DoublePrizeItem on the same GameObject as this script.
    /// </summary>
    public DoublePrizeItem ccDoublePrizeItem_DoublePrizeItem {
        get {
            if (mDoublePrizeItem_DoublePrizeItem == null) {
                mDoublePrizeItem_DoublePrizeItem = ccDoublePrizeItem.GetComponent<DoublePrizeItem>();
            }
            return mDoublePrizeItem_DoublePrizeItem;
        }
    }///<DoublePrizeItem
    /// <summary>
    /// Child accessors search every descendant of this item by name; the Transform and component
    /// accessors built on top of them need that child to exist in the hierarchy.
    /// </summary>
    public GameObject ccBaseItem {
        get {
            if (! mBaseItem) {
                mBaseItem = WJUtils.FindGameObjectByNameInAllChildren(gameObject, "BaseItem");
            }
            return mBaseItem;
        }
    }///<BaseItem
    public Transform ccBaseItemTransform {
        get {
            if (! mBaseItemTransform) {
                mBaseItemTransform = ccBaseItem.transform;
            }
            return mBaseItemTransform;
        }
    }///<BaseItem
    public RectTransform ccBaseItem_RectTransform {
        get {
            if (mBaseItem_RectTransform == null) {
                mBaseItem_RectTransform = ccBaseItem.GetComponent<RectTransform>();
            }
            return mBaseItem_RectTransform;
        }
    }///<BaseItem
    public CanvasRenderer ccBaseItem_CanvasRenderer {
        get {
            if (mBaseItem_CanvasRenderer == null) {
                mBaseItem_CanvasRenderer = ccBaseItem.GetComponent<CanvasRenderer>();
            }
            return mBaseItem_CanvasRenderer;
        }
    }///<BaseItem
    public Image ccBaseItem_Image {
        get {
            if (mBaseItem_Image == null) {
                mBaseItem_Image = ccBaseItem.GetComponent<Image>();
            }
            return mBaseItem_Image;
        }
    }///<BaseItem
    public Canvas ccBaseItem_Canvas {
        get {
            if (mBaseItem_Canvas == null) {
                mBaseItem_Canvas = ccBaseItem.GetComponent<Canvas>();
            }
            return mBaseItem_Canvas;
        }
    }///<BaseItem
    public GraphicRaycaster ccBaseItem_GraphicRaycaster {
        get {
            if (mBaseItem_GraphicRaycaster == null) {
                mBaseItem_GraphicRaycaster = ccBaseItem.GetComponent<GraphicRaycaster>();
            }
            return mBaseItem_GraphicRaycaster;
        }
    }///<BaseItem
    public GameObject ccGetBestPrizeImage {
        get {
            if (! mGetBestPrizeImage) {
                mGetBestPrizeImage = WJUtils.FindGameObjectByNameInAllChildren(gameObject, "GetBestPrizeImage");
            }
            return mGetBestPrizeImage;
        }
    }///<GetBestPrizeImage
    public Transform ccGetBestPrizeImageTransform {
        get {
            if (! mGetBestPrizeImageTransform) {
                mGetBestPrizeImageTransform = ccGetBestPrizeImage.transform;
            }
            return mGetBestPrizeImageTransform;
        }
    }///<GetBestPrizeImage
    public RectTransform ccGetBestPrizeImage_RectTransform {
        get {
            if (mGetBestPrizeImage_RectTransform == null) {
                mGetBestPrizeImage_RectTransform = ccGetBestPrizeImage.GetComponent<RectTransform>();
            }
            return mGetBestPrizeImage_RectTransform;
        }
    }///<GetBestPrizeImage
    public CanvasRenderer ccGetBestPrizeImage_CanvasRenderer {
        get {
            if (mGetBestPrizeImage_CanvasRenderer == null) {
                mGetBestPrizeImage_CanvasRenderer = ccGetBestPrizeImage.GetComponent<CanvasRenderer>();
            }
            return mGetBestPrizeImage_CanvasRenderer;
        }
    }///<GetBestPrizeImage
    public Image ccGetBestPrizeImage_Image {
        get {
            if (mGetBestPrizeImage_Image == null) {
                mGetBestPrizeImage_Image = ccGetBestPrizeImage.GetComponent<Image>();
            }
            return mGetBestPrizeImage_Image;
        }
    }///<GetBestPrizeImage
    public GameObject ccFreeImage {
        get {
            if (! mFreeImage) {
                mFreeImage = WJUtils.FindGameObjectByNameInAllChildren(gameObject, "FreeImage");
            }
            return mFreeImage;
        }
    }///<FreeImage(ResCommon/UI/DoublePrize/FreeImage.prefab)
    public Transform ccFreeImageTransform {
        get {
            if (! mFreeImageTransform) {
                mFreeImageTransform = ccFreeImage.transform;
            }
            return mFreeImageTransform;
        }
    }///<FreeImage(ResCommon/UI/DoublePrize/FreeImage.prefab)
    public RectTransform ccFreeImage_RectTransform {
        get {
            if (mFreeImage_RectTransform == null) {
                mFreeImage_RectTransform = ccFreeImage.GetComponent<RectTransform>();
            }
            return mFreeImage_RectTransform;
        }
    }///<FreeImage(ResCommon/UI/DoublePrize/FreeImage.prefab)
    public CanvasRenderer ccFreeImage_CanvasRenderer {
        get {
            if (mFreeImage_CanvasRenderer == null) {
                mFreeImage_CanvasRenderer = ccFreeImage.GetComponent<CanvasRenderer>();
            }
            return mFreeImage_CanvasRenderer;
        }
    }///<FreeImage(ResCommon/UI/DoublePrize/FreeImage.prefab)
    public Image ccFreeImage_Image {
        get {
            if (mFreeImage_Image == null) {
                mFreeImage_Image = ccFreeImage.GetComponent<Image>();
            }
            return mFreeImage_Image;
        }
    }///<FreeImage(ResCommon/UI/DoublePrize/FreeImage.prefab)
    public Canvas ccFreeImage_Canvas {
        get {
            if (mFreeImage_Canvas == null) {
                mFreeImage_Canvas = ccFreeImage.GetComponent<Canvas>();
            }
            return mFreeImage_Canvas;
        }
    }///<FreeImage(ResCommon/UI/DoublePrize/FreeImage.prefab)
    public GameObject ccViewImage {
        get {
            if (! mViewImage) {
                mViewImage = WJUtils.FindGameObjectByNameInAllChildren(gameObject, "ViewImage");
            }
            return mViewImage;
        }
    }///<ViewImage
    public Transform ccViewImageTransform {
        get {
            if (! mViewImageTransform) {
                mViewImageTransform = ccViewImage.transform;
            }
            return mViewImageTransform;
        }
    }///<ViewImage
    public RectTransform ccViewImage_RectTransform {
        get {
            if (mViewImage_RectTransform == null) {
                mViewImage_RectTransform = ccViewImage.GetComponent<RectTransform>();
            }
            return mViewImage_RectTransform;
        }
    }///<ViewImage
    public CanvasRenderer ccViewImage_CanvasRenderer {
        get {
            if (mViewImage_CanvasRenderer == null) {
                mViewImage_CanvasRenderer = ccViewImage.GetComponent<CanvasRenderer>();
            }
            return mViewImage_CanvasRenderer;
        }
    }///<ViewImage
    public Image ccViewImage_Image {
        get {
            if (mViewImage_Image == null) {
                mViewImage_Image = ccViewImage.GetComponent<Image>();
            }
            return mViewImage_Image;
        }
    }///<ViewImage
    public GameObject ccFreeText {
        get {
            if (! mFreeText) {
                mFreeText = WJUtils.FindGameObjectByNameInAllChildren(gameObject, "FreeText");
            }
            return mFreeText;
        }
    }///<FreeText
    public Transform ccFreeTextTransform {
        get {
            if (! mFreeTextTransform) {
                mFreeTextTransform = ccFreeText.transform;
            }
            return mFreeTextTransform;
        }
    }///<FreeText
    public RectTransform ccFreeText_RectTransform {
        get {
            if (mFreeText_RectTransform == null) {
                mFreeText_RectTransform = ccFreeText.GetComponent<RectTransform>();
            }
            return mFreeText_RectTransform;
        }
    }///<FreeText
    public CanvasRenderer ccFreeText_CanvasRenderer {
        get {
            if (mFreeText_CanvasRenderer == null) {
                mFreeText_CanvasRenderer = ccFreeText.GetComponent<CanvasRenderer>();
            }
            return mFreeText_CanvasRenderer;
        }
    }///<FreeText
    public Text ccFreeText_Text {
        get {
            if (mFreeText_Text == null) {
                mFreeText_Text = ccFreeText.GetComponent<Text>();
            }
            return mFreeText_Text;
        }
    }///<FreeText
    public GameObject ccBoxImage {
        get {
            if (! mBoxImage) {
                mBoxImage = WJUtils.FindGameObjectByNameInAllChildren(gameObject, "BoxImage");
            }
            return mBoxImage;
        }
    }///<BoxImage(ResSpine/ChestSpine/baoxiang_prefab.prefab)
    public Transform ccBoxImageTransform {
        get {
            if (! mBoxImageTransform) {
                mBoxImageTransform = ccBoxImage.transform;
            }
            return mBoxImageTransform;
        }
    }///<BoxImage(ResSpine/ChestSpine/baoxiang_prefab.prefab)
    /// <summary>
    /// GetComponent&lt;Transform&gt; returns the same Transform that ccBoxImageTransform caches;
    /// the two properties just keep separate caches of it.
    /// </summary>
    public Transform ccBoxImage_Transform {
        get {
            if (mBoxImage_Transform == null) {
                mBoxImage_Transform = ccBoxImage.GetComponent<Transform>();
            }
            return mBoxImage_Transform;
        }
    }///<BoxImage(ResSpine/ChestSpine/baoxiang_prefab.prefab)
    public MeshFilter ccBoxImage_MeshFilter {
        get {
            if (mBoxImage_MeshFilter == null) {
                mBoxImage_MeshFilter = ccBoxImage.GetComponent<MeshFilter>();
            }
            return mBoxImage_MeshFilter;
        }
    }///<BoxImage(ResSpine/ChestSpine/baoxiang_prefab.prefab)
    public MeshRenderer ccBoxImage_MeshRenderer {
        get {
            if (mBoxImage_MeshRenderer == null) {
                mBoxImage_MeshRenderer = ccBoxImage.GetComponent<MeshRenderer>();
            }
            return mBoxImage_MeshRenderer;
        }
    }///<BoxImage(ResSpine/ChestSpine/baoxiang_prefab.prefab)
    public Animator ccBoxImage_Animator {
        get {
            if (mBoxImage_Animator == null) {
                mBoxImage_Animator = ccBoxImage.GetComponent<Animator>();
            }
            return mBoxImage_Animator;
        }
    }///<BoxImage(ResSpine/ChestSpine/baoxiang_prefab.prefab)
    public SkeletonAnimator ccBoxImage_SkeletonAnimator {
        get {
            if (mBoxImage_SkeletonAnimator == null) {
                mBoxImage_SkeletonAnimator = ccBoxImage.GetComponent<SkeletonAnimator>();
            }
            return mBoxImage_SkeletonAnimator;
        }
    }///<BoxImage(ResSpine/ChestSpine/baoxiang_prefab.prefab)
    /// <summary>
    /// The box's open-event component; GetPrize assigns its act field to pick which reveal tween
    /// follows the opening.
    /// </summary>
    public DoubleBoxOpenEvent ccBoxImage_DoubleBoxOpenEvent {
        get {
            if (mBoxImage_DoubleBoxOpenEvent == null) {
                mBoxImage_DoubleBoxOpenEvent = ccBoxImage.GetComponent<DoubleBoxOpenEvent>();
            }
            return mBoxImage_DoubleBoxOpenEvent;
        }
    }///<BoxImage(ResSpine/ChestSpine/baoxiang_prefab.prefab)
    public GameObject ccbaoxiang {
        get {
            if (! mbaoxiang) {
                mbaoxiang = WJUtils.FindGameObjectByNameInAllChildren(gameObject, "baoxiang");
            }
            return mbaoxiang;
        }
    }///<baoxiang(ResCommon/Prefab/UIMotion/UI_panduan_saoguang.prefab)
    public Transform ccbaoxiangTransform {
        get {
            if (! mbaoxiangTransform) {
                mbaoxiangTransform = ccbaoxiang.transform;
            }
            return mbaoxiangTransform;
        }
    }///<baoxiang(ResCommon/Prefab/UIMotion/UI_panduan_saoguang.prefab)
    public Transform ccbaoxiang_Transform {
        get {
            if (mbaoxiang_Transform == null) {
                mbaoxiang_Transform = ccbaoxiang.GetComponent<Transform>();
            }
            return mbaoxiang_Transform;
        }
    }///<baoxiang(ResCommon/Prefab/UIMotion/UI_panduan_saoguang.prefab)
    public ParticleSystem ccbaoxiang_ParticleSystem {
        get {
            if (mbaoxiang_ParticleSystem == null) {
                mbaoxiang_ParticleSystem = ccbaoxiang.GetComponent<ParticleSystem>();
            }
            return mbaoxiang_ParticleSystem;
        }
    }///<baoxiang(ResCommon/Prefab/UIMotion/UI_panduan_saoguang.prefab)
    public ParticleSystemRenderer ccbaoxiang_ParticleSystemRenderer {
        get {
            if (mbaoxiang_ParticleSystemRenderer == null) {
                mbaoxiang_ParticleSystemRenderer = ccbaoxiang.GetComponent<ParticleSystemRenderer>();
            }
            return mbaoxiang_ParticleSystemRenderer;
        }
    }///<baoxiang(ResCommon/Prefab/UIMotion/UI_panduan_saoguang.prefab)
    public GameObject ccRing {
        get {
            if (! mRing) {
                mRing = WJUtils.FindGameObjectByNameInAllChildren(gameObject, "Ring");
            }
            return mRing;
        }
    }///<Ring(ResCommon/Glint/common_dian_huo2.prefab)
    public Transform ccRingTransform {
        get {
            if (! mRingTransform) {
                mRingTransform = ccRing.transform;
            }
            return mRingTransform;
        }
    }///<Ring(ResCommon/Glint/common_dian_huo2.prefab)
    public Transform ccRing_Transform {
        get {
            if (mRing_Transform == null) {
                mRing_Transform = ccRing.GetComponent<Transform>();
            }
            return mRing_Transform;
        }
    }///<Ring(ResCommon/Glint/common_dian_huo2.prefab)
    public ParticleSystem ccRing_ParticleSystem {
        get {
            if (mRing_ParticleSystem == null) {
                mRing_ParticleSystem = ccRing.GetComponent<ParticleSystem>();
            }
            return mRing_ParticleSystem;
        }
    }///<Ring(ResCommon/Glint/common_dian_huo2.prefab)
    public ParticleSystemRenderer ccRing_ParticleSystemRenderer {
        get {
            if (mRing_ParticleSystemRenderer == null) {
                mRing_ParticleSystemRenderer = ccRing.GetComponent<ParticleSystemRenderer>();
            }
            return mRing_ParticleSystemRenderer;
        }
    }///<Ring(ResCommon/Glint/common_dian_huo2.prefab)
    public GameObject ccdian {
        get {
            if (! mdian) {
                mdian = WJUtils.FindGameObjectByNameInAllChildren(gameObject, "dian");
            }
            return mdian;
        }
    }///<dian
    public Transform ccdianTransform {
        get {
            if (! mdianTransform) {
                mdianTransform = ccdian.transform;
            }
            return mdianTransform;
        }
    }///<dian
    public Transform ccdian_Transform {
        get {
            if (mdian_Transform == null) {
                mdian_Transform = ccdian.GetComponent<Transform>();
            }
            return mdian_Transform;
        }
    }///<dian
    public ParticleSystem ccdian_ParticleSystem {
        get {
            if (mdian_ParticleSystem == null) {
                mdian_ParticleSystem = ccdian.GetComponent<ParticleSystem>();
            }
            return mdian_ParticleSystem;
        }
    }///<dian
    public ParticleSystemRenderer ccdian_ParticleSystemRenderer {
        get {
            if (mdian_ParticleSystemRenderer == null) {
                mdian_ParticleSystemRenderer = ccdian.GetComponent<ParticleSystemRenderer>();
            }
            return mdian_ParticleSystemRenderer;
        }
    }///<dian
    public GameObject ccGlow {
        get {
            if (! mGlow) {
                mGlow = WJUtils.FindGameObjectByNameInAllChildren(gameObject, "Glow");
            }
            return mGlow;
        }
    }///<Glow(ResCommon/FX_shizi_huoji/FX_shizi_huoji.prefab)
    public Transform ccGlowTransform {
        get {
            if (! mGlowTransform) {
                mGlowTransform = ccGlow.transform;
            }
            return mGlowTransform;
        }
    }///<Glow(ResCommon/FX_shizi_huoji/FX_shizi_huoji.prefab)
    public Transform ccGlow_Transform {
        get {
            if (mGlow_Transform == null) {
                mGlow_Transform = ccGlow.GetComponent<Transform>();
            }
            return mGlow_Transform;
        }
    }///<Glow(ResCommon/FX_shizi_huoji/FX_shizi_huoji.prefab)
    public ParticleSystem ccGlow_ParticleSystem {
        get {
            if (mGlow_ParticleSystem == null) {
                mGlow_ParticleSystem = ccGlow.GetComponent<ParticleSystem>();
            }
            return mGlow_ParticleSystem;
        }
    }///<Glow(ResCommon/FX_shizi_huoji/FX_shizi_huoji.prefab)
    public ParticleSystemRenderer ccGlow_ParticleSystemRenderer {
        get {
            if (mGlow_ParticleSystemRenderer == null) {
                mGlow_ParticleSystemRenderer = ccGlow.GetComponent<ParticleSystemRenderer>();
            }
            return mGlow_ParticleSystemRenderer;
        }
    }///<Glow(ResCommon/FX_shizi_huoji/FX_shizi_huoji.prefab)
    public GameObject ccGoldImage {
        get {
            if (! mGoldImage) {
                mGoldImage = WJUtils.FindGameObjectByNameInAllChildren(gameObject, "GoldImage");
            }
            return mGoldImage;
        }
    }///<GoldImage
    public Transform ccGoldImageTransform {
        get {
            if (! mGoldImageTransform) {
                mGoldImageTransform = ccGoldImage.transform;
            }
            return mGoldImageTransform;
        }
    }///<GoldImage
    public RectTransform ccGoldImage_RectTransform {
        get {
            if (mGoldImage_RectTransform == null) {
                mGoldImage_RectTransform = ccGoldImage.GetComponent<RectTransform>();
            }
            return mGoldImage_RectTransform;
        }
    }///<GoldImage
    public CanvasRenderer ccGoldImage_CanvasRenderer {
        get {
            if (mGoldImage_CanvasRenderer == null) {
                mGoldImage_CanvasRenderer = ccGoldImage.GetComponent<CanvasRenderer>();
            }
            return mGoldImage_CanvasRenderer;
        }
    }///<GoldImage
    public Image ccGoldImage_Image {
        get {
            if (mGoldImage_Image == null) {
                mGoldImage_Image = ccGoldImage.GetComponent<Image>();
            }
            return mGoldImage_Image;
        }
    }///<GoldImage
    public Canvas ccGoldImage_Canvas {
        get {
            if (mGoldImage_Canvas == null) {
                mGoldImage_Canvas = ccGoldImage.GetComponent<Canvas>();
            }
            return mGoldImage_Canvas;
        }
    }///<GoldImage
    public GameObject ccGoldBGImage {
        get {
            if (! mGoldBGImage) {
                mGoldBGImage = WJUtils.FindGameObjectByNameInAllChildren(gameObject, "GoldBGImage");
            }
            return mGoldBGImage;
        }
    }///<GoldBGImage
    public Transform ccGoldBGImageTransform {
        get {
            if (! mGoldBGImageTransform) {
                mGoldBGImageTransform = ccGoldBGImage.transform;
            }
            return mGoldBGImageTransform;
        }
    }///<GoldBGImage
    public RectTransform ccGoldBGImage_RectTransform {
        get {
            if (mGoldBGImage_RectTransform == null) {
                mGoldBGImage_RectTransform = ccGoldBGImage.GetComponent<RectTransform>();
            }
            return mGoldBGImage_RectTransform;
        }
    }///<GoldBGImage
    public CanvasRenderer ccGoldBGImage_CanvasRenderer {
        get {
            if (mGoldBGImage_CanvasRenderer == null) {
                mGoldBGImage_CanvasRenderer = ccGoldBGImage.GetComponent<CanvasRenderer>();
            }
            return mGoldBGImage_CanvasRenderer;
        }
    }///<GoldBGImage
    public Image ccGoldBGImage_Image {
        get {
            if (mGoldBGImage_Image == null) {
                mGoldBGImage_Image = ccGoldBGImage.GetComponent<Image>();
            }
            return mGoldBGImage_Image;
        }
    }///<GoldBGImage
    public GameObject ccGetGoldText {
        get {
            if (! mGetGoldText) {
                mGetGoldText = WJUtils.FindGameObjectByNameInAllChildren(gameObject, "GetGoldText");
            }
            return mGetGoldText;
        }
    }///<GetGoldText
    public Transform ccGetGoldTextTransform {
        get {
            if (! mGetGoldTextTransform) {
                mGetGoldTextTransform = ccGetGoldText.transform;
            }
            return mGetGoldTextTransform;
        }
    }///<GetGoldText
    public RectTransform ccGetGoldText_RectTransform {
        get {
            if (mGetGoldText_RectTransform == null) {
                mGetGoldText_RectTransform = ccGetGoldText.GetComponent<RectTransform>();
            }
            return mGetGoldText_RectTransform;
        }
    }///<GetGoldText
    public CanvasRenderer ccGetGoldText_CanvasRenderer {
        get {
            if (mGetGoldText_CanvasRenderer == null) {
                mGetGoldText_CanvasRenderer = ccGetGoldText.GetComponent<CanvasRenderer>();
            }
            return mGetGoldText_CanvasRenderer;
        }
    }///<GetGoldText
    public Text ccGetGoldText_Text {
        get {
            if (mGetGoldText_Text == null) {
                mGetGoldText_Text = ccGetGoldText.GetComponent<Text>();
            }
            return mGetGoldText_Text;
        }
    }///<GetGoldText
    public GameObject ccBestBgImage {
        get {
            if (! mBestBgImage) {
                mBestBgImage = WJUtils.FindGameObjectByNameInAllChildren(gameObject, "BestBgImage");
            }
            return mBestBgImage;
        }
    }///<BestBgImage
    public Transform ccBestBgImageTransform {
        get {
            if (! mBestBgImageTransform) {
                mBestBgImageTransform = ccBestBgImage.transform;
            }
            return mBestBgImageTransform;
        }
    }///<BestBgImage
    public RectTransform ccBestBgImage_RectTransform {
        get {
            if (mBestBgImage_RectTransform == null) {
                mBestBgImage_RectTransform = ccBestBgImage.GetComponent<RectTransform>();
            }
            return mBestBgImage_RectTransform;
        }
    }///<BestBgImage
    public CanvasRenderer ccBestBgImage_CanvasRenderer {
        get {
            if (mBestBgImage_CanvasRenderer == null) {
                mBestBgImage_CanvasRenderer = ccBestBgImage.GetComponent<CanvasRenderer>();
            }
            return mBestBgImage_CanvasRenderer;
        }
    }///<BestBgImage
    public Image ccBestBgImage_Image {
        get {
            if (mBestBgImage_Image == null) {
                mBestBgImage_Image = ccBestBgImage.GetComponent<Image>();
            }
            return mBestBgImage_Image;
        }
    }///<BestBgImage
    public Canvas ccBestBgImage_Canvas {
        get {
            if (mBestBgImage_Canvas == null) {
                mBestBgImage_Canvas = ccBestBgImage.GetComponent<Canvas>();
            }
            return mBestBgImage_Canvas;
        }
    }///<BestBgImage
    public GameObject ccBestImage {
        get {
            if (! mBestImage) {
                mBestImage = WJUtils.FindGameObjectByNameInAllChildren(gameObject, "BestImage");
            }
            return mBestImage;
        }
    }///<BestImage
    public Transform ccBestImageTransform {
        get {
            if (! mBestImageTransform) {
                mBestImageTransform = ccBestImage.transform;
            }
            return mBestImageTransform;
        }
    }///<BestImage
    public RectTransform ccBestImage_RectTransform {
        get {
            if (mBestImage_RectTransform == null) {
                mBestImage_RectTransform = ccBestImage.GetComponent<RectTransform>();
            }
            return mBestImage_RectTransform;
        }
    }///<BestImage
    public CanvasRenderer ccBestImage_CanvasRenderer {
        get {
            if (mBestImage_CanvasRenderer == null) {
                mBestImage_CanvasRenderer = ccBestImage.GetComponent<CanvasRenderer>();
            }
            return mBestImage_CanvasRenderer;
        }
    }///<BestImage
    public Image ccBestImage_Image {
        get {
            if (mBestImage_Image == null) {
                mBestImage_Image = ccBestImage.GetComponent<Image>();
            }
            return mBestImage_Image;
        }
    }///<BestImage
    public Canvas ccBestImage_Canvas {
        get {
            if (mBestImage_Canvas == null) {
                mBestImage_Canvas = ccBestImage.GetComponent<Canvas>();
            }
            return mBestImage_Canvas;
        }
    }///<BestImage
    #endregion
    #endregion

    /// <summary>
    /// Gold won by this box; any nonzero value sends GetPrize down the money branch, and ClickMT
    /// logs it for money prizes.
    /// </summary>
    public int prizeMoney = 0;
    /// <summary>
    /// Id of the won gun or cloth, used for the sprite, the model and the unlock and equip calls;
    /// stays 0 for money prizes.
    /// </summary>
    public int ClothOrGunOrMoneyNum = 0;
    //皮肤 枪皮只有一个随机池
    public bool isCloth = false;
    /// <summary>
    /// Set by ChoosePrize for a gun draw; only one key is chosen per draw, so at most one of
    /// isCloth and isGun is set by a single draw.
    /// </summary>
    public bool isGun = false;
    /// <summary>
    /// Item reward action picked by GetPrize (IsCloth or IsGun) and invoked at once; ResetData
    /// clears it.
    /// </summary>
    public Action Act;

    /// <summary>
    /// Panel found in Start; ChoosePrize uses it to show the gun or cloth outcome banners.
    /// </summary>
    private DoublePrizePanel doublePrizePanel;
    /// <summary>
    /// Tween handle passed by ref to the gold counter helper and killed when that counter
    /// completes.
    /// </summary>
    private Tweener GlodChangeTweener;
    /// <summary>
    /// Gun model built in IsGun and kept so ResetData can destroy it when the item is reused.
    /// </summary>
    private GameObject GunModel;

    /// <summary>
    /// Finds the panel through UIManager and registers this item with the panel's content toggle
    /// group, which is how FlushUI later learns of selection; the panel has to be registered with
    /// UIManager before this item starts.
    /// </summary>
    void Start(){
        doublePrizePanel = ((DoublePrizePanel)SingletonTemplate<UIManager>.Instance.GetUIPanel(UIPanelType.DoublePrizePanel));
        InitStart(this.doublePrizePanel.ccContent_ToggleGroup,1001);

        // Format with no arguments passes the localized string through as returned by
        // Common.GetString.
        ccFreeText_Text.text = string.Format(Common.GetString("@1019"));
    }

    /// <summary>
    /// Called with the toggle's new state; only switching on acts, and deselection does nothing
    /// here.
    /// </summary>
    public override void FlushUI(bool isOn)
    {
        if (isOn)
        {
            Debug.Log(string.Format("<color=cyan>{0}</color>","选中"));
            Choose();
        }
    }

    public override void ResetData()
    {
        // Base reset runs first, then this item's own prize state and visuals are restored.
        base.ResetData();

        // The prize fields must be cleared because ClickMT logs them on the next tap and GetPrize
        // branches on them.
        ClothOrGunOrMoneyNum = 0;
        prizeMoney = 0;
        isCloth = false;
        isGun = false;

        // Removes the model left by an earlier IsGun round.
        if (GunModel!=null)
        {
            Destroy(GunModel);
        }
            

        // Unopened look: box visible, free label, best image, best background and gold hidden.
        ccFreeImage.gameObject.SetActive(false);
        ccBoxImage.gameObject.SetActive(true);
        ccBestImage.gameObject.SetActive(false);
        ccBestBgImage.gameObject.SetActive(false);
        ccGoldImage.gameObject.SetActive(false);

        // Box back at scale 90 on each axis and centred; the raise tweens add 50 to y from
        // wherever it stands, so resetting y to 0 keeps rounds from stacking, e.g. two rounds
        // without this would end at y 100.
        ccBoxImageTransform.localScale = Vector3.one*90f;
        ccBoxImageTransform.localPosition = new Vector3(0,0,0);
        // Gold image, best-prize banner and best background start at scale zero so the later Scale
        // and ScaleEntrance tweens grow them in from nothing.
        ccGoldImageTransform.localScale = Vector3.zero;
        ccGetBestPrizeImageTransform.localScale = Vector3.zero;
        ccBestBgImageTransform.localScale = Vector3.zero;

        Act = null;
        
        // Restores the coin sprite because NotGun and NotCloth draws swap in the rewards sprite.
        ccGoldImage_Image.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game, "shop_coins");
        // Re-enables the particle toggle that GetPrize, IsCloth and IsGun turn off once a reward
        // is shown.
        ccDoublePrizeItem_ParticleToggle.enabled = true;
    }

    /// <summary>
    /// 打开回调
    /// </summary>
    public void ChangeScale()
    {
        // Multiplies rather than assigns, so calls compound: with CellRate 1.2, two calls leave
        // the base at 1.44 times its scale.
        ccBaseItemTransform.localScale *= Root.Instance.CellRate;
    }

    /// <summary>
    /// 按钮点击方法引导取得奖励方式
    /// </summary>   
    private void Choose()
    {
        // clickNum is shared by every box in the panel, so this branch runs only for the first box
        // tapped in a round, and that open needs no ad.
        if (DoublePrizePanel.clickNum == 0)
        {
            // ClickItem bumps clickNum to 1 before drawing, which is what makes BestPrizeProb use
            // the money-weighted first draw.
            ClickItem();//您已点击1号箱子
            // Logged after the draw so the statistic carries the prize just won.
            ClickMT(1);
            // The raise tween ends by triggering the open animation, so the box opens only after
            // moving up 50 units.
            FirstClickBoxImageMovY();
            Common.PlaySoundEffect("Game:get_item");
            // Stores which sibling box was picked in the shared static so other code can read it.
            DoublePrizePanel.ClickIndex =transform.GetSiblingIndex();
            // Both events are dispatched after the draw and the click count update, so listeners
            // see the new shared state.
            SingletonTemplate<EventManager>.Instance.Dispatch("BESTPRIZEPANEL_VIEWSHOW");
            SingletonTemplate<EventManager>.Instance.Dispatch("BESTPRIZEPANEL_BUTTONOUT");


        }
        else
        {
            // Type 2 is logged before any draw, so it carries whatever this item's prize fields
            // hold at that moment, zero after ResetData.
            ClickMT(2);
            // With ads enabled the reward is granted only when the rewarded video reports success;
            // on failure no draw happens and clickNum and the pool stay as they were. With ads
            // disabled the reward is granted directly.
            if (AbTest.IsPlayAds())
            {
                AdsManager.ShowRewardAds(AdsManager.ERewardVideoType.BestPrizePanelClickItem,success =>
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

    /// <summary>
    /// Opens the box, then logs type 3, after the draw so the logged prize is the new one.
    /// </summary>
    private void ShowRewardCallBack()
    {
        ViewGetPrizeCallBack();
        ClickMT(3);
    }

    //看广告领取
    private void ViewGetPrizeCallBack()
    {
        // The draw runs before the animation trigger, so GetPrize has already assigned the
        // open-event callback when the open animation starts.
        ClickItem();//您已解锁该箱子
        SetAniOpen();
    }

    /// <summary>
    /// 点击后将箱子往上移
    /// </summary>
    private void FirstClickBoxImageMovY()
    {
        // Tweens local y from its current value to 50 higher over 0.5 s with OutBack easing, then
        // calls SetAniOpen; from y 0 the box ends at 50.
        MyDotween.MoveY(ccBoxImageTransform, ccBoxImageTransform.localPosition.y, ccBoxImageTransform.localPosition.y +50, 0.5f,
            SetAniOpen,DG.Tweening.Ease.OutBack);
    }

    /// <summary>
    /// 箱子播动画
    /// </summary>
    private void SetAniOpen()
    {
        // The trigger name must match a parameter on the box's Animator.
        ccBoxImage_Animator.SetTrigger("BoxOpen");
    }

    public void SetAniWaggle()
    {
        // Fires the Waggle trigger on the same Animator that plays the open animation.
        ccBoxImage_Animator.SetTrigger("Waggle");
    }

    /// <summary>
    /// 领取PrizeMoney
    /// </summary>
    private void GetPrize()
    {
        // The branch depends on prizeMoney alone: any nonzero amount is shown as gold, and zero
        // goes to the item path.
        if (prizeMoney != 0)
        {
            ccGoldImage.gameObject.SetActive(true);
            ccFreeImage.gameObject.SetActive(false);
            // The open-event component is handed GoldDotween, which grows the gold image in.
            ccBoxImage_DoubleBoxOpenEvent.act = GoldDotween;
            ccGetGoldText_Text.text = prizeMoney.ToString();
            // Gold is credited as soon as the prize is known, before any reveal tween runs.
            MoneyAddDotween();
            // Turns off the item's particle toggle once a reward is revealed; ResetData turns it
            // back on.
            ccDoublePrizeItem_ParticleToggle.enabled = false;
        }
        else
        {
            // isCloth is checked first; a single ChoosePrize draw sets only one of the two flags.
            if (isCloth)
            {
                Act = IsCloth;
            }else if (isGun)
            {
                Act = IsGun;
            }

            // When prizeMoney is zero and neither flag is set, Act is still null from ResetData
            // and the null-conditional call does nothing.
            Act?.Invoke();
            
            // Item prizes grow the best background rather than the gold image.
            ccBoxImage_DoubleBoxOpenEvent.act = NomoneyDotween;
        }
    }

    /// <summary>
    /// Grows the gold image to scale 1 over 0.3 s, then CallBack pops in the banner.
    /// </summary>
    private void GoldDotween()
    {
        MyDotween.Scale(ccGoldImageTransform, 1f, 0.3f,CallBack);
    }

    /// <summary>
    /// Shared ending of both reveal paths: pops the best-prize banner in over 0.5 s.
    /// </summary>
    private void CallBack()
    {
        MyDotween.ScaleEntrance(ccGetBestPrizeImageTransform,0.5f,null,1);  
    } 

    /// <summary>
    /// Item-path counterpart of GoldDotween: grows the best background to scale 1 over 0.5 s, then
    /// the same banner.
    /// </summary>
    private void NomoneyDotween()
    {
        MyDotween.Scale(ccBestBgImageTransform, 1f, 0.5f, CallBack);
    }
    /// <summary>
    /// 加钱的动画
    /// </summary>
    private void MoneyAddDotween()
    {
        // LastLevelGold is raised first so the counter animates toward the new total, e.g. 300
        // plus a 150 prize gives a target of 450.
        Root.LastLevelGold = Root.LastLevelGold + prizeMoney;
        UserData.Gold.AddValue(prizeMoney);
        // The tweener goes by ref so the helper can store the tween it creates; the completion
        // callback kills that stored tween.
        MyDotween.GoldChange(ref GlodChangeTweener, Root.LastLevelGold , 0.5f, (()=>
          {
              GlodChangeTweener.Kill(false);
          }));
    }

    /// <summary>
    /// Cloth path: shows the won skin's sprite in the best image, then unlocks and equips that
    /// skin.
    /// </summary>
    public void IsCloth()
    {
        ccDoublePrizeItem_ParticleToggle.enabled = false;
        NotMoney(false);
        ccBestBgImage.SetActive(true);
        ccBestImage.SetActive(true);
        ccBestImage_Image.sprite = Root.Instance.GetClothSprite(ClothOrGunOrMoneyNum);
        

        Root.GetNewSkin(ClothOrGunOrMoneyNum);
        Role.ChangeSkin(ClothOrGunOrMoneyNum);
        // Removes the won id from the panel's list of not-yet-owned skins. The loop only checks
        // presence; List.Remove drops the first matching entry and the method returns, e.g. [3, 7,
        // 9] with id 7 becomes [3, 9].
        if (GetOutFitPanel.NotGetCloth != null && GetOutFitPanel.NotGetCloth.Count>0)
        {
            for (int i = 0; i < GetOutFitPanel.NotGetCloth.Count; i++)
            {
                if (GetOutFitPanel.NotGetCloth[i] == ClothOrGunOrMoneyNum)
                {
                    GetOutFitPanel.NotGetCloth.Remove(ClothOrGunOrMoneyNum);
                    return;
                }
            }   
        }
    }

    /// <summary>
    /// Gun path hides the flat best image and builds a model on the best background instead.
    /// </summary>
    public void IsGun()
    {
        ccDoublePrizeItem_ParticleToggle.enabled = false;
        NotMoney(false);
        ccBestImage.SetActive(false);
        ccBestBgImage.SetActive(true);
        // Model scale is 650 times the gun's mulrate from its template, e.g. mulrate 0.8 gives
        // 520.
        float scale = 650f * GunTemplate.Tem(ClothOrGunOrMoneyNum).mulrate;
        // The model is built against ccBestBgImage and kept in GunModel so ResetData can destroy
        // it.
        GunModel = Root.CreateGunModel(ClothOrGunOrMoneyNum, ccBestBgImage, scale).gameObject;
        Root.GetNewGun(ClothOrGunOrMoneyNum);
        Role.ChangeRoleGun(ClothOrGunOrMoneyNum);
    }

    /// <summary>
    /// Swaps the free label and the best background: false hides the label and shows the
    /// background, true does the reverse. IsCloth and IsGun pass false.
    /// </summary>
    private void NotMoney(bool show)
    {
       ccFreeImage.gameObject.SetActive(show);
       ccBestBgImage.SetActive(!show);
    }

    /// <summary>
    /// Same 50-unit OutBack raise as the first-tap path, but it ends by showing the free image
    /// instead of opening the box.
    /// </summary>
    public void ViewShow()
    {
        MyDotween.MoveY(ccBoxImageTransform, ccBoxImageTransform.localPosition.y, ccBoxImageTransform.localPosition.y +50, 0.5f,FreeShow,DG.Tweening.Ease.OutBack);
    }

    private void FreeShow()
    {
        ccFreeImage.gameObject.SetActive(true);
    }

    /// <summary>
    /// Every draw passes through here, so clickNum counts opened boxes across the whole panel. The
    /// count is raised before the draw reads it.
    /// </summary>
    private void ClickItem()
    {
        DoublePrizePanel.clickNum++;
        TapAward();
    }
    /// <summary>
    /// The draw comes before the reveal because GetPrize reads the fields BestPrizeProb sets.
    /// </summary>
    private void TapAward()
    {
        BestPrizeProb();
        GetPrize();
    }

    /// <summary>
    /// //抽奖
    /// </summary>
    private void BestPrizeProb()
    {
        // Local copy of the pool's keys for ChoosePrize to pick from; the pick is also removed
        // from the shared dictionary.
        List<string> prizeKeys = new List<string>(DoublePrizePanel.Prize.Keys);
        // The float overload of Random.Range includes both ends, so randNum lies in [0, 1].
        float randNum = UnityEngine.Random.Range(0f,1f);
        // First box opened in a round: a 90% chance of the money prize, e.g. 0.42 gives money,
        // while 0.95 falls to a uniform pick among all keys still in the pool, money included.
        if (DoublePrizePanel.clickNum == 1)
        {
            if (randNum<0.9f)
            {
                // Takes the money amount and removes its key so no later box can draw money again;
                // the dictionary indexer needs "IsMoney" to still be in the pool.
                prizeMoney = DoublePrizePanel.Prize["IsMoney"];
               DoublePrizePanel.Prize.Remove("IsMoney");
                prizeKeys.Remove("IsMoney");
                return;
            }
            else
            {
                ChoosePrize(prizeKeys);
            }

        }else if (DoublePrizePanel.clickNum >= 2)
        {
            ChoosePrize(prizeKeys);
        }
    }

    /// <summary>
    /// 选择奖励
    /// </summary>
    private void ChoosePrize(List<string> keys)
    {
        
        // The int overload excludes the max, so with 3 keys choose is 0, 1 or 2, each equally
        // likely; keys needs at least one entry for the index to be valid.
        int choose = UnityEngine.Random.Range(0, keys.Count);
        string chooseStr = keys[choose];
        
         // Each case fills either prizeMoney or an id plus flag, and the item and "not got" cases
         // also show the matching banner on the panel.
         switch (chooseStr)
                    {
                        case "IsMoney":
                            prizeMoney = DoublePrizePanel.Prize[keys[choose]];
                            break;
                        case "Gun":
                            ClothOrGunOrMoneyNum = DoublePrizePanel.Prize[keys[choose]];
                            isGun = true;
                            this.doublePrizePanel.ccGetGunImage.SetActive(true);
                            MyDotween.ScaleEntrance(doublePrizePanel.ccGetGunImageTransform,0.5f,null,1);
                            break;
                        case "Cloth":
                            ClothOrGunOrMoneyNum = DoublePrizePanel.Prize[keys[choose]];
                            isCloth = true;
                            this.doublePrizePanel.ccGetClothImage.SetActive(true);
                            MyDotween.ScaleEntrance(doublePrizePanel.ccGetClothImageTransform,0.5f,null,1);
                            break;
                        // NotGun and NotCloth pay money, so GetPrize takes the gold branch, but
                        // the gold image gets the rewards sprite and the panel shows its "not got"
                        // banner.
                        case "NotGun":
                            prizeMoney = DoublePrizePanel.Prize[keys[choose]];
                            this.doublePrizePanel.ccNoGetGunImage.SetActive(true);
                            this.ccGoldImage_Image.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game,"shop_rewards");
                            MyDotween.ScaleEntrance(doublePrizePanel.ccNoGetGunImageTransform,0.5f,null,1);
                            break;
                        case "NotCloth":
                            prizeMoney = DoublePrizePanel.Prize[keys[choose]];
                            this.doublePrizePanel.ccNoGetClothImage.SetActive(true);
                            this.ccGoldImage_Image.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game,"shop_rewards");
                            MyDotween.ScaleEntrance(doublePrizePanel.ccNoGetClothImageTransform,0.5f,null,1);
                            break;
                        // Any other key sets nothing, leaving prizeMoney 0 and both flags false,
                        // so GetPrize takes the item path with no action to run.
                        default:
                            break;
                    }
         
        // Removing the key from the shared dictionary lets each prize be drawn only once per
        // round.
        DoublePrizePanel.Prize.Remove(keys[choose]);
        keys.RemoveAt(choose);
       
    }


    /// <summary>
    /// 统计点击箱子的按钮
    /// </summary>
    /// <param name="type">1、第一次点击箱子并获取箱子内的奖励 2、第二次点击箱子 3、第二次点击箱子并领取奖励</param>
    private void ClickMT(int type)
    {
        // Gun ids go in the third argument and cloth ids in the fourth, with 0 for money; money
        // prizes pass only the amount.
        if (isGun) RenveVanHelper.Lottery(type,0,ClothOrGunOrMoneyNum);
        else if (isCloth) RenveVanHelper.Lottery(type,0,0,ClothOrGunOrMoneyNum);
        else RenveVanHelper.Lottery(type,prizeMoney);
    }
}

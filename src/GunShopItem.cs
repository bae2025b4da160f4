/*
 * A shop slot that shows one gun offer and acts on selection in one of three modes: buy with gold,
 * claim the gun free behind a reward ad, or claim a gold bonus behind a reward ad. Cached getters
 * find the child UI objects by name the first time they are read. The show methods (Free, Cost,
 * ShowGold, SoldOut) decide which child images are active. When FlushUI reports the toggle as on,
 * Choose picks the action from whichever of the cost, gold or free images is active, so callers
 * must set cost and getGunLevel and call a show method before the slot can be chosen. Buying or
 * claiming changes Root.LastLevelGold and UserData.Gold, grants the gun through Root.GetNewGun and
 * may equip it on Role. DOTween tweeners held in fields run the pulse, breathing, tip and gold
 * animations, and ResetData returns the slot to a hidden, unselected state for reuse.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using PeldaLor;
//******************************************************************************
//* GunShopItem
//******************************************************************************
public partial class GunShopItem : ItemBase
{
    /// <summary>
    /// Backing fields for the cc getters below. Each stays null until its getter is first read,
    /// then keeps the object or component found. This first group belongs to the slot's own
    /// GameObject, not to a child.
    /// </summary>
    UnityEngine.GameObject                      mGunShopItem                     ;
    UnityEngine.Transform                       mGunShopItemTransform            ;
    UnityEngine.RectTransform                   mGunShopItem_RectTransform       ;
    UnityEngine.CanvasRenderer                  mGunShopItem_CanvasRenderer      ;
    UnityEngine.UI.Image                        mGunShopItem_Image               ;
    ParticleToggle                              mGunShopItem_ParticleToggle      ;
    GunShopItem                                 mGunShopItem_GunShopItem         ;

    /// <summary>
    /// Caches for named children: for each child there is a GameObject, its Transform and the
    /// components the getters fetch from it. Every component getter of a child goes through that
    /// child's GameObject getter, so the name search runs once per child.
    /// </summary>
    UnityEngine.GameObject                      mGunImage                        ;
    UnityEngine.Transform                       mGunImageTransform               ;
    UnityEngine.RectTransform                   mGunImage_RectTransform          ;
    UnityEngine.CanvasRenderer                  mGunImage_CanvasRenderer         ;
    UnityEngine.UI.Image                        mGunImage_Image                  ;
    UnityEngine.GameObject                      mGunbgImage                      ;
    UnityEngine.Transform                       mGunbgImageTransform             ;
    UnityEngine.RectTransform                   mGunbgImage_RectTransform        ;
    UnityEngine.CanvasRenderer                  mGunbgImage_CanvasRenderer       ;
    UnityEngine.UI.Image                        mGunbgImage_Image                ;
    /// <summary>
    /// The two xingxing groups hold particle objects that GetBgImage turns on only for guns whose
    /// template guntype is 3.
    /// </summary>
    UnityEngine.GameObject                      mxingxing                        ;
    UnityEngine.Transform                       mxingxingTransform               ;
    UnityEngine.Transform                       mxingxing_Transform              ;
    UnityEngine.ParticleSystem                  mxingxing_ParticleSystem         ;
    UnityEngine.ParticleSystemRenderer          mxingxing_ParticleSystemRenderer ;
    UnityEngine.GameObject                      mxingxing2                       ;
    UnityEngine.Transform                       mxingxing2Transform              ;
    UnityEngine.Transform                       mxingxing2_Transform             ;
    UnityEngine.ParticleSystem                  mxingxing2_ParticleSystem        ;
    UnityEngine.ParticleSystemRenderer          mxingxing2_ParticleSystemRenderer;
    UnityEngine.GameObject                      mHasGetImage                     ;
    UnityEngine.Transform                       mHasGetImageTransform            ;
    UnityEngine.RectTransform                   mHasGetImage_RectTransform       ;
    UnityEngine.CanvasRenderer                  mHasGetImage_CanvasRenderer      ;
    UnityEngine.UI.Image                        mHasGetImage_Image               ;
    /// <summary>
    /// CostImage and CostText make up the price button shown by Cost(). Whether this image is
    /// active is the first test in Choose.
    /// </summary>
    UnityEngine.GameObject                      mCostImage                       ;
    UnityEngine.Transform                       mCostImageTransform              ;
    UnityEngine.RectTransform                   mCostImage_RectTransform         ;
    UnityEngine.CanvasRenderer                  mCostImage_CanvasRenderer        ;
    UnityEngine.UI.Image                        mCostImage_Image                 ;
    /// <summary>
    /// GoldImage, together with GetGoldText, makes up the gold-bonus button that ShowGold turns on.
    /// Choose tests it second, after the cost image.
    /// </summary>
    UnityEngine.GameObject                      mGoldImage                       ;
    UnityEngine.Transform                       mGoldImageTransform              ;
    UnityEngine.RectTransform                   mGoldImage_RectTransform         ;
    UnityEngine.CanvasRenderer                  mGoldImage_CanvasRenderer        ;
    UnityEngine.UI.Image                        mGoldImage_Image                 ;
    UnityEngine.Canvas                          mGoldImage_Canvas                ;

    UnityEngine.GameObject                      mCostText                        ;
    UnityEngine.Transform                       mCostTextTransform               ;
    UnityEngine.RectTransform                   mCostText_RectTransform          ;
    UnityEngine.CanvasRenderer                  mCostText_CanvasRenderer         ;
    UnityEngine.UI.Text                         mCostText_Text                   ;

    UnityEngine.GameObject                      mGoldBGImage                     ;
    UnityEngine.Transform                       mGoldBGImageTransform            ;
    UnityEngine.RectTransform                   mGoldBGImage_RectTransform       ;
    UnityEngine.CanvasRenderer                  mGoldBGImage_CanvasRenderer      ;
    UnityEngine.UI.Image                        mGoldBGImage_Image               ;
    UnityEngine.GameObject                      mGetGoldText                     ;
    UnityEngine.Transform                       mGetGoldTextTransform            ;
    UnityEngine.RectTransform                   mGetGoldText_RectTransform       ;
    UnityEngine.CanvasRenderer                  mGetGoldText_CanvasRenderer      ;
    UnityEngine.UI.Text                         mGetGoldText_Text                ;
    /// <summary>
    /// FreeImage, ViewImage and FreeText make up the free-claim button. FreeButtonTweener scales
    /// it, and Choose tests it last.
    /// </summary>
    UnityEngine.GameObject                      mFreeImage                       ;
    UnityEngine.Transform                       mFreeImageTransform              ;
    UnityEngine.RectTransform                   mFreeImage_RectTransform         ;
    UnityEngine.CanvasRenderer                  mFreeImage_CanvasRenderer        ;
    UnityEngine.UI.Image                        mFreeImage_Image                 ;
    UnityEngine.GameObject                      mViewImage                       ;
    UnityEngine.Transform                       mViewImageTransform              ;
    UnityEngine.RectTransform                   mViewImage_RectTransform         ;
    UnityEngine.CanvasRenderer                  mViewImage_CanvasRenderer        ;
    UnityEngine.UI.Image                        mViewImage_Image                 ;
    UnityEngine.GameObject                      mFreeText                        ;
    UnityEngine.Transform                       mFreeTextTransform               ;
    UnityEngine.RectTransform                   mFreeText_RectTransform          ;
    UnityEngine.CanvasRenderer                  mFreeText_CanvasRenderer         ;
    UnityEngine.UI.Text                         mFreeText_Text                   ;

    /// <summary>
    /// ViewTipsText is the not-enough-gold tip. NomoneyTipsDotweener slides it upward and CallBack
    /// hides it again.
    /// </summary>
    UnityEngine.GameObject                      mViewTipsText                    ;
    UnityEngine.Transform                       mViewTipsTextTransform           ;
    UnityEngine.RectTransform                   mViewTipsText_RectTransform      ;
    UnityEngine.CanvasRenderer                  mViewTipsText_CanvasRenderer     ;
    UnityEngine.UI.Text                         mViewTipsText_Text               ;
    UnityEngine.Canvas                          mViewTipsText_Canvas             ;
    UnityEngine.UI.Outline                      mViewTipsText_Outline            ;

    /// <summary>
    /// BGBoardImage and TagImage form the board that BGboardShow toggles and whose alpha Act
    /// animates.
    /// </summary>
    UnityEngine.GameObject                      mBGBoardImage                    ;
    UnityEngine.Transform                       mBGBoardImageTransform           ;
    UnityEngine.RectTransform                   mBGBoardImage_RectTransform      ;
    UnityEngine.CanvasRenderer                  mBGBoardImage_CanvasRenderer     ;
    UnityEngine.UI.Image                        mBGBoardImage_Image              ;
    UnityEngine.GameObject                      mTagImage                        ;
    UnityEngine.Transform                       mTagImageTransform               ;
    UnityEngine.RectTransform                   mTagImage_RectTransform          ;
    UnityEngine.CanvasRenderer                  mTagImage_CanvasRenderer         ;
    UnityEngine.UI.Image                        mTagImage_Image                  ;
    UnityEngine.GameObject                      mTagText                         ;
    UnityEngine.Transform                       mTagTextTransform                ;
    UnityEngine.RectTransform                   mTagText_RectTransform           ;
    UnityEngine.CanvasRenderer                  mTagText_CanvasRenderer          ;
    UnityEngine.UI.Text                         mTagText_Text                    ;

    /// <summary>
    /// TipsImage and TipsText replace the gun image when SoldOut is called.
    /// </summary>
    UnityEngine.GameObject                      mTipsImage                       ;
    UnityEngine.Transform                       mTipsImageTransform              ;
    UnityEngine.RectTransform                   mTipsImage_RectTransform         ;
    UnityEngine.CanvasRenderer                  mTipsImage_CanvasRenderer        ;
    UnityEngine.UI.Image                        mTipsImage_Image                 ;

    UnityEngine.GameObject                      mTipsText                        ;
    UnityEngine.Transform                       mTipsTextTransform               ;
    UnityEngine.RectTransform                   mTipsText_RectTransform          ;
    UnityEngine.CanvasRenderer                  mTipsText_CanvasRenderer         ;
    UnityEngine.UI.Text                         mTipsText_Text                   ;

    /// <summary>
    /// The GameObject and Transform getters test the field with Unity's bool conversion, so a
    /// destroyed object counts as missing and is looked up again. The component getters use ==,
    /// which Unity also overloads to treat destroyed objects as null. The root GameObject is this
    /// component's own gameObject, with no search.
    /// </summary>
    public UnityEngine.GameObject               ccGunShopItem                     { get { if (!mGunShopItem                      ) mGunShopItem                      = gameObject                                                        ; return mGunShopItem                     ; } }
    public UnityEngine.Transform                ccGunShopItemTransform            { get { if (!mGunShopItemTransform             ) mGunShopItemTransform             = ccGunShopItem.transform                                           ; return mGunShopItemTransform            ; } }
    public UnityEngine.RectTransform            ccGunShopItem_RectTransform       { get { if (mGunShopItem_RectTransform       == null) mGunShopItem_RectTransform       = ccGunShopItem.GetComponent<UnityEngine.RectTransform>()           ; return mGunShopItem_RectTransform       ; } }
    public UnityEngine.CanvasRenderer           ccGunShopItem_CanvasRenderer      { get { if (mGunShopItem_CanvasRenderer      == null) mGunShopItem_CanvasRenderer      = ccGunShopItem.GetComponent<UnityEngine.CanvasRenderer>()          ; return mGunShopItem_CanvasRenderer      ; } }
    public UnityEngine.UI.Image                 ccGunShopItem_Image               { get { if (mGunShopItem_Image               == null) mGunShopItem_Image               = ccGunShopItem.GetComponent<UnityEngine.UI.Image>()                ; return mGunShopItem_Image               ; } }
    public ParticleToggle                       ccGunShopItem_ParticleToggle      { get { if (mGunShopItem_ParticleToggle      == null) mGunShopItem_ParticleToggle      = ccGunShopItem.GetComponent<ParticleToggle>()                      ; return mGunShopItem_ParticleToggle      ; } }
    /// <summary>
    /// GetComponent returns the first GunShopItem on the slot's own GameObject.
    /// </summary>
    public GunShopItem                          ccGunShopItem_GunShopItem         { get { if (mGunShopItem_GunShopItem         == null) mGunShopItem_GunShopItem         = ccGunShopItem.GetComponent<GunShopItem>()                         ; return mGunShopItem_GunShopItem         ; } }
    /// <summary>
    /// Child getters search the whole hierarchy under this slot for the exact name string through
    /// WJUtils.FindGameObjectByNameInAllChildren. Renaming a child in the prefab requires the same
    /// change to the string here. Dependent getters such as ccGunImageTransform read this getter,
    /// so the first read of any of them triggers the search.
    /// </summary>
    public UnityEngine.GameObject               ccGunImage                        { get { if (!mGunImage                         ) mGunImage                         = WJUtils.FindGameObjectByNameInAllChildren(gameObject,"GunImage")  ; return mGunImage                        ; } }
    public UnityEngine.Transform                ccGunImageTransform               { get { if (!mGunImageTransform                ) mGunImageTransform                = ccGunImage.transform                                              ; return mGunImageTransform               ; } }
    public UnityEngine.RectTransform            ccGunImage_RectTransform          { get { if (mGunImage_RectTransform          == null) mGunImage_RectTransform          = ccGunImage.GetComponent<UnityEngine.RectTransform>()              ; return mGunImage_RectTransform          ; } }
    public UnityEngine.CanvasRenderer           ccGunImage_CanvasRenderer         { get { if (mGunImage_CanvasRenderer         == null) mGunImage_CanvasRenderer         = ccGunImage.GetComponent<UnityEngine.CanvasRenderer>()             ; return mGunImage_CanvasRenderer         ; } }
    public UnityEngine.UI.Image                 ccGunImage_Image                  { get { if (mGunImage_Image                  == null) mGunImage_Image                  = ccGunImage.GetComponent<UnityEngine.UI.Image>()                   ; return mGunImage_Image                  ; } }
    public UnityEngine.GameObject               ccGunbgImage                      { get { if (!mGunbgImage                       ) mGunbgImage                       = WJUtils.FindGameObjectByNameInAllChildren(gameObject,"GunbgImage"); return mGunbgImage                      ; } }
    public UnityEngine.Transform                ccGunbgImageTransform             { get { if (!mGunbgImageTransform              ) mGunbgImageTransform              = ccGunbgImage.transform                                            ; return mGunbgImageTransform             ; } }
    public UnityEngine.RectTransform            ccGunbgImage_RectTransform        { get { if (mGunbgImage_RectTransform        == null) mGunbgImage_RectTransform        = ccGunbgImage.GetComponent<UnityEngine.RectTransform>()            ; return mGunbgImage_RectTransform        ; } }
    public UnityEngine.CanvasRenderer           ccGunbgImage_CanvasRenderer       { get { if (mGunbgImage_CanvasRenderer       == null) mGunbgImage_CanvasRenderer       = ccGunbgImage.GetComponent<UnityEngine.CanvasRenderer>()           ; return mGunbgImage_CanvasRenderer       ; } }
    public UnityEngine.UI.Image                 ccGunbgImage_Image                { get { if (mGunbgImage_Image                == null) mGunbgImage_Image                = ccGunbgImage.GetComponent<UnityEngine.UI.Image>()                 ; return mGunbgImage_Image                ; } }
    public UnityEngine.GameObject               ccxingxing                        { get { if (!mxingxing                         ) mxingxing                         = WJUtils.FindGameObjectByNameInAllChildren(gameObject,"xingxing")  ; return mxingxing                        ; } }
    public UnityEngine.Transform                ccxingxingTransform               { get { if (!mxingxingTransform                ) mxingxingTransform                = ccxingxing.transform                                              ; return mxingxingTransform               ; } }
    /// <summary>
    /// GetComponent&lt;Transform&gt; returns the object's own Transform, so this getter and
    /// ccxingxingTransform cache the same reference twice.
    /// </summary>
    public UnityEngine.Transform                ccxingxing_Transform              { get { if (mxingxing_Transform              == null) mxingxing_Transform              = ccxingxing.GetComponent<UnityEngine.Transform>()                  ; return mxingxing_Transform              ; } }
    public UnityEngine.ParticleSystem           ccxingxing_ParticleSystem         { get { if (mxingxing_ParticleSystem         == null) mxingxing_ParticleSystem         = ccxingxing.GetComponent<UnityEngine.ParticleSystem>()             ; return mxingxing_ParticleSystem         ; } }
    public UnityEngine.ParticleSystemRenderer   ccxingxing_ParticleSystemRenderer { get { if (mxingxing_ParticleSystemRenderer == null) mxingxing_ParticleSystemRenderer = ccxingxing.GetComponent<UnityEngine.ParticleSystemRenderer>()     ; return mxingxing_ParticleSystemRenderer ; } }
    public UnityEngine.GameObject               ccxingxing2                       { get { if (!mxingxing2                        ) mxingxing2                        = WJUtils.FindGameObjectByNameInAllChildren(gameObject,"xingxing2") ; return mxingxing2                       ; } }
    public UnityEngine.Transform                ccxingxing2Transform              { get { if (!mxingxing2Transform               ) mxingxing2Transform               = ccxingxing2.transform                                             ; return mxingxing2Transform              ; } }
    public UnityEngine.Transform                ccxingxing2_Transform             { get { if (mxingxing2_Transform             == null) mxingxing2_Transform             = ccxingxing2.GetComponent<UnityEngine.Transform>()                 ; return mxingxing2_Transform             ; } }
    public UnityEngine.ParticleSystem           ccxingxing2_ParticleSystem        { get { if (mxingxing2_ParticleSystem        == null) mxingxing2_ParticleSystem        = ccxingxing2.GetComponent<UnityEngine.ParticleSystem>()            ; return mxingxing2_ParticleSystem        ; } }
    public UnityEngine.ParticleSystemRenderer   ccxingxing2_ParticleSystemRenderer{ get { if (mxingxing2_ParticleSystemRenderer== null) mxingxing2_ParticleSystemRenderer= ccxingxing2.GetComponent<UnityEngine.ParticleSystemRenderer>()    ; return mxingxing2_ParticleSystemRenderer; } }
    public UnityEngine.GameObject               ccHasGetImage                     { get { if (!mHasGetImage                      ) mHasGetImage                      = WJUtils.FindGameObjectByNameInAllChildren(gameObject,"HasGetImage")     ; return mHasGetImage                     ; } }
    public UnityEngine.Transform                ccHasGetImageTransform            { get { if (!mHasGetImageTransform             ) mHasGetImageTransform             = ccHasGetImage.transform                                           ; return mHasGetImageTransform            ; } }
    public UnityEngine.RectTransform            ccHasGetImage_RectTransform       { get { if (mHasGetImage_RectTransform       == null) mHasGetImage_RectTransform       = ccHasGetImage.GetComponent<UnityEngine.RectTransform>()           ; return mHasGetImage_RectTransform       ; } }
    public UnityEngine.CanvasRenderer           ccHasGetImage_CanvasRenderer      { get { if (mHasGetImage_CanvasRenderer      == null) mHasGetImage_CanvasRenderer      = ccHasGetImage.GetComponent<UnityEngine.CanvasRenderer>()          ; return mHasGetImage_CanvasRenderer      ; } }
    public UnityEngine.UI.Image                 ccHasGetImage_Image               { get { if (mHasGetImage_Image               == null) mHasGetImage_Image               = ccHasGetImage.GetComponent<UnityEngine.UI.Image>()                ; return mHasGetImage_Image               ; } }
    public UnityEngine.GameObject               ccCostImage                       { get { if (!mCostImage                        ) mCostImage                        = WJUtils.FindGameObjectByNameInAllChildren(gameObject,"CostImage") ; return mCostImage                       ; } }
    public UnityEngine.Transform                ccCostImageTransform              { get { if (!mCostImageTransform               ) mCostImageTransform               = ccCostImage.transform                                             ; return mCostImageTransform              ; } }
    public UnityEngine.RectTransform            ccCostImage_RectTransform         { get { if (mCostImage_RectTransform         == null) mCostImage_RectTransform         = ccCostImage.GetComponent<UnityEngine.RectTransform>()             ; return mCostImage_RectTransform         ; } }
    public UnityEngine.CanvasRenderer           ccCostImage_CanvasRenderer        { get { if (mCostImage_CanvasRenderer        == null) mCostImage_CanvasRenderer        = ccCostImage.GetComponent<UnityEngine.CanvasRenderer>()            ; return mCostImage_CanvasRenderer        ; } }
    public UnityEngine.UI.Image                 ccCostImage_Image                 { get { if (mCostImage_Image                 == null) mCostImage_Image                 = ccCostImage.GetComponent<UnityEngine.UI.Image>()                  ; return mCostImage_Image                 ; } }
    public UnityEngine.GameObject               ccGoldImage                       { get { if (!mGoldImage                        ) mGoldImage                        = WJUtils.FindGameObjectByNameInAllChildren(gameObject,"GoldImage") ; return mGoldImage                       ; } }
    public UnityEngine.Transform                ccGoldImageTransform              { get { if (!mGoldImageTransform               ) mGoldImageTransform               = ccGoldImage.transform                                             ; return mGoldImageTransform              ; } }
    public UnityEngine.RectTransform            ccGoldImage_RectTransform         { get { if (mGoldImage_RectTransform         == null) mGoldImage_RectTransform         = ccGoldImage.GetComponent<UnityEngine.RectTransform>()             ; return mGoldImage_RectTransform         ; } }
    public UnityEngine.CanvasRenderer           ccGoldImage_CanvasRenderer        { get { if (mGoldImage_CanvasRenderer        == null) mGoldImage_CanvasRenderer        = ccGoldImage.GetComponent<UnityEngine.CanvasRenderer>()            ; return mGoldImage_CanvasRenderer        ; } }
    public UnityEngine.UI.Image                 ccGoldImage_Image                 { get { if (mGoldImage_Image                 == null) mGoldImage_Image                 = ccGoldImage.GetComponent<UnityEngine.UI.Image>()                  ; return mGoldImage_Image                 ; } }
    public UnityEngine.Canvas                   ccGoldImage_Canvas                { get { if (mGoldImage_Canvas                == null) mGoldImage_Canvas                = ccGoldImage.GetComponent<UnityEngine.Canvas>()                    ; return mGoldImage_Canvas                ; } }
    public UnityEngine.GameObject               ccCostText                        { get { if (!mCostText                         ) mCostText                         = WJUtils.FindGameObjectByNameInAllChildren(gameObject,"CostText")  ; return mCostText                        ; } }
    public UnityEngine.Transform                ccCostTextTransform               { get { if (!mCostTextTransform                ) mCostTextTransform                = ccCostText.transform                                              ; return mCostTextTransform               ; } }
    public UnityEngine.RectTransform            ccCostText_RectTransform          { get { if (mCostText_RectTransform          == null) mCostText_RectTransform          = ccCostText.GetComponent<UnityEngine.RectTransform>()              ; return mCostText_RectTransform          ; } }
    public UnityEngine.CanvasRenderer           ccCostText_CanvasRenderer         { get { if (mCostText_CanvasRenderer         == null) mCostText_CanvasRenderer         = ccCostText.GetComponent<UnityEngine.CanvasRenderer>()             ; return mCostText_CanvasRenderer         ; } }
    /// <summary>
    /// CostText_Text receives the formatted price from SetCostImageShow(true).
    /// </summary>
    public UnityEngine.UI.Text                  ccCostText_Text                   { get { if (mCostText_Text                   == null) mCostText_Text                   = ccCostText.GetComponent<UnityEngine.UI.Text>()                    ; return mCostText_Text                   ; } }
    public UnityEngine.GameObject               ccGoldBGImage                     { get { if (!mGoldBGImage                      ) mGoldBGImage                      = WJUtils.FindGameObjectByNameInAllChildren(gameObject,"GoldBGImage") ; return mGoldBGImage                     ; } }
    public UnityEngine.Transform                ccGoldBGImageTransform            { get { if (!mGoldBGImageTransform             ) mGoldBGImageTransform             = ccGoldBGImage.transform                                           ; return mGoldBGImageTransform            ; } }
    public UnityEngine.RectTransform            ccGoldBGImage_RectTransform       { get { if (mGoldBGImage_RectTransform       == null) mGoldBGImage_RectTransform       = ccGoldBGImage.GetComponent<UnityEngine.RectTransform>()           ; return mGoldBGImage_RectTransform       ; } }
    public UnityEngine.CanvasRenderer           ccGoldBGImage_CanvasRenderer      { get { if (mGoldBGImage_CanvasRenderer      == null) mGoldBGImage_CanvasRenderer      = ccGoldBGImage.GetComponent<UnityEngine.CanvasRenderer>()          ; return mGoldBGImage_CanvasRenderer      ; } }
    public UnityEngine.UI.Image                 ccGoldBGImage_Image               { get { if (mGoldBGImage_Image               == null) mGoldBGImage_Image               = ccGoldBGImage.GetComponent<UnityEngine.UI.Image>()                ; return mGoldBGImage_Image               ; } }
    public UnityEngine.GameObject               ccGetGoldText                     { get { if (!mGetGoldText                      ) mGetGoldText                      = WJUtils.FindGameObjectByNameInAllChildren(gameObject,"GetGoldText") ; return mGetGoldText                     ; } }
    public UnityEngine.Transform                ccGetGoldTextTransform            { get { if (!mGetGoldTextTransform             ) mGetGoldTextTransform             = ccGetGoldText.transform                                           ; return mGetGoldTextTransform            ; } }
    public UnityEngine.RectTransform            ccGetGoldText_RectTransform       { get { if (mGetGoldText_RectTransform       == null) mGetGoldText_RectTransform       = ccGetGoldText.GetComponent<UnityEngine.RectTransform>()           ; return mGetGoldText_RectTransform       ; } }
    public UnityEngine.CanvasRenderer           ccGetGoldText_CanvasRenderer      { get { if (mGetGoldText_CanvasRenderer      == null) mGetGoldText_CanvasRenderer      = ccGetGoldText.GetComponent<UnityEngine.CanvasRenderer>()          ; return mGetGoldText_CanvasRenderer      ; } }
    /// <summary>
    /// GetGoldText_Text receives the bonus amount written by ShowGold.
    /// </summary>
    public UnityEngine.UI.Text                  ccGetGoldText_Text                { get { if (mGetGoldText_Text                == null) mGetGoldText_Text                = ccGetGoldText.GetComponent<UnityEngine.UI.Text>()                 ; return mGetGoldText_Text                ; } }
    public UnityEngine.GameObject               ccFreeImage                       { get { if (!mFreeImage                        ) mFreeImage                        = WJUtils.FindGameObjectByNameInAllChildren(gameObject,"FreeImage") ; return mFreeImage                       ; } }
    public UnityEngine.Transform                ccFreeImageTransform              { get { if (!mFreeImageTransform               ) mFreeImageTransform               = ccFreeImage.transform                                             ; return mFreeImageTransform              ; } }
    public UnityEngine.RectTransform            ccFreeImage_RectTransform         { get { if (mFreeImage_RectTransform         == null) mFreeImage_RectTransform         = ccFreeImage.GetComponent<UnityEngine.RectTransform>()             ; return mFreeImage_RectTransform         ; } }
    public UnityEngine.CanvasRenderer           ccFreeImage_CanvasRenderer        { get { if (mFreeImage_CanvasRenderer        == null) mFreeImage_CanvasRenderer        = ccFreeImage.GetComponent<UnityEngine.CanvasRenderer>()            ; return mFreeImage_CanvasRenderer        ; } }
    public UnityEngine.UI.Image                 ccFreeImage_Image                 { get { if (mFreeImage_Image                 == null) mFreeImage_Image                 = ccFreeImage.GetComponent<UnityEngine.UI.Image>()                  ; return mFreeImage_Image                 ; } }
    public UnityEngine.GameObject               ccViewImage                       { get { if (!mViewImage                        ) mViewImage                        = WJUtils.FindGameObjectByNameInAllChildren(gameObject,"ViewImage") ; return mViewImage                       ; } }
    public UnityEngine.Transform                ccViewImageTransform              { get { if (!mViewImageTransform               ) mViewImageTransform               = ccViewImage.transform                                             ; return mViewImageTransform              ; } }
    public UnityEngine.RectTransform            ccViewImage_RectTransform         { get { if (mViewImage_RectTransform         == null) mViewImage_RectTransform         = ccViewImage.GetComponent<UnityEngine.RectTransform>()             ; return mViewImage_RectTransform         ; } }
    public UnityEngine.CanvasRenderer           ccViewImage_CanvasRenderer        { get { if (mViewImage_CanvasRenderer        == null) mViewImage_CanvasRenderer        = ccViewImage.GetComponent<UnityEngine.CanvasRenderer>()            ; return mViewImage_CanvasRenderer        ; } }
    public UnityEngine.UI.Image                 ccViewImage_Image                 { get { if (mViewImage_Image                 == null) mViewImage_Image                 = ccViewImage.GetComponent<UnityEngine.UI.Image>()                  ; return mViewImage_Image                 ; } }
    public UnityEngine.GameObject               ccFreeText                        { get { if (!mFreeText                         ) mFreeText                         = WJUtils.FindGameObjectByNameInAllChildren(gameObject,"FreeText")  ; return mFreeText                        ; } }
    public UnityEngine.Transform                ccFreeTextTransform               { get { if (!mFreeTextTransform                ) mFreeTextTransform                = ccFreeText.transform                                              ; return mFreeTextTransform               ; } }
    public UnityEngine.RectTransform            ccFreeText_RectTransform          { get { if (mFreeText_RectTransform          == null) mFreeText_RectTransform          = ccFreeText.GetComponent<UnityEngine.RectTransform>()              ; return mFreeText_RectTransform          ; } }
    public UnityEngine.CanvasRenderer           ccFreeText_CanvasRenderer         { get { if (mFreeText_CanvasRenderer         == null) mFreeText_CanvasRenderer         = ccFreeText.GetComponent<UnityEngine.CanvasRenderer>()             ; return mFreeText_CanvasRenderer         ; } }
    public UnityEngine.UI.Text                  ccFreeText_Text                   { get { if (mFreeText_Text                   == null) mFreeText_Text                   = ccFreeText.GetComponent<UnityEngine.UI.Text>()                    ; return mFreeText_Text                   ; } }
    public UnityEngine.GameObject               ccViewTipsText                    { get { if (!mViewTipsText                     ) mViewTipsText                     = WJUtils.FindGameObjectByNameInAllChildren(gameObject,"ViewTipsText"); return mViewTipsText                    ; } }
    public UnityEngine.Transform                ccViewTipsTextTransform           { get { if (!mViewTipsTextTransform            ) mViewTipsTextTransform            = ccViewTipsText.transform                                          ; return mViewTipsTextTransform           ; } }
    public UnityEngine.RectTransform            ccViewTipsText_RectTransform      { get { if (mViewTipsText_RectTransform      == null) mViewTipsText_RectTransform      = ccViewTipsText.GetComponent<UnityEngine.RectTransform>()          ; return mViewTipsText_RectTransform      ; } }
    public UnityEngine.CanvasRenderer           ccViewTipsText_CanvasRenderer     { get { if (mViewTipsText_CanvasRenderer     == null) mViewTipsText_CanvasRenderer     = ccViewTipsText.GetComponent<UnityEngine.CanvasRenderer>()         ; return mViewTipsText_CanvasRenderer     ; } }
    public UnityEngine.UI.Text                  ccViewTipsText_Text               { get { if (mViewTipsText_Text               == null) mViewTipsText_Text               = ccViewTipsText.GetComponent<UnityEngine.UI.Text>()                ; return mViewTipsText_Text               ; } }
    public UnityEngine.Canvas                   ccViewTipsText_Canvas             { get { if (mViewTipsText_Canvas             == null) mViewTipsText_Canvas             = ccViewTipsText.GetComponent<UnityEngine.Canvas>()                 ; return mViewTipsText_Canvas             ; } }
    public UnityEngine.UI.Outline               ccViewTipsText_Outline            { get { if (mViewTipsText_Outline            == null) mViewTipsText_Outline            = ccViewTipsText.GetComponent<UnityEngine.UI.Outline>()             ; return mViewTipsText_Outline            ; } }
    public UnityEngine.GameObject               ccBGBoardImage                    { get { if (!mBGBoardImage                     ) mBGBoardImage                     = WJUtils.FindGameObjectByNameInAllChildren(gameObject,"BGBoardImage"); return mBGBoardImage                    ; } }
    public UnityEngine.Transform                ccBGBoardImageTransform           { get { if (!mBGBoardImageTransform            ) mBGBoardImageTransform            = ccBGBoardImage.transform                                          ; return mBGBoardImageTransform           ; } }
    public UnityEngine.RectTransform            ccBGBoardImage_RectTransform      { get { if (mBGBoardImage_RectTransform      == null) mBGBoardImage_RectTransform      = ccBGBoardImage.GetComponent<UnityEngine.RectTransform>()          ; return mBGBoardImage_RectTransform      ; } }
    public UnityEngine.CanvasRenderer           ccBGBoardImage_CanvasRenderer     { get { if (mBGBoardImage_CanvasRenderer     == null) mBGBoardImage_CanvasRenderer     = ccBGBoardImage.GetComponent<UnityEngine.CanvasRenderer>()         ; return mBGBoardImage_CanvasRenderer     ; } }
    public UnityEngine.UI.Image                 ccBGBoardImage_Image              { get { if (mBGBoardImage_Image              == null) mBGBoardImage_Image              = ccBGBoardImage.GetComponent<UnityEngine.UI.Image>()               ; return mBGBoardImage_Image              ; } }
    public UnityEngine.GameObject               ccTagImage                        { get { if (!mTagImage                         ) mTagImage                         = WJUtils.FindGameObjectByNameInAllChildren(gameObject,"TagImage")  ; return mTagImage                        ; } }
    public UnityEngine.Transform                ccTagImageTransform               { get { if (!mTagImageTransform                ) mTagImageTransform                = ccTagImage.transform                                              ; return mTagImageTransform               ; } }
    public UnityEngine.RectTransform            ccTagImage_RectTransform          { get { if (mTagImage_RectTransform          == null) mTagImage_RectTransform          = ccTagImage.GetComponent<UnityEngine.RectTransform>()              ; return mTagImage_RectTransform          ; } }
    public UnityEngine.CanvasRenderer           ccTagImage_CanvasRenderer         { get { if (mTagImage_CanvasRenderer         == null) mTagImage_CanvasRenderer         = ccTagImage.GetComponent<UnityEngine.CanvasRenderer>()             ; return mTagImage_CanvasRenderer         ; } }
    public UnityEngine.UI.Image                 ccTagImage_Image                  { get { if (mTagImage_Image                  == null) mTagImage_Image                  = ccTagImage.GetComponent<UnityEngine.UI.Image>()                   ; return mTagImage_Image                  ; } }
    public UnityEngine.GameObject               ccTagText                         { get { if (!mTagText                          ) mTagText                          = WJUtils.FindGameObjectByNameInAllChildren(gameObject,"TagText")   ; return mTagText                         ; } }
    public UnityEngine.Transform                ccTagTextTransform                { get { if (!mTagTextTransform                 ) mTagTextTransform                 = ccTagText.transform                                               ; return mTagTextTransform                ; } }
    public UnityEngine.RectTransform            ccTagText_RectTransform           { get { if (mTagText_RectTransform           == null) mTagText_RectTransform           = ccTagText.GetComponent<UnityEngine.RectTransform>()               ; return mTagText_RectTransform           ; } }
    public UnityEngine.CanvasRenderer           ccTagText_CanvasRenderer          { get { if (mTagText_CanvasRenderer          == null) mTagText_CanvasRenderer          = ccTagText.GetComponent<UnityEngine.CanvasRenderer>()              ; return mTagText_CanvasRenderer          ; } }
    public UnityEngine.UI.Text                  ccTagText_Text                    { get { if (mTagText_Text                    == null) mTagText_Text                    = ccTagText.GetComponent<UnityEngine.UI.Text>()                     ; return mTagText_Text                    ; } }
    public UnityEngine.GameObject               ccTipsImage                       { get { if (!mTipsImage                        ) mTipsImage                        = WJUtils.FindGameObjectByNameInAllChildren(gameObject,"TipsImage") ; return mTipsImage                       ; } }
    public UnityEngine.Transform                ccTipsImageTransform              { get { if (!mTipsImageTransform               ) mTipsImageTransform               = ccTipsImage.transform                                             ; return mTipsImageTransform              ; } }
    public UnityEngine.RectTransform            ccTipsImage_RectTransform         { get { if (mTipsImage_RectTransform         == null) mTipsImage_RectTransform         = ccTipsImage.GetComponent<UnityEngine.RectTransform>()             ; return mTipsImage_RectTransform         ; } }
    public UnityEngine.CanvasRenderer           ccTipsImage_CanvasRenderer        { get { if (mTipsImage_CanvasRenderer        == null) mTipsImage_CanvasRenderer        = ccTipsImage.GetComponent<UnityEngine.CanvasRenderer>()            ; return mTipsImage_CanvasRenderer        ; } }
    public UnityEngine.UI.Image                 ccTipsImage_Image                 { get { if (mTipsImage_Image                 == null) mTipsImage_Image                 = ccTipsImage.GetComponent<UnityEngine.UI.Image>()                  ; return mTipsImage_Image                 ; } }
    public UnityEngine.GameObject               ccTipsText                        { get { if (!mTipsText                         ) mTipsText                         = WJUtils.FindGameObjectByNameInAllChildren(gameObject,"TipsText")  ; return mTipsText                        ; } }
    public UnityEngine.Transform                ccTipsTextTransform               { get { if (!mTipsTextTransform                ) mTipsTextTransform                = ccTipsText.transform                                              ; return mTipsTextTransform               ; } }
    public UnityEngine.RectTransform            ccTipsText_RectTransform          { get { if (mTipsText_RectTransform          == null) mTipsText_RectTransform          = ccTipsText.GetComponent<UnityEngine.RectTransform>()              ; return mTipsText_RectTransform          ; } }
    public UnityEngine.CanvasRenderer           ccTipsText_CanvasRenderer         { get { if (mTipsText_CanvasRenderer         == null) mTipsText_CanvasRenderer         = ccTipsText.GetComponent<UnityEngine.CanvasRenderer>()             ; return mTipsText_CanvasRenderer         ; } }
    public UnityEngine.UI.Text                  ccTipsText_Text                   { get { if (mTipsText_Text                   == null) mTipsText_Text                   = ccTipsText.GetComponent<UnityEngine.UI.Text>()                    ; return mTipsText_Text                   ; } }
    /// <summary>
    /// Price in gold, read by HaveEnoughMoney and BuyGun at click time. The label is built only
    /// when Cost() runs, so a later change to cost does not refresh the text until Cost() is called
    /// again.
    /// </summary>
    [HideInInspector]
    public int cost;
    /// <summary>
    /// Gun level key passed to GunTemplate.Tem, Root.GetNewGun, Role.ChangeRoleGun,
    /// Root.CreateGunModel and the GunshopMT reports. Every gun action of this slot depends on it.
    /// </summary>
    [HideInInspector]
    public int getGunLevel;

    /// <summary>
    /// Model instance built by CreateModel. InitData destroys it so that a reused slot does not
    /// keep the previous gun.
    /// </summary>
    private GameObject GunModel;
    /// <summary>
    /// Holds whichever half of the board fade loop is running. Act overwrites it on every half, so
    /// Kill always reaches the current one.
    /// </summary>
    private Tweener boardWaverTweener;
    /// <summary>
    /// Passed by ref to MyDotween.GoldChange so the helper can store the tween it creates. It is
    /// killed in its own completion callback.
    /// </summary>
    private Tweener GlodChangeTweener;
    /// <summary>
    /// Breathing scale tween on the free button. SetCostImageShow(false) starts it, and every claim
    /// path and InitData stop it.
    /// </summary>
    private Tweener FreeButtonTweener;
    /// <summary>
    /// Tip slide tween, kept so that a second shortage click can stop the first slide before
    /// starting again.
    /// </summary>
    private Tweener NomoneyTipsTextTweener;

    private void Start()
    {
        // The cast expects the panel registered under UIPanelType.GunShopPanel to be a
        // GunShopPanel. Its ccContent_ToggleGroup is handed to InitStart together with 1001.
        GunShopPanel PAN = (GunShopPanel)SingletonTemplate<UIManager>.Instance.GetUIPanel(UIPanelType.GunShopPanel);
        InitStart(PAN.ccContent_ToggleGroup, 1001);

        // Both labels are filled once from Common.GetString keys. Passing the looked-up text to
        // string.Format with no arguments collapses doubled braces to single ones, and a
        // placeholder such as {0} in the text would throw a FormatException.
        ccViewTipsText_Text.text = string.Format(Common.GetString("@1031"));
        ccTagText_Text.text = string.Format(Common.GetString("@1113"));

        // The no-gold tip starts hidden; only NomoneyTipsDotweener shows it.
        ccViewTipsText.SetActive(false);
    }
    public override void FlushUI(bool isOn)
    {
        // Only the on state acts here. Turning the toggle off does nothing, so deselecting never
        // undoes a purchase or claim.
        if (isOn == true)
        {
            Choose();
            Debug.Log(string.Format("<color=cyan>{0}</color>", "选中"));
        }
    }
    /// <summary>
    /// Reset runs in this order: the base reset, then InitShow restores the gun image and hides the
    /// gold and tips images, then InitData clears tweens, scales, the toggle and the model, and
    /// finally the board is hidden.
    /// </summary>
    public override void ResetData()
    {
        base.ResetData();
        InitShow();
        InitData();
        BGboardShow(false);
    }
    private void InitShow()
    {
        // The gold and tips images are switched off, but the cost and free images are left alone;
        // a later Free, Cost or ShowGold call decides those.
        ccGoldImage.SetActive(false);
        ccTipsImage.SetActive(false);
        ccGunImage.SetActive(true);
    }
    private void InitData()
    {
        // Stops the free-button breathing. Kill(false) ends the tween without jumping it to its
        // end values, so the explicit scale reset below is what returns the button to size 1.
        FreeButtonTweener.Pause();
        FreeButtonTweener.Kill(false);
        ccFreeImageTransform.localScale = Vector3.one;

        // Scales the whole slot to zero, so after a reset it stays invisible until other code
        // scales it back up.
        transform.localScale = Vector3.zero;
        // toggle comes from the base class. The null check lets a reset run even when no toggle is
        // set, and turning it off clears any selection left from the last use.
        if (toggle != null)
            toggle.isOn = false;

        // Restores full size to the cost and free images, undoing the shrink to 0 that BuyGun and
        // the claim paths play.
        ccCostImageTransform.localScale = Vector3.one;
        ccFreeImageTransform.localScale = Vector3.one;
        if (GunModel != null)
            GameObject.Destroy(GunModel);
        // Re-enables the ParticleToggle that the buy and claim paths switch off.
        ccGunShopItem_ParticleToggle.enabled = true;
    }
    /// <summary> 宝箱动画展示内容 </summary>
    private void BGboardShow(bool show)
    {
        // The tag and the board are always shown or hidden together.
        ccTagImage.SetActive(show);
        ccBGBoardImage.SetActive(show);
    }
    public void GetBgImage()
    {
        // A template guntype of 3 gets the shop_kuang3 frame and both particle objects; any other
        // type gets shop_kuang2 with the particles off. The same type 3 test chooses between
        // BuySuperGunTime and BuyGunTime in BuyGun and lets ChangeRoleGun ignore
        // GunShopPanel.BoardWaverTran.
        int type = GunTemplate.Tem(getGunLevel).guntype;
        if (type == 3)
        {
            ccGunbgImage_Image.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game, "shop_kuang3");
            ccxingxing.SetActive(true);
            ccxingxing2.SetActive(true);
            // When AbTest.IsShowSuperEffect passes, a type 3 gun is shown on the board and
            // equipped on Role at once, before any purchase, with TryUseGun called after the
            // change. The board stays up until HideBoard or ResetData hides it.
            if (AbTest.IsShowSuperEffect())
            {
                BGboardShow(true);
                Role.ChangeRoleGun(getGunLevel);
                Role.TryUseGun();
            }
        }
        else
        {
            ccGunbgImage_Image.sprite = UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game, "shop_kuang2");
            ccxingxing.SetActive(false);
            ccxingxing2.SetActive(false);
        }
    }
    /// <summary> 枪械展示板上下波动 </summary>
    private void BoardWaver()
    {
        // Starts an endless alpha loop on the board image. Dotween fades from 1 to 0.3 and
        // completes into FirstCall, which fades from 0.3 back to 1 and completes into Dotween
        // again.
        Dotween();
    }
    private void Dotween()
    {
        // At 0.5 seconds per half, one full pulse takes 1 second. The loop ends only when Kill
        // stops the running half, because a tween killed without completing never reaches
        // onComplete.
        Act(1f, 0.3f, FirstCall);
    }
    private void FirstCall()
    {
        Act(0.3f, 1f, Dotween);
    }
    /// <summary>
    /// Builds one fade half. The setter copies the image color, changes only its alpha to p and
    /// writes it back, because Color is a struct and the color property returns a copy. For
    /// example, with starValue 1 and endValue 0.3, alpha falls from 1 to 0.3 over 0.5 seconds and
    /// then act runs.
    /// </summary>
    private void Act(float starValue, float endValue, Action act)
    {
        float duration = 0.5f;
        boardWaverTweener = DOTween.To((p) =>
        {
            Color c = ccBGBoardImage_Image.color;
            c.a = p;
            ccBGBoardImage_Image.color = c;
        }, starValue, endValue, duration);
        // SetUpdate(true) makes the tween run on unscaled time, so the pulse keeps going while
        // Time.timeScale is 0.
        boardWaverTweener.SetUpdate(true);
        boardWaverTweener.SetEase(Ease.Flash);
        // A null act simply ends the chain after this half; otherwise the next half starts from
        // this completion callback.
        boardWaverTweener.onComplete = () =>
        {
            if (act != null)
                act();
        };
    }
    private void Kill(object[] pram = null)
    {
        // Pausing and then killing without completion leaves the board at whatever alpha it had
        // reached. BGboardShow must then hide it, as HideBoard does.
        boardWaverTweener.Pause();
        boardWaverTweener.Kill(false);
    }

    private void Choose()
    {
        // The order matters: the cost image is checked first, then gold, then free. ShowGold turns
        // on both the gold and free images with the cost image off, so such a slot takes the gold
        // branch, not the free one.
        if (ccCostImage.activeSelf)
            BuyGun();
        else if (ccGoldImage.activeSelf)
        {
            // Each step is reported to RenveVanHelper.GunshopMT with a numeric code, plus the cost
            // and gun level where the path has them.
            RenveVanHelper.GunshopMT(5, 0, 0);
            // When AbTest.IsPlayAds is false, the gold bonus is granted at once. Otherwise only a
            // successful ad callback grants it, and a failed or skipped ad leaves the slot
            // unchanged.
            if (AbTest.IsPlayAds())
            {
                AdsManager.ShowRewardAds(AdsManager.ERewardVideoType.GunShopGetGold, (success) =>
                {
                    if (success)
                    {
                        ShowRewardCallBackGold();
                    }
                });
            }
            else
            {
                ShowRewardCallBackGold();
            }
        }
        else if (ccFreeImage.activeSelf)
        {
            // A free slot has the same ad gate as the gold branch; on success
            // ShowRewardAdsCallBack grants the gun and tries to equip it.
            RenveVanHelper.GunshopMT(2, 0, getGunLevel);

            if (AbTest.IsPlayAds())
            {
                AdsManager.ShowRewardAds(AdsManager.ERewardVideoType.GunShopPanelClickGetGun,(success)=> { if (success) { ShowRewardAdsCallBack(); } });
            }
            else
            {
                ShowRewardAdsCallBack();
            }
        }
    }

    private void ShowRewardCallBackGold()
    {
        // The free image only shrinks to scale 0 over 0.5 seconds rather than being deactivated,
        // and InitData restores its scale when the slot is reset. The gold itself is added by
        // MoneyAddDotween.
        RenveVanHelper.GunshopMT(6, 0, 0);
        ccGunShopItem_ParticleToggle.enabled = false;
        //停止动画 隐藏免费字样
        FreeButtonTweener.Pause();
        FreeButtonTweener.Kill(false);
        MyDotween.Scale(ccFreeImageTransform, 0f, 0.5f, null);
        MoneyAddDotween();
    }

    //点击获取奖励
    private void ShowRewardAdsCallBack()
    {
        // FreeCallBack grants the gun before ChangeRoleGun runs. If the equip condition fails, the
        // gun is still granted but not equipped.
        RenveVanHelper.GunshopMT(3, 0, getGunLevel);
        FreeCallBack();
        ChangeRoleGun();
    }

    private void ChangeRoleGun()
    {
        //用于防止切换过程中每猛力点击其他枪位，导致无法正常切换
        if (GunShopPanel.BoardWaverTran == false || GunTemplate.Tem(getGunLevel).guntype == 3)
        {
            Role.ChangeRoleGun(getGunLevel);
            GunShopPanel.BoardWaverTran = false;
            HideBoard();
        }
    }

    private void HideBoard() 
    {
        // The fade is stopped before the board is hidden, so no callback can restart the loop.
        Kill();
        BGboardShow(false);
    }

    private void FreeCallBack()
    {
        // Unlike ShowRewardCallBackGold, this grants the gun through Root.GetNewGun. The grant
        // does not wait for the shrink animation that starts after it.
        ccGunShopItem_ParticleToggle.enabled = false;
        //停止动画 隐藏免费字样
        FreeButtonTweener.Pause();
        FreeButtonTweener.Kill(false);
        Root.GetNewGun(getGunLevel);
        MyDotween.Scale(ccFreeImageTransform, 0f, 0.5f, null);
    }
    private void BuyGun()
    {
        // A purchase needs both enough gold and IsChoose false; SoldOut sets IsChoose to true and
        // ShowGold sets it to false. With enough gold but IsChoose true, neither branch runs and
        // the click is silently ignored; only a real shortage shows the tip.
        if (HaveEnoughMoney() && IsChoose == false)
        {
            ccGunShopItem_ParticleToggle.enabled = false;
            // The gun is equipped before the gold is taken. The deduction writes both
            // Root.LastLevelGold and UserData.Gold, then broadcasts BUG_GUN_GOLD_MINUS with the
            // cost. For example, a LastLevelGold of 1200 and a cost of 800 leave 400.
            ChangeRoleGun();
            RenveVanHelper.GunshopMT(1, cost, getGunLevel);
            Common.StopSoundEffect("Game:get_item");
            Root.LastLevelGold = Root.LastLevelGold - cost;
            UserData.Gold.AddValue(-cost, true);
            SingletonTemplate<EventManager>.Instance.Dispatch("BUG_GUN_GOLD_MINUS", cost);

            // The gun is granted after payment, and the cost button shrinks to 0 over 0.5 seconds;
            // InitData later restores its scale.
            Root.GetNewGun(getGunLevel);
            MyDotween.Scale(ccCostImageTransform, 0f, 0.5f, null);
            //统计购买次数
            if (GunTemplate.Tem(getGunLevel).guntype == 3)
            {
                UserData.BuySuperGunTime.AddValue(1, true);
            }
            else
            {
                UserData.BuyGunTime.AddValue(1, true);
            }
        }
        else if(HaveEnoughMoney() == false)
        {
            NomoneyTipsDotweener();
        }
    }
    private bool HaveEnoughMoney()
    {
        
        // Compares against Root.LastLevelGold, not UserData.Gold. An exact match is enough: 500
        // gold buys a gun costing 500, while 499 does not.
        if (Root.LastLevelGold >= cost)
            return true;
        else
            return false;
    }

    public void ChangeScale()
    {
        // Multiplies the current scales, so repeated calls compound: with a CellRate of 0.8, a
        // scale of 1 becomes 0.8 and then 0.64 on a second call. InitData does not reset these two
        // scales.
        ccGunImageTransform.localScale = ccGunImageTransform.localScale * Root.Instance.CellRate;
        ccTipsImageTransform.localScale = ccTipsImageTransform.localScale * Root.Instance.CellRate;
    }

    public void SoldOut()
    {
        // Sold-out state: the gun and gold images are hidden, the tips image shows the @1018 text,
        // and IsChoose is set so that BuyGun refuses the slot.
        ccGunImage.SetActive(false);
        ccTipsImage.SetActive(true);
        ccGoldImage.SetActive(false);
        IsChoose = true;
        ccTipsText_Text.text = string.Format(Common.GetString("@1018"));
    }

    public void ShowGold()
    {
        // Gold-bonus state: the label reads 300, the same amount MoneyAddDotween adds, so both
        // numbers must be changed together.
        ccGunImage.SetActive(true);
        ccTipsImage.SetActive(false);
        ccGoldImage.SetActive(true);
        ccFreeImage.SetActive(true);
        ccCostImage.SetActive(false);
        ccGetGoldText_Text.text = 300.ToString();
        IsChoose = false;
    }
    private void MoneyAddDotween()
    {
        // Adds 300 to both gold stores first, then hands the new Root.LastLevelGold and 0.5
        // seconds to MyDotween.GoldChange. The helper fills GlodChangeTweener through ref, and the
        // completion callback kills it.
        Root.LastLevelGold += 300;
        UserData.Gold.AddValue(300, true);
        MyDotween.GoldChange(ref GlodChangeTweener, Root.LastLevelGold, 0.5f, () => { GlodChangeTweener.Kill(); });
    }

    /// <summary>
    /// Free and Cost are the entry points that choose between the free and cost buttons. Call them
    /// after cost and getGunLevel are set.
    /// </summary>
    public void Free()
    {
        SetCostImageShow(false);
    }
    public void Cost()
    {
        SetCostImageShow(true);
    }

    private void SetCostImageShow(bool Show)
    {
        // After this call exactly one of the cost and free images is active, and that decides
        // whether Choose buys or claims.
        ccCostImage.SetActive(Show);
        ccFreeImage.SetActive(!Show);

        if (Show == false)
        {
            
            ccFreeText_Text.text = string.Format(Common.GetString("@1019"));
            // Passes 1.1 and 0.2 to MyDotween.BreathEffect, which stores the tween in
            // FreeButtonTweener so the claim paths and InitData can stop it.
            MyDotween.BreathEffect(ref FreeButtonTweener, ccFreeImageTransform, 1.1f, 0.2f);
        }
        else
        {
            // Prices of 1000 or more are shown in thousands with a K: 1500 gives 1500 / 1000f =
            // 1.5 and shows "1.5K", 2000 shows "2K", and 999 stays "999". The decimal separator
            // follows the current culture.
            string cost_f;
            if (cost >= 1000)
                cost_f = cost / 1000f + "K";
            else
                cost_f = cost.ToString();

            ccCostText_Text.text = cost_f;
        }
    }
    /// <summary> 金币不足提示 </summary>
    private void NomoneyTipsDotweener()
    {
        // Kills any running slide first, so a repeated shortage click restarts the tip from y 0
        // instead of running two tweens on one RectTransform.
        if (NomoneyTipsTextTweener != null)
        {
            NomoneyTipsTextTweener.Pause();
            NomoneyTipsTextTweener.Kill(false);
        }
        // Only y is reset; x keeps its layout value. The tip then moves from y 0 to y 250 over 0.5
        // seconds, and CallBack hides it at the end.
        Vector2 pos = ccViewTipsText_RectTransform.anchoredPosition;
        pos.y = 0f;
        ccViewTipsText_RectTransform.anchoredPosition = pos;
        ccViewTipsText.SetActive(true);
        MyDotween.MoveRectY(ref NomoneyTipsTextTweener, ccViewTipsText_RectTransform, 0f, 250f, 0.5f, CallBack);
    }
    /// <summary> 回调函数，隐藏提示 </summary>
    private void CallBack()
    {
        // Kills the finished slide and hides the tip. The next shortage call resets y, so the
        // tip's end position never carries over.
        if (NomoneyTipsTextTweener != null)
        {
            NomoneyTipsTextTweener.Pause();
            NomoneyTipsTextTweener.Kill(false);
        }
        ccViewTipsText.SetActive(false);
    }

    public void CreateModel()
    {
        // The size factor is 650 times the template's mulrate; a mulrate of 0.8, for example,
        // gives 520. That factor, ccGunbgImage and 5 are passed to Root.CreateGunModel.
        float mulrate = 650f * GunTemplate.Tem(getGunLevel).mulrate;
        
        // The returned component's GameObject is stored so that InitData can destroy it on reset.
        GunModel = Root.CreateGunModel(getGunLevel,ccGunbgImage, mulrate, 5).gameObject;
    }
}

/*
 * Root runs its Start once, and that Start sets the static Instance that the static helpers read.
 * Until then NotOwnGuns, GetGunPrice, NotGetClothLevelMethod and CreateRole have no list to work
 * from. Start fills the gun-key, price, cloth-key and best-prize lists from the template
 * dictionaries in a fixed order, because the price scan walks the gun keys gathered just before
 * it. Scene objects under the root are found by name on first use and cached in the lazy cc
 * properties. Progress and ownership are read fresh from UserData on each call, and panel changes
 * go through UIManager, where DefultPanel means no panel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// Kept alive across scene loads by Start. Most static members reach this component through
/// Instance, so they depend on one Root having started.
/// </summary>
public class Root:MonoBehaviour
{
    public static int LastLevelGold = 0;//上一关奖励的金币
    /// <summary>
    /// ScreenRate and CellRate stay 0 until Init calls InitRate, so anything reading them earlier
    /// gets zero.
    /// </summary>
    public float ScreenRate = 0;
    public float CellRate = 0;
    /// <summary>
    /// Integer form of every key in GunTemplate.Dic(), in the order the dictionary yields them.
    /// GetAllPrice, NotOwnGuns and GetGunPrice all walk this list.
    /// </summary>
    public List<int> AllGunKeys;
    /// <summary>
    /// Only the nonzero rangeCost values, in gun-key order. Its index therefore does not match
    /// AllGunKeys when some guns have a zero rangeCost.
    /// </summary>
    private List<int> AllPrice;
    /// <summary>
    /// cost of each gun whose guntype is 3, refilled on every GetAllPrice call.
    /// </summary>
    public List<int> AllSuperPrice;
    /// <summary>
    /// Rebuilt from scratch by each GetGunPrice call. It is null until the first call.
    /// </summary>
    public List<int> NowAllCostGunPrice;
    /// <summary>
    /// Cloth keys are kept as strings and parsed to int only when NotGetClothLevelMethod needs
    /// them.
    /// </summary>
    private List<string> AllClothKeys;

    public static List<int> BestPrizePanelRangeMoney; //最佳奖励面板的范围金币
    /// <summary>
    /// Filled only from nonzero bestprizemoney entries, so it can be shorter than
    /// BestPrizePanelRangeMoney and the two lists' indexes need not line up.
    /// </summary>
    public static List<int> BestMoney;//根据倍数得到的金币集合

    #region ccUIComponent
    /// <summary>
    /// Each cc property resolves its object on first access and caches it in the matching m field.
    /// A null result is not cached, so the lookup runs again on the next access.
    /// </summary>
    private GameObject mRoot = null;
    public GameObject ccRoot
    {
        get
        {
            // The ! test uses Unity's object truth check, so a destroyed object also counts as
            // missing and is fetched again.
            if (!mRoot) { mRoot = this.gameObject; }
            return mRoot;
        }
    }

    private Transform mRootTransform = null;
    public Transform ccRootTransform
    {
        get
        {
            if (!mRootTransform) { mRootTransform = this.ccRoot.transform; }
            return mRootTransform;
        }
    }

    /// <summary>
    /// Returns the same Transform as ccRootTransform, obtained through GetComponent instead of the
    /// transform property.
    /// </summary>
    private Transform mRoot_Transform = null;
    public Transform ccRoot_Transform
    {
        get
        {
            if (mRoot_Transform == null) { mRoot_Transform = this.ccRoot.GetComponent<Transform>(); }
            return mRoot_Transform;
        }
    }

    private Root mRoot_Root = null;
    public Root ccRoot_Root
    {
        get
        {
            if (mRoot_Root == null) { mRoot_Root = this.ccRoot.GetComponent<Root>(); }
            return mRoot_Root;
        }
    }


    private GameObject mCanvas = null;
    public GameObject ccCanvas
    {
        get
        {
            // The Canvas is searched by name among the root's children on each access until a
            // match is found.
            if (!mCanvas){ mCanvas = this.gameObject.FindGameObjectByNameInAllChildren("Canvas"); }
            return mCanvas;
        }
    }

    private Transform mCanvasTransform = null;
    public Transform ccCanvasTransform
    {
        get
        {
            if (!mCanvasTransform) { mCanvasTransform = this.ccCanvas.transform; }
            return mCanvasTransform;
        }
    }

    private RectTransform mCanvas_RectTransform = null;
    public RectTransform ccCanvas_RectTransform
    {
        get
        {
            if (mCanvas_RectTransform == null) { mCanvas_RectTransform = this.ccCanvas.GetComponent<RectTransform>(); }
            return mCanvas_RectTransform;
        }
    }

    private Canvas mCanvas_Canvas = null;
    public Canvas ccCanvas_Canvas
    {
        get
        {
            if (mCanvas_Canvas == null) { mCanvas_Canvas = this.ccCanvas.GetComponent<Canvas>(); }
            return mCanvas_Canvas;
        }
    }

    private CanvasScaler mCanvas_CanvasScaler = null;
    public CanvasScaler ccCanvas_CanvasScaler
    {
        get
        {
            if (mCanvas_CanvasScaler == null) { mCanvas_CanvasScaler = this.ccCanvas.GetComponent<CanvasScaler>(); }
            return mCanvas_CanvasScaler;
        }
    }

    private GraphicRaycaster mCanvas_GraphicRaycaster = null;
    public GraphicRaycaster ccCanvas_GraphicRaycaster
    {
        get
        {
            if (mCanvas_GraphicRaycaster == null) { mCanvas_GraphicRaycaster = this.ccCanvas.GetComponent<GraphicRaycaster>(); }
            return mCanvas_GraphicRaycaster;
        }
    }


    private GameObject mLoading = null;
    public GameObject ccLoading
    {
        get
        {
            if (!mLoading){ mLoading = this.gameObject.FindGameObjectByNameInAllChildren("Loading"); }
            return mLoading;
        }
    }

    private Transform mLoadingTransform = null;
    public Transform ccLoadingTransform
    {
        get
        {
            if (!mLoadingTransform) { mLoadingTransform = this.ccLoading.transform; }
            return mLoadingTransform;
        }
    }

    private RectTransform mLoading_RectTransform = null;
    public RectTransform ccLoading_RectTransform
    {
        get
        {
            if (mLoading_RectTransform == null) { mLoading_RectTransform = this.ccLoading.GetComponent<RectTransform>(); }
            return mLoading_RectTransform;
        }
    }


    private GameObject mLow = null;
    public GameObject ccLow
    {
        get
        {
            if (!mLow){ mLow = this.gameObject.FindGameObjectByNameInAllChildren("Low"); }
            return mLow;
        }
    }

    private Transform mLowTransform = null;
    public Transform ccLowTransform
    {
        get
        {
            if (!mLowTransform) { mLowTransform = this.ccLow.transform; }
            return mLowTransform;
        }
    }

    private RectTransform mLow_RectTransform = null;
    public RectTransform ccLow_RectTransform
    {
        get
        {
            if (mLow_RectTransform == null) { mLow_RectTransform = this.ccLow.GetComponent<RectTransform>(); }
            return mLow_RectTransform;
        }
    }


    private GameObject mMiddle = null;
    public GameObject ccMiddle
    {
        get
        {
            if (!mMiddle){ mMiddle = this.gameObject.FindGameObjectByNameInAllChildren("Middle"); }
            return mMiddle;
        }
    }

    private Transform mMiddleTransform = null;
    public Transform ccMiddleTransform
    {
        get
        {
            if (!mMiddleTransform) { mMiddleTransform = this.ccMiddle.transform; }
            return mMiddleTransform;
        }
    }

    private RectTransform mMiddle_RectTransform = null;
    public RectTransform ccMiddle_RectTransform
    {
        get
        {
            if (mMiddle_RectTransform == null) { mMiddle_RectTransform = this.ccMiddle.GetComponent<RectTransform>(); }
            return mMiddle_RectTransform;
        }
    }


    private GameObject mHigh = null;
    public GameObject ccHigh
    {
        get
        {
            if (!mHigh){ mHigh = this.gameObject.FindGameObjectByNameInAllChildren("High"); }
            return mHigh;
        }
    }

    private Transform mHighTransform = null;
    public Transform ccHighTransform
    {
        get
        {
            if (!mHighTransform) { mHighTransform = this.ccHigh.transform; }
            return mHighTransform;
        }
    }

    private RectTransform mHigh_RectTransform = null;
    public RectTransform ccHigh_RectTransform
    {
        get
        {
            if (mHigh_RectTransform == null) { mHigh_RectTransform = this.ccHigh.GetComponent<RectTransform>(); }
            return mHigh_RectTransform;
        }
    }


    private GameObject mGuide = null;
    public GameObject ccGuide
    {
        get
        {
            if (!mGuide){ mGuide = this.gameObject.FindGameObjectByNameInAllChildren("Guide"); }
            return mGuide;
        }
    }

    private Transform mGuideTransform = null;
    public Transform ccGuideTransform
    {
        get
        {
            if (!mGuideTransform) { mGuideTransform = this.ccGuide.transform; }
            return mGuideTransform;
        }
    }

    private RectTransform mGuide_RectTransform = null;
    public RectTransform ccGuide_RectTransform
    {
        get
        {
            if (mGuide_RectTransform == null) { mGuide_RectTransform = this.ccGuide.GetComponent<RectTransform>(); }
            return mGuide_RectTransform;
        }
    }


    private GameObject mSystem = null;
    public GameObject ccSystem
    {
        get
        {
            if (!mSystem){ mSystem = this.gameObject.FindGameObjectByNameInAllChildren("System"); }
            return mSystem;
        }
    }

    private Transform mSystemTransform = null;
    public Transform ccSystemTransform
    {
        get
        {
            if (!mSystemTransform) { mSystemTransform = this.ccSystem.transform; }
            return mSystemTransform;
        }
    }

    private RectTransform mSystem_RectTransform = null;
    public RectTransform ccSystem_RectTransform
    {
        get
        {
            if (mSystem_RectTransform == null) { mSystem_RectTransform = this.ccSystem.GetComponent<RectTransform>(); }
            return mSystem_RectTransform;
        }
    }


    private GameObject mEventSystem = null;
    public GameObject ccEventSystem
    {
        get
        {
            if (!mEventSystem){ mEventSystem = this.gameObject.FindGameObjectByNameInAllChildren("EventSystem"); }
            return mEventSystem;
        }
    }

    private Transform mEventSystemTransform = null;
    public Transform ccEventSystemTransform
    {
        get
        {
            if (!mEventSystemTransform) { mEventSystemTransform = this.ccEventSystem.transform; }
            return mEventSystemTransform;
        }
    }

    private Transform mEventSystem_Transform = null;
    public Transform ccEventSystem_Transform
    {
        get
        {
            if (mEventSystem_Transform == null) { mEventSystem_Transform = this.ccEventSystem.GetComponent<Transform>(); }
            return mEventSystem_Transform;
        }
    }

    private EventSystem mEventSystem_EventSystem = null;
    public EventSystem ccEventSystem_EventSystem
    {
        get
        {
            if (mEventSystem_EventSystem == null) { mEventSystem_EventSystem = this.ccEventSystem.GetComponent<EventSystem>(); }
            return mEventSystem_EventSystem;
        }
    }

    private StandaloneInputModule mEventSystem_StandaloneInputModule = null;
    public StandaloneInputModule ccEventSystem_StandaloneInputModule
    {
        get
        {
            if (mEventSystem_StandaloneInputModule == null) { mEventSystem_StandaloneInputModule = this.ccEventSystem.GetComponent<StandaloneInputModule>(); }
            return mEventSystem_StandaloneInputModule;
        }
    }


    private GameObject mCameras = null;
    public GameObject ccCameras
    {
        get
        {
            if (!mCameras){ mCameras = this.gameObject.FindGameObjectByNameInAllChildren("Cameras"); }
            return mCameras;
        }
    }

    private Transform mCamerasTransform = null;
    public Transform ccCamerasTransform
    {
        get
        {
            if (!mCamerasTransform) { mCamerasTransform = this.ccCameras.transform; }
            return mCamerasTransform;
        }
    }

    private Transform mCameras_Transform = null;
    public Transform ccCameras_Transform
    {
        get
        {
            if (mCameras_Transform == null) { mCameras_Transform = this.ccCameras.GetComponent<Transform>(); }
            return mCameras_Transform;
        }
    }


    private GameObject mUICamera = null;
    public GameObject ccUICamera
    {
        get
        {
            if (!mUICamera){ mUICamera = this.gameObject.FindGameObjectByNameInAllChildren("UICamera"); }
            return mUICamera;
        }
    }

    private Transform mUICameraTransform = null;
    public Transform ccUICameraTransform
    {
        get
        {
            if (!mUICameraTransform) { mUICameraTransform = this.ccUICamera.transform; }
            return mUICameraTransform;
        }
    }

    private Transform mUICamera_Transform = null;
    public Transform ccUICamera_Transform
    {
        get
        {
            if (mUICamera_Transform == null) { mUICamera_Transform = this.ccUICamera.GetComponent<Transform>(); }
            return mUICamera_Transform;
        }
    }

    private Camera mUICamera_Camera = null;
    public Camera ccUICamera_Camera
    {
        get
        {
            if (mUICamera_Camera == null) { mUICamera_Camera = this.ccUICamera.GetComponent<Camera>(); }
            return mUICamera_Camera;
        }
    }

    private AudioLowPassFilter mUICamera_AudioLowPassFilter = null;
    public AudioLowPassFilter ccUICamera_AudioLowPassFilter
    {
        get
        {
            if (mUICamera_AudioLowPassFilter == null) { mUICamera_AudioLowPassFilter = this.ccUICamera.GetComponent<AudioLowPassFilter>(); }
            return mUICamera_AudioLowPassFilter;
        }
    }


    private GameObject mUIRenderCamera = null;
    public GameObject ccUIRenderCamera
    {
        get
        {
            if (!mUIRenderCamera){ mUIRenderCamera = this.gameObject.FindGameObjectByNameInAllChildren("UIRenderCamera"); }
            return mUIRenderCamera;
        }
    }

    private Transform mUIRenderCameraTransform = null;
    public Transform ccUIRenderCameraTransform
    {
        get
        {
            if (!mUIRenderCameraTransform) { mUIRenderCameraTransform = this.ccUIRenderCamera.transform; }
            return mUIRenderCameraTransform;
        }
    }

    private Transform mUIRenderCamera_Transform = null;
    public Transform ccUIRenderCamera_Transform
    {
        get
        {
            if (mUIRenderCamera_Transform == null) { mUIRenderCamera_Transform = this.ccUIRenderCamera.GetComponent<Transform>(); }
            return mUIRenderCamera_Transform;
        }
    }

    private Camera mUIRenderCamera_Camera = null;
    public Camera ccUIRenderCamera_Camera
    {
        get
        {
            if (mUIRenderCamera_Camera == null) { mUIRenderCamera_Camera = this.ccUIRenderCamera.GetComponent<Camera>(); }
            return mUIRenderCamera_Camera;
        }
    }
    #endregion


    /// <summary>
    /// Set in Start. The static helpers all reach the gun, price and cloth lists through this
    /// reference.
    /// </summary>
    public static Root Instance;
    /// <summary>
    /// Start runs before Init, so the lists and Instance exist by the time a panel calls the static
    /// helpers.
    /// </summary>
    void Start()
    {

        Instance = this;
        // Registered here and removed in OnDestroy, so the handler never outlives this component.
        SingletonTemplate<EventManager>.Instance.AddListener("DESTROY_HOSTAGEIMAGE", DestroyHostageImage);
        // Adds a new AudioSource to UICamera on each Start and hands it to WJSound2D before the
        // background music is started.
        WJSound2D.BgAudioSource = ccUICamera.AddComponent<AudioSource>();
        Voice.PlayBgMusic();
        // Both panels open on the Loading layer. Passing DefultPanel as the close type means
        // nothing is closed.
        ChangePanel(UIPanelType.SceneTextPanel, UIParentLayer.Loading, UIPanelType.DefultPanel);
        ChangePanel(UIPanelType.LoadingPanel, UIParentLayer.Loading, UIPanelType.DefultPanel);

        // GetAllPrice reads AllGunKeys, so GetAllGunKeys must come first.
        GetAllGunKeys();
        GetAllPrice();
        GetAllClothKeys();

        InitBestPrizePanelRangeMoney();
        // Applied to a component, DontDestroyOnLoad keeps the whole GameObject hierarchy across
        // scene loads.
        DontDestroyOnLoad(this);

        ccCanvasTransform.localPosition = new Vector3(0 ,1000, 0);
    }
    /// <summary>
    /// Instantiates the prefab at the given resource path under the Canvas and keeps the result
    /// across scene loads.
    /// </summary>
    void CreateReportor()
    {
        string path = "UIPanel/Reporter";
        UnityEngine.Object go = LoadPrefab.InstantiateDump(path, ccCanvas);
        DontDestroyOnLoad(go);
    }


    ///<summary>
    ///自定义初始化完成后调用
    ///</summary>
    public void Init()
    {

        // InitRate reads the canvas rect width, so it runs before the Home and Money panels open.
        InitRate();

        ChangePanel(UIPanelType.HomePanel, UIParentLayer.Low, UIPanelType.DefultPanel);
        ChangePanel(UIPanelType.MoneyPanel, UIParentLayer.High, UIPanelType.DefultPanel);
    }

    /// <summary>
    /// Example with a width of 768: both rates are 0.5. With 3072 the ratio is 2, so CellRate is
    /// capped at 1, and 1536/3072 rounds to 0.5, giving a ScreenRate of 1.5. A width of exactly
    /// 1536 leaves both at 1.
    /// </summary>
    void InitRate()
    {
        float width = ccCanvas_RectTransform.rect.size.x;
        CellRate = ScreenRate = width / 1536f;
        if (CellRate > 1)
        {
            CellRate = 1;
            // Math.Round works on the double form of the ratio and keeps one decimal place before
            // the result is cast back to float.
            float tempHeight = (float)Math.Round(1536f / width, 1);
            ScreenRate = 1 + tempHeight;
        }
    }

    /// <summary>
    /// 按创建并统一了各种特效的层级
    /// </summary>
    /// <param name="parent"></param>
    /// <returns></returns>
    public static Role CreateRole(Transform parent)
    {
        // Takes the role from UIAPI at unit scale with its CharacterController turned off. Its
        // layer change waits on a coroutine, so the caller gets the role before the layer is set.
        Role role = UIAPI.GetRole(parent);

        GameObject roleObject= role.gameObject;
        roleObject.transform.localScale = new Vector3(1, 1, 1);
        // The CharacterController is disabled so the role does not move under physics inside the
        // interface.
        roleObject.GetComponent<CharacterController>().enabled = false;

        // CreateRole is static and cannot start a coroutine itself, so it borrows the running
        // Instance.
        Instance.StartChangeRoleLayer(roleObject);
        return role;
    }

    void StartChangeRoleLayer( GameObject roleObject)
    {
        StartCoroutine(ChangeRoleLayer(roleObject));
    }

    /// <summary>
    ///  改变角色图层
    /// </summary>
    /// <param name="roleObject"></param>
    /// <returns></returns>
    IEnumerator ChangeRoleLayer(GameObject roleObject)
    {   
        // WaitForSecondsRealtime ignores Time.timeScale, so the delay still ends when the game is
        // paused.
        yield return new WaitForSecondsRealtime(0.05f);
        // GetComponentsInChildren without includeInactive returns only active objects, so children
        // that are inactive now keep their old layer.
        Transform[] transforms = roleObject.GetComponentsInChildren<Transform>();
        for (int i = 0; i < transforms.Length; i++)
        {
            transforms[i].gameObject.layer = 14;
        }
    }



    #region UIPanel

    /// <summary>
    /// 打开和关闭界面
    /// </summary>
    /// <param name="Opentype"></param>
    /// <param name="uIPanelLayer"></param>
    /// <param name="closetype"></param>
    public static void ChangePanel(UIPanelType Opentype = UIPanelType.DefultPanel, UIParentLayer uIPanelLayer = UIParentLayer.DefultPanelLayer, UIPanelType closetype = UIPanelType.DefultPanel)
    {
        // Opening happens before closing. DefultPanel in either slot skips that step, so a call
        // with only an open type leaves every other panel as it is.
        if (Opentype != UIPanelType.DefultPanel)
        {
            SingletonTemplate<UIManager>.Instance.Open(Opentype, uIPanelLayer);
        }
        if (closetype != UIPanelType.DefultPanel)
        {
            SingletonTemplate<UIManager>.Instance.Close(closetype);
        }
    }


    ///<summary>
    ///获取当前关卡
    ///</summary>
    ///<returns></returns>
    public static int GetLevel()
    {
        // Example: a CurentLevel of 1005 returns 5.
        return CurentLevel() - 1000;
    }

    /// <summary>
    /// Starts from MaxPassLevel and moves to the next level when the saved node shows the last
    /// segment was reached. The result is capped at GameScene.maxlevel.
    /// </summary>
    public static int CurentLevel()
    {
        int max = UserData.MaxPassLevel.GetInt();

        // The node value must read as "current/total", such as "2/3". A non-empty value without
        // '/' or with non-numbers makes the parse or the strs[1] access throw.
        string[] strs = UserData.NowLevelNode.GetValue().Split('/'); //获取下一关   
        int nodenum = 1;//一个关卡要分几段
        if (UserData.NowLevelNode.GetValue() != string.Empty)
        {
            nodenum = int.Parse(strs[0]);
            int maxnode = int.Parse(strs[1]);//最大段数，怕出问题
            // Example: MaxPassLevel 1004 with node "3/3" gives 1005; with "2/3" it stays at 1004.
            if (nodenum == maxnode) { max += 1; }
        }
        // The cap stops the result from passing the highest level the scene knows.
        if (max > GameScene.maxlevel) { max = GameScene.maxlevel; }
        return max;
    }


    ///<summary>
    ///获得新枪
    ///</summary>
    public static void GetNewGun(int GunLevel)
    {
        // Records the gun as owned, then makes it the equipped gun.
        UserData.GetNewGun(GunLevel);
        UserData.NowGun.SetValue(GunLevel);
    }

    ///<summary>
    ///获得新皮肤
    ///</summary>
    public static void GetNewSkin(int SkinLevel)
    {
        UserData.GetNewSkin(SkinLevel);
        UserData.NowSkin.SetValue(SkinLevel);
    }
    #endregion

    #region 小恶魔商店
    /// <summary>
    /// Every gun dictionary key must be numeric, or int.Parse throws and Start stops here.
    /// </summary>
    private void GetAllGunKeys()
    {
        AllGunKeys = new List<int>();
        Dictionary<string, GunTemplate> dic = GunTemplate.Dic();
        foreach (string key in dic.Keys)
        {
            AllGunKeys.Add(int.Parse(key));
        }
    }
    /// <summary>
    /// Returns gun keys without ownership in AllGunKeys order. An empty list means every gun is
    /// owned.
    /// </summary>
    public static List<int> NotOwnGuns()
    {
        List<int> ints = new List<int>();
        for (int i = 0; i < Instance.AllGunKeys.Count; i++)
        {
            int gunkey = Instance.AllGunKeys[i];
            // UserData.IsGetThisGun decides ownership for each key.
            if (!UserData.IsGetThisGun(gunkey))
            {
                ints.Add(gunkey);
            }
        }
        return ints;
    }
    #endregion

    #region //------------提前通关奖励面板
    /// <summary>
    /// Clears and refills both lists, so calling it again does not duplicate entries. It needs
    /// AllGunKeys to be filled first.
    /// </summary>
    public void GetAllPrice()
    {
        if (AllPrice == null) { AllPrice = new List<int>(); }
        AllPrice.Clear();

        if (AllSuperPrice == null) { AllSuperPrice = new List<int>(); }
        AllSuperPrice.Clear();
        for (int i = 0; i < AllGunKeys.Count; i++)
        {
            int price = GunTemplate.Tem(AllGunKeys[i]).rangeCost;
            if (price != 0) { AllPrice.Add(price); }
            // The super-price list takes the gun's cost, not its rangeCost.
            if (GunTemplate.Tem(AllGunKeys[i]).guntype == 3) { AllSuperPrice.Add(GunTemplate.Tem(AllGunKeys[i]).cost); }
        }
    }
    /// <summary>
    /// 得到能通关的枪
    /// </summary>
    public static void GetGunPrice()
    {
        // Copies AllPrice and drops as many entries from the front as BuyGunTime. Example: prices
        // [100, 200, 300] with BuyGunTime 2 leave [300]; BuyGunTime 5 leaves an empty list.
        int buyGunTime = UserData.BuyGunTime.GetInt(); 

        Instance.NowAllCostGunPrice = new List<int>();
        for (int i = 0; i < Instance.AllPrice.Count; i++)//得到全部枪
        {
            Instance.NowAllCostGunPrice.Add(Instance.AllPrice[i]);
        }

        for (int i = 0; i < buyGunTime; i++)//减去以及拥有的，剩下的就是枪库里可通关的
        {
            if (Instance.NowAllCostGunPrice.Count > 0)
            {
                Instance.NowAllCostGunPrice.RemoveAt(0);
            }
            else
            {
                // Once the copy is empty, further purchases have nothing left to remove, so the
                // loop stops early.
                return;
            }
        }
    }
    #endregion


    #region 更换衣服界面
    /// <summary>
    /// Keeps the raw string keys of SkinTemplate.Dic() in enumeration order.
    /// </summary>
    void GetAllClothKeys()
    {
        Dictionary<string, SkinTemplate> dic = SkinTemplate.Dic();
        AllClothKeys = new List<string>();
        foreach (string key in dic.Keys)
        {
            AllClothKeys.Add(key);
        }
    }

    /// <summary>
    /// 未拥有的衣服
    /// </summary>
    /// <returns></returns>
    public static List<int> NotGetClothLevelMethod()
    {
        // Works like NotOwnGuns but for skins, asking UserData.IsGetThisSkin about each cloth key.
        List<int> notGetClothKeys = new List<int>();


        for (int i=0;i<Instance.AllClothKeys.Count; i++)
        {
            // Cloth keys must be numeric, or int.Parse throws here.
            int clothKey = int.Parse(Instance.AllClothKeys[i]);
            if (!UserData.IsGetThisSkin(clothKey))
            {
                notGetClothKeys.Add(clothKey);
            }
        }
        return notGetClothKeys;
    }
    #endregion

    #region 最佳奖励面板
    /// <summary>
    /// 初始化totalawardfulltimes范围对应的金币  
    /// </summary>
    void InitBestPrizePanelRangeMoney()
    {
        // Both static lists are replaced with new ones, so a later Root's Start rebuilds them
        // rather than appending to them.
        BestPrizePanelRangeMoney = new List<int>();
        BestMoney = new List<int>();
        Dictionary<string, BestPrizeTemplate> dic = BestPrizeTemplate.Dic();
        foreach (string key in dic.Keys)
        {
            BestPrizeTemplate tem = BestPrizeTemplate.Tem(int.Parse(key));
            BestPrizePanelRangeMoney.Add(tem.money);
            // A zero bestprizemoney is skipped, while the entry's money value is always added to
            // the range list.
            if (tem.bestprizemoney != 0) { BestMoney.Add(tem.bestprizemoney); }
        }
    }
    #endregion


    #region ABtest


    /// <summary>
    /// 创建枪模型
    /// </summary>
    /// <param name="Level"></param>
    /// <param name="Parent"></param>
    /// <returns></returns>
    public static Transform CreateGunModel(int Level, GameObject Parent, float Scale, int layer = 5)
    {
        // Wraps the level in a GunData and defers to CreateGunData.
        GunData data = new GunData(Level);

        return CreateGunData(data, Parent, Scale, layer);
    }

    public static Transform CreateGunData(GunData gunData, GameObject Parent,float Scale, int layer = 5)
    {
        // If UIAPI returns no model for the level, gun 1001 is loaded instead. If that also yields
        // null, the following go.transform access throws.
        GameObject go = UIAPI.GetGun(gunData.gunLevel, Parent.transform);

        if (go == null)
        {
            gunData = new GunData(1001);
            go = UIAPI.GetGun(gunData.gunLevel, Parent.transform);
        }

        // The model is scaled evenly, placed at z -1000 with no rotation under the parent, and
        // moved to the given layer (default 5, Unity's built-in UI layer).
        go.transform.localScale = Vector3.one * Scale;
        go.transform.localPosition = new Vector3(0, 0, -1000);
        go.transform.localRotation = Quaternion.Euler(Vector3.zero);
        go.layer = layer;
        // The array includes the root object, and only active children receive the new layer.
        Transform[] trans = go.GetComponentsInChildren<Transform>();
        for (int i = 0; i < trans.Length; i++)
        {
            trans[i].gameObject.layer = layer;
        }

        return go.transform;
    }

    #endregion

    #region UItexturePath
    /// <summary>
    /// 获取Ui中可用Sprite  
    /// </summary> 
    /// <param name="name"></param> 
    /// <returns></returns> 
    public Sprite GetGameSprite(string name)
    {
        // Looks the name up in the Game atlas through UGUIAtlas.
        return UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Game, name);
    }

    public Sprite GetClothSprite(int Level)
    {
        // Example: a Level of 3 looks up the sprite named "skin_3" in the Cloth atlas.
        string SkinKey = "skin_" + Level;
        return UGUIAtlas.GetSprite(UGUIAtlas.AtlasType.Cloth, SkinKey);
    }

    #endregion

    #region IOS震动
    /// <summary>
    /// Maps the enum to impact styles 1, 2 and 3 and passes the style to
    /// WJUtils.PlayUIImpactFeedback.
    /// </summary>
    public static void HandledVibrate(HandleVibrate type)
    {
        int style;
        switch (type)
        {
            case HandleVibrate.Light:
                style = 1;
                break;
            case HandleVibrate.Medium:
                style = 2;
                break;
            case HandleVibrate.Severe:
                style = 3;
                break;
            default:
                // Any value outside the enum falls back to the light style.
                style = 1;
                break;
        }
        WJUtils.PlayUIImpactFeedback(style);
    }
    #endregion

    #region Tips
    public static void TipsDisplay(string tips)
    {

        // The text is stored in TipsPanel.tips before the panel opens on the System layer.
        if (TipsPanel.instance == null)
        {
            TipsPanel.tips = tips;
            Root.ChangePanel(UIPanelType.TipsPanel, UIParentLayer.System);
        }
        else
        {
            // While the tips panel is already active, the new text is dropped and the panel is not
            // reopened.
            if (TipsPanel.instance.gameObject.activeSelf == false)
            {
                TipsPanel.tips = tips;
                Root.ChangePanel(UIPanelType.TipsPanel, UIParentLayer.System);
            }
        }
    }
    #endregion

    /// <summary>
    /// Deactivates the hostage images instead of destroying them. It is run by the
    /// DESTROY_HOSTAGEIMAGE event registered in Start, and the event arguments are ignored.
    /// </summary>
    void DestroyHostageImage(object[] pram = null)
    {
        if (SceneTextPanel.HostageImages != null && SceneTextPanel.HostageImages.Count > 0)
        {
            int count = SceneTextPanel.HostageImages.Count;
            for(int i = 0; i < count; i++)
            {
                SceneTextPanel.HostageImages[i].SetActive(false);
            }
        }
    }
    #region 红点

    /// <summary>
    /// Closes the tips panel.
    /// </summary>
    public void CloseTipsPanel() {
        // Does not close anything directly. It only dispatches TIPSPANEL_SHOW, and only when the
        // tips panel exists and is active.
        if (TipsPanel.instance != null && TipsPanel.instance.gameObject.activeSelf) {
            SingletonTemplate<EventManager>.Instance.Dispatch("TIPSPANEL_SHOW");
        }
    }

    /// <summary>
    /// Opens the tips panel.
    /// </summary>
    public void OpenTipsPanel() {
        // Example: with 50 entries in LevelTemplate.Lis(), a BestLevel of 1051 or more sets
        // NoNewLevelTips. HomePanel.instance must exist at that point.
        if (UserData.BestLevel.GetInt() > (LevelTemplate.Lis().Count + 1000)) {
            HomePanel.instance.NoNewLevelTips = true;
        }
    }

    #endregion

    #region iOS 弹窗

    /// <summary>
    /// iOS应用弹窗
    /// </summary>
    public static void IOSPOP_UPWindows() {
       
    } 
    #endregion

    #region 点击时操作触发插屏广告

    /// <summary>
    /// 当操作是点击时，伪装开关打开调用 
    /// </summary>
    public void OrilPlayInitialAds(AdsManager.EInserType eInserType) {

        // Runs only when the AbTest switch is on. B_PlayInitialAds covers the opposite case, so
        // for a given switch state only one of the two plays an ad.
        if (!AbTest.IsOPenClickPlayInterstitialFunction()) return;
        PlayIntersticial(eInserType);
    }

   
    /// <summary>
    /// 当操作的结束的时候，伪装开关关闭时调用 
    /// </summary>
    public void B_PlayInitialAds(AdsManager.EInserType eInserType) {
        // The mirror of OrilPlayInitialAds: it plays only while the AbTest switch is off.
        if (AbTest.IsOPenClickPlayInterstitialFunction()) return;
        PlayIntersticial(eInserType);
    }

    void PlayIntersticial(AdsManager.EInserType eInserType) {
        // No interstitial is shown while BestLevel is 1002 or lower.
        if (UserData.BestLevel.GetInt() <= 1002) return;
        if (AdsManager.ShowInterstitialAds(eInserType)) return;
    }
    #endregion

    void OnDestroy()
    {
        // Removes the listener added in Start, so the event no longer calls into a destroyed
        // component.
        SingletonTemplate<EventManager>.Instance.RemoveListener("DESTROY_HOSTAGEIMAGE", DestroyHostageImage);
    }
}
/// <summary>
/// iOS震动参数
/// </summary>
public enum HandleVibrate
{
    /// <summary>
    /// 微小，轻微
    /// </summary>
    Light,
    /// <summary>
    /// 中等
    /// </summary>
    Medium,
    /// <summary>
    /// 严重（强烈）
    /// </summary>
    Severe
}

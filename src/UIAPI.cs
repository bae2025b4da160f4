/*
 * Static UI and flow helpers. Most methods dispatch named events through the EventManager
 * singleton, open panels via Root.ChangePanel on the System, Middle or High layer, or forward to
 * GameScene.Inst. The class also controls Time.timeScale: SetTimeScale kills the LaterBackTime
 * tween before writing, StopGame saves and restores the previous scale, and LaterBackTime ramps it
 * back to 1. Preview helpers build display-only Role and gun objects, and two methods show or hide
 * a native cross-promo card sized from reference objects in the scene.
 */
using DG.Tweening;
using UnityEngine;

public class UIAPI
{
    //普通角色击杀金币
    public const int NormalEnemyGold = 10;
    //bossi击杀金币
    public const int BossGold = 125;
    //时间速度恢复Tween的标识
    public const string LaterBackTimeKey = "LaterBackTime";
    //记录的时间速度
    private static float TimeScale = 1;

    public static void TapTostart()
    {
        SingletonTemplate<EventManager>.Instance.Dispatch("TAPTOSTART");
    }
    /// <summary>
    /// 显示Bosst
    /// </summary>
    public static void OpenBossPanel()
    {
        // The boss, lose and success panels are suppressed in edit mode; the other panels here
        // open regardless.
        if(GameManager.IsEdit) return;
        Root.ChangePanel(UIPanelType.BossPanel, UIParentLayer.Middle);
    }

    /// <summary>
    /// 打开杀人面板
    /// </summary>
    public static void OpenKillPeoplePanel()
    {
        Root.ChangePanel(UIPanelType.KillPeoplePanel,UIParentLayer.System);
    }
    //打开失败面板
    public static void OpenLosePanel()
    {
        if(GameManager.IsEdit) return;
        Root.ChangePanel(UIPanelType.LosePanel, UIParentLayer.High);
    }
    //打开成功面板
    public static void OpenSuccessPanel()
    {
        if(GameManager.IsEdit) return;
        Root.ChangePanel(UIPanelType.SuccsessPanel, UIParentLayer.High);
    }

    /// <summary>
    /// 打开最佳奖励面板
    /// </summary>
    public static void OpenBestPrizePanel()
    {
        Root.ChangePanel(UIPanelType.BestRaisePanel, UIParentLayer.High);
    }

    /// <summary>
    /// 打开枪店
    /// </summary>
    public static void OpenGunshopPanel()
    {
        Root.ChangePanel(UIPanelType.GunShopPanel ,UIParentLayer.High);
    }

    /// <summary>
    /// Boss关卡换弹夹
    /// </summary>
    public static void ReplaceCartridge()
    {
        SingletonTemplate<EventManager>.Instance.Dispatch("BOSS_LEVEL_REPLACE_CARTRIDGE",true);
    }
    /// <summary>
    /// 打开子弹列表
    /// </summary>
    public static void OpenBulletList()
    {
        SingletonTemplate<EventManager>.Instance.Dispatch("BULLET_LIST_SHOW",true);
    }
     /// <summary>
     /// 关闭子弹列表
     /// </summary>
    public static void CloseBulletList()
    {
        SingletonTemplate<EventManager>.Instance.Dispatch("BULLET_LIST_SHOW",false);
    }
    //射击
    public static void Shoot()
    {
        SingletonTemplate<EventManager>.Instance.Dispatch("SHOOT_BULLET_SWHOW");
    }
    //亮一个里程碑光
    public static void LightGameContentItem()
    {
        SingletonTemplate<EventManager>.Instance.Dispatch("LIGHT_GAMECONTENTITEM");
    }
    //后期子弹没有了
    public static void LateOutOfBullets()
    {
        SingletonTemplate<EventManager>.Instance.Dispatch("OUT_OF_BULLET");
    }
    
    /// <summary>
    /// 改变boss血量条
    /// </summary>
    /// <param name="resblood"></param>
    private static void BossSchedueHide(int resblood)
    {
        SingletonTemplate<EventManager>.Instance.Dispatch("BOSS_BLOOD_SCHEDUE_HIDE",resblood);
    }
    public static void BossSchedueChange(int resblood, int AllBlood)
    {
        // Dispatches the hide event before the change event; both carry the remaining blood.
        BossSchedueHide(resblood);
        SingletonTemplate<EventManager>.Instance.Dispatch("BOSS_BLOOD_SCHEDUE_CHANGE",resblood,AllBlood);
    }

    #region 说明面板
    public static void OpenKeepOutPanel()
    {
        Root.ChangePanel(UIPanelType.KeepOutPanel, UIParentLayer.System);
    }
    public static void CloseKeepOutPanel()
    {
        SingletonTemplate<EventManager>.Instance.Dispatch(EventType.CLOSE_KEEPOUPANEL);
    }

    public static void OpenNewHelpPanel(NewHelpType newHelpType = NewHelpType.Nomal)
    {
        NewHelpPanel.newHelpType = newHelpType;
        Root.ChangePanel(UIPanelType.NewHelpPanel, UIParentLayer.System);
    }

    public static void OpenNewHelpPanel(NewHelpType newHelpType, Vector3 weight)
    {
        NewHelpPanel.newHelpType = newHelpType;
        // The mask position is updated only for non-Nomal types; Nomal keeps whatever position was
        // stored before.
        if(newHelpType != NewHelpType.Nomal)
            NewHelpPanel.WeightMaskPos = weight;
        Root.ChangePanel(UIPanelType.NewHelpPanel, UIParentLayer.System);
    }

    public static void CloseNewHelpPanel()
    {
        Root.ChangePanel(UIPanelType.DefultPanel, UIParentLayer.System, UIPanelType.NewHelpPanel);
    }
    #endregion
    //显示场景里的文字
    public static void ShowSceneText(TextType textType, Vector3 worldPosition)
    {
        SingletonTemplate<EventManager>.Instance.Dispatch("SCENE_TEXT", textType,worldPosition);
    }
    //销毁人质头部
    public static void DestroyHostageImage()
    {
        SingletonTemplate<EventManager>.Instance.Dispatch("DESTROY_HOSTAGEIMAGE");
    }
    
    //击杀人质
    public static void HideHelpTips()
    {
        SingletonTemplate<EventManager>.Instance.Dispatch("KILLHOSTAGE");
    }

    public static void OpenDoublePanel()
    {
        Debug.Log(string.Format("<color=blue>{0}</color>", "打开第二奖励"));
        Root.ChangePanel(UIPanelType.DoublePrizePanel, UIParentLayer.High);
    }
    #region 枪和人

    public static Role GetRole(Transform parent)
    {
        // Loads the saved skin's prefab, returning null if it is missing, and parents the copy at
        // the local origin with zero rotation.
        var Skin = UserData.NowSkin.GetInt();
        var go = Resources.Load<GameObject>("Entities/Role/role" + Skin);
        if (go == null) return null;
        go = Object.Instantiate(go, Vector3.zero,Quaternion.Euler(0,0,0), parent);
        go.transform.localPosition = Vector3.zero;
        go.transform.localRotation =  Quaternion.Euler(0,0,0);
        Role role = go.GetComponent<Role>();
        // Marked as a model show so that its Update ignores input and movement.
        role.IsModelShow = true;
        return role;
    }

    public static GameObject GetGun(int key, Transform parent)
    {
        GameObject go = Resources.Load<GameObject>("Entities/Gun/Gun" + key);
        if (go == null) return null;
        // Copies only the GameObject of the first MeshRenderer found, which is the root itself if
        // the root has one. Returns null if the prefab or a renderer is missing.
        MeshRenderer mesh = go.GetComponentInChildren<MeshRenderer>();
        if (mesh == null) return null;
        go = Object.Instantiate(mesh.gameObject, Vector3.zero, Quaternion.Euler(0, 0, 0), parent);
        go.transform.localPosition = Vector3.zero;
        go.transform.localRotation = Quaternion.Euler(0, 0, 0);
        return go;
    }
    #endregion
    //下一关
    public static void NextLevel()
    {
        // Level flow calls are forwarded to GameScene.Inst.
        GameScene.Inst.NextLevel();
    }
    //跳关专用
    public static  void SkipLevel()
    {
        GameScene.Inst.SkipLevel();
    }

    public static void ReplayLevel() {
        GameScene.Inst.RePlayLevel();
    }
    /// <summary>
    /// 暂停时间
    /// </summary>
    public static void StopGame(bool isStop = true)
    {
        if (isStop)
        {
            // Pausing stores the current scale and then sets it to 0, and resuming restores that
            // stored value. The calls need to alternate, because a second pause would store 0.
            TimeScale = Time.timeScale;
            SetTimeScale(0);
        }
        else
        {
            SetTimeScale(TimeScale);
        }
    }
    

    //ok 游戏继续
    public static void RoleGoOn()
    {
        // Starts turning to face +x, then switches to Run.
        Role.Inst.IdleToRun();
        Role.Inst.ChangeAction(ActionTrigger.AcitonType.Run);
    }
    
    //等一会速度恢复
    public static void LaterBackTime()
    {
        // Linear 0.2 s tween of Time.timeScale to 1, tagged with LaterBackTimeKey so that
        // SetTimeScale can cancel it.
        DOTween.To(()=> Time.timeScale, x=> Time.timeScale = x, 1, 0.2f).SetEase(Ease.Linear).SetId(LaterBackTimeKey);
    }
    //设置unity时间速度
    public static void SetTimeScale(float value)
    {
        // Killing the ramp first stops a running LaterBackTime tween from overwriting the new
        // value on later updates.
        DOTween.Kill(LaterBackTimeKey);
        Time.timeScale = value;
    }

    /// <summary>
    /// 展示原生广告到插屏上
    /// </summary>
    /// <param name="pos">插屏上的位置</param>
    /// <param name="tran">插屏上广告所在大小参考物</param>
    /// <param name="a">插屏上广告所在位置参考物a</param>
    /// <param name="b">插屏上广告所在位置参考物b</param>
    /// <param name="c">插屏上广告所在位置参考物c</param>
    public static void ShowNewCrossForCenterBottomHop(int pos,RectTransform tran,Transform a, Transform b, Transform c,bool freelist,string font = "FFFFFF" )
    {
        // Nothing happens when ads are disabled; offline attempts are tracked with status 3 and
        // NetworkNotReachable.
        if (GameData.GetNoAds())
            return;
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            RenveVanHelper.Level = GameData.GetMaxPlayableLevel ();
            RenveVanHelper.TrackADS (AdsManager.EAdsType.native.ToString (), 3, pos, RenveVanHelper.ADS_FAILED.NetworkNotReachable);
            return;
        }

        // If no CrossPromoView instance exists, nothing is shown or tracked.
        if (CrossPromoView._instance != null)
        {
            if (CrossPromoView._instance.IsReady())
            {
                Debug.Log("CrossPromoView will show");
                
                RectTransform ParentSize = GameObject.Find("Canvas").GetComponent<RectTransform>();
                //获取中心到cave的位置 并且换成0-1的值
                float x = (ParentSize.sizeDelta.x/2 + tran.anchoredPosition3D.x) / ParentSize.sizeDelta.x;
                // y divides the anchored y by the canvas height, without any centre offset.
                float y = tran.anchoredPosition3D.y / ParentSize.sizeDelta.y;
                //计算插屏位置
                Camera ca = GameObject.Find("UICamera").GetComponent<Camera>();
                // Gets the card size in screen pixels from the object named UICamera: the width
                // runs from a to b horizontally and the height from a to c vertically.
                Vector2 startPos = ca.WorldToScreenPoint(a.position);
                Vector2 bottomPos = ca.WorldToScreenPoint(b.position);
                Vector2 rightTop = ca.WorldToScreenPoint(c.position);
                float cardWidth =  bottomPos.x - startPos.x;
                float cardHeight = System.Math.Abs(rightTop.y - startPos.y);
                Debug.Log(pos + "," + x + "," + y + "," + cardWidth + "," + cardHeight);
                // Stores pos as CorssType and tracks status 1 before the card is shown.
                AdsManager.CorssType = pos;
                RenveVanHelper.Level = GameData.GetMaxPlayableLevel ();
                RenveVanHelper.TrackADS (AdsManager.EAdsType.native.ToString (), 1, AdsManager.CorssType);
                CrossPromoView._instance.Show(x, y, cardWidth, cardHeight, 0,freelist,font);
            }
            else
            {
                RenveVanHelper.Level = GameData.GetMaxPlayableLevel ();
                // Attempts made while the view is not ready are tracked with status 3 and
                // NotReady.
                RenveVanHelper.TrackADS (AdsManager.EAdsType.native.ToString (), 3, pos, RenveVanHelper.ADS_FAILED.NotReady);
                Debug.Log("CrossPromoView is not ready");
            }
        }
    }
    public static void HideNewCrossHop(bool freelist)
    {
        // Hides the card only if an instance exists.
        if (CrossPromoView._instance != null)
        {
            Debug.Log("hide Crosspromo");
            CrossPromoView._instance.Hide(freelist);
        }
    }
}

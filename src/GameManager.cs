/*
 * Per-scene level controller. Start spawns the player at the save point chosen by SaveID, attaches
 * a shop to the last save point in normal levels, and counts enemies per group. Enemies report
 * deaths through KillEnemy, which tracks how many of the current group are down, and KillAllEnemy
 * writes progress and gold and ends the level. GameScene sets the static LevelId, levelTemp and
 * SaveID before the scene loads, and this class reads them.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Events;

public class GameManager : MonoBehaviour
{
    public static GameManager Inst;
    public static int LevelId;
    public static LevelTemplate levelTemp;
    public static int SaveID;
    public SaveTrigger[] saveTriggerList;
    public Enemy[] Enemylist;
    public bool GameOver = false;
    public bool IsFailed = false;

    public static int AddGold;


    /// <summary>
    /// Maps each group id to the number of enemies in that group at scene start.
    /// </summary>
    Dictionary<int,int> enemyGroup=new Dictionary<int, int>();
    /// <summary>
    /// One counter shared by all groups, reset to 0 whenever a group is cleared.
    /// </summary>
    int enemyGroupKill = 0;

    [HideInInspector]
    public int cankillEnemyGroup = 0;

    [HideInInspector]
    public bool IsShowNewHelp1 = false;
    [HideInInspector]
    public bool IsShowNewHelp20 = false;
    private void Start()
    {
        // The help flags are raised only on a first play of those levels, while the best level has
        // not yet passed them.
        if (LevelId == 1001 && SaveID == 1 && UserData.NewHelp1.GetInt() == 0 && UserData.BestLevel.GetInt() < 1002)
        {
            IsShowNewHelp1 = true;
        }
        else if(LevelId == 1020 && SaveID <= 2 && UserData.NewHelp20.GetInt() == 0 && UserData.BestLevel.GetInt() < 1021)
        {
            IsShowNewHelp20 = true;
        }
        Inst = this;
        UIAPI.SetTimeScale(1);
        GameObject shop = GameObject.Find("shop");
        // A save point is chosen when its number matches SaveID. The one whose number equals the
        // count of save points is treated as the last.
        saveTriggerList = FindObjectsOfType(typeof(SaveTrigger)) as SaveTrigger[];
        foreach (var item in saveTriggerList)
        {
            if(item.number== SaveID)
            {
                GameObject obj = Resources.Load<GameObject>("Entities/Role/role" + UserData.NowSkin.GetValue());
                GameObject.Instantiate<GameObject>(obj,item.transform.position,obj.transform.rotation);
            }
            // In edit mode levelTemp may be unset; checking IsEdit first keeps levelTemp from
            // being read then.
            if (!IsEdit && !levelTemp.IsBoss && item.number== saveTriggerList.Length)
            {
                if (shop == null)
                    continue;
                string PreabPath = "none";
                // A shopType outside 1–3 leaves the path as "Entities/Shop/none".
                switch (levelTemp.shopType)
                {
                    case 1:
                        PreabPath = "Shop1";
                        break;
                    case 2:
                        PreabPath = "Shop2";
                        break;
                    case 3:
                        PreabPath = "Shop3";
                        break;
                    default:
                        break;
                }
                GameObject shopobj = GameObject.Instantiate<GameObject>(Resources.Load<GameObject>("Entities/Shop/" + PreabPath), shop.transform);
                item.shop = shopobj.GetComponent<OpenShop>();
            }
        }
        Enemylist = FindObjectsOfType(typeof(Enemy)) as Enemy[];
        foreach (var item in Enemylist)
        {
            if(enemyGroup.ContainsKey(item.Group))
            {
                enemyGroup[item.Group]++;
            }
            else
            {
                enemyGroup.Add(item.Group,1);
            }
        }
    }
    /// <summary>
    /// Returns true when this kill brings the shared count up to the size of the given group.
    /// Example: a group of 3 returns false, false, then true and resets the count. A group missing
    /// from enemyGroup throws KeyNotFoundException.
    /// </summary>
    public bool KillEnemy(int group)
    {
        enemyGroupKill++;
        if(enemyGroupKill >= enemyGroup[group])
        {
            enemyGroupKill = 0;
            cankillEnemyGroup++;
            Role.Inst.KillAllThisGroup = true;
            return true;
        }
        else
        {
            // When RayTrigger.killEnemy is nonzero and the count has reached it, the pistol is
            // hidden and KillAllThisGroup is set without finishing the group.
            if(RayTrigger.killEnemy!=0 && RayTrigger.killEnemy<= enemyGroupKill)//当前杀死的怪物等于同射线控制同等杀死的怪物
            {
                Pistol.SetVisible(false);
                UIAPI.LaterBackTime();
                Role.Inst.KillAllThisGroup = true;
            }
        }
        return false;
    }
    public static void KillNormalEnemy()
    {
        UIAPI.LaterBackTime();
        Pistol.SetVisible(false);
    }

	/// <summary>
	/// Becomes false only once GameScene starts. A scene played on its own stays in edit mode and
	/// skips RenveVanHelper.LevelEnd and the shop.
	/// </summary>
	public static bool IsEdit = true;
    public static void KillAllEnemy(bool IsBoss,bool showSuccessUI=true)
    {
        // The boss path saves the level as passed and stores node "1/1" so GameScene starts the
        // next level. It raises BestLevel to LevelId+1 if lower, adds boss gold, and hands off to
        // CameraEffect.BossFeature, which opens the success panel itself.
        Inst.GameOver = true;
        if (IsBoss)
        {
            UserData.MaxPassLevel.SetValue(LevelId, true);
            UserData.NowLevelNode.SetValue("1/1", true);
            int bestLevel = UserData.BestLevel.GetInt();
            int newBestLevel = LevelId+1;
            if (bestLevel<newBestLevel)
            {
                UserData.BestLevel.SetValue(newBestLevel, true);
            }
            UserData.Gold.AddValue(UIAPI.BossGold, true);
            AddGold = UIAPI.BossGold;
            if (!IsEdit)
            {
                RenveVanHelper.LevelEnd(RenveVanHelper.LevelEndType.Success, AddGold, SaveID);
            }
            //最后一个怪物死亡播放 boss操作
            Pistol.SetVisible(false);
            UIAPI.CloseBulletList();
            CameraEffect.Inst.BossFeature();
        }
        else
        {
            // Gold counts every enemy found at scene start: NormalEnemyGold 10 with 6 enemies
            // gives 60.
            AddGold = UIAPI.NormalEnemyGold*Inst.Enemylist.Length;
            UserData.Gold.AddValue(AddGold, true);
            if(showSuccessUI)
                UIAPI.OpenSuccessPanel();
            CameraEffect.Inst.DoStop();
        }

    }
    /// <summary>
    /// Acts only while cankillEnemyGroup is 0. The first death sets it to that group and tags every
    /// bullet in the scene whose killGroup is 0 with the same group. KillEnemy later increments it
    /// for each cleared group.
    /// </summary>
    public static void FirstEnemyDeadSetRightCankillEnemyGroup(int Group)
    {
        if(Inst.cankillEnemyGroup==0)
        {
            Inst.cankillEnemyGroup = Group;
            var bullets = FindObjectsOfType(typeof(Bullet)) as Bullet[];
            foreach (var item in bullets)
            {
                if(item.killGroup==0)
                {
                    item.killGroup = Group;
                }
            }
        }
    }
}

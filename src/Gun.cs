/*
 * Fires guns for the player and enemies: the statics hold the player's current gun config and
 * magazine, set by Init, while each instance gets its own config from InitGunTemp. Shoot queues a
 * burst as a ShootItem, Update calls Send on each queued item every frame and drops it once Send
 * returns true, and SendBullet spawns one bullet with a muzzle flash and, when configured, a
 * shell. Init must run before the static magazine calls, which read guntemp.
 */
using System.Collections.Generic;
using UnityEngine;

//枪
public class Gun : MonoBehaviour
{
    //主角当前枪的配置
    public static GunTemplate guntemp;
    //主角弹夹剩余子弹
    public static int bulletNum;

    [HideInInspector] public int Key;
    [HideInInspector] public bool IsLeft;
    [HideInInspector] public bool IsEnemy;
    [EnumAttirbute("枪口")] public Transform shoot;

    private GunTemplate temp;
    private List<ShootItem> shootList = new List<ShootItem>();

    public static void Init(int key)
    {
        guntemp = GunTemplate.Tem(key);
        FullCartridge();
    }

    //装满弹夹
    public static void FullCartridge()
    {
        bulletNum = guntemp.magazine;
    }

    //弹夹空了就装满
    public static bool CheakAndAddCartridge()
    {
        // Returns true only when it refilled.
        if (bulletNum > 0) return false;
        FullCartridge();
        return true;
    }

    public void InitGunTemp(int key)
    {
        temp = GunTemplate.Tem(key);
    }

    public void Shoot(bool cankill)
    {
        if (!IsEnemy)
        {
            // Only the player's gun spends ammo; an empty magazine fires nothing.
            if (bulletNum <= 0) return;
            bulletNum--;
            UIAPI.Shoot();
        }
        ShootItem item = new ShootItem();
        item.gun = this;
        item.shootNum = temp.eachum;
        item.shootTime = 0.1f;
        item.cankill = cankill;
        // The kill group is captured when the burst starts.
        item.killGroup = GameManager.Inst.cankillEnemyGroup;
        shootList.Add(item);
    }

    void Update()
    {
        // Walks backwards so RemoveAt doesn't skip the item after a removed one.
        for (int i = shootList.Count - 1; i >= 0; i--)
        {
            if (shootList[i].Send()) shootList.RemoveAt(i);
        }
    }

    public void SendBullet(bool cankill, int killGroup)
    {
        Vector3 pos = shoot.position;
        if (IsEnemy) pos += EnemyShootTrigger.NowOff;
        Bullet bullet = Instantiate(ResManager.Inst.bullet, pos, shoot.rotation).GetComponent<Bullet>();
        bullet.damage = temp.damage;
        //连发途中第一个敌人死了，后面的子弹跟随当前可杀的组
        bullet.killGroup = killGroup == 0 ? GameManager.Inst.cankillEnemyGroup : killGroup;
        bullet.CanKill = cankill;
        bullet.IsEnmey = IsEnemy;
        //激光枪的火花
        if (temp.effect) bullet.sparkeffctID = Key;
        //枪口火焰
        Destroy(Instantiate(temp.guntype == 2 ? ResManager.Inst.fire : ResManager.Inst.fire2, shoot, false), 1f);
        //弹壳
        if (temp.shell == 1) Destroy(Instantiate(ResManager.Inst.shell, shoot.position, shoot.rotation), 3f);
    }

    //丢枪(换枪时丢掉后销毁)
    public void Discard(bool IsDestroy)
    {
        // Clearing the queue stops bursts still in flight; the gun keeps its world position and
        // falls under the added Rigidbody.
        shootList.Clear();
        transform.SetParent(null, true);
        gameObject.AddComponent<Rigidbody>();
        if (IsDestroy) Destroy(gameObject, 1f);
    }

    //丢弹夹
    public void DiscardCartridge()
    {
        if (temp.cartridge == 1) Destroy(Instantiate(ResManager.Inst.cartridge, transform.position, transform.rotation), 3f);
    }
}

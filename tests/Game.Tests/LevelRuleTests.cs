using System.Linq;
using UnityEngine;
using Xunit;
using static LevelFixture;

public class LevelRuleTests
{
    static Bullet Fire(Role role)
    {
        role.Shoot();
        Engine.Steps(2);                     // sent on the next Update, started on the frame after
        return Bullets().Last();
    }

    static Collider Thing(string name, string layer)
    {
        var go = new GameObject(name, typeof(BoxCollider));
        go.layer = LayerMask.NameToLayer(layer);
        return go.GetComponent<Collider>();
    }

    // Kill groups: the first kill picks the group in turn, bullets in flight join it, a cleared group passes the turn on.
    [Fact]
    public void BulletsKillOnlyTheGroupInTurn()
    {
        Load(1002);
        var a1 = Person<Enemy>(5, 1);
        var a2 = Person<Enemy>(6, 1);
        var b = Person<Enemy>(7, 2);
        var role = Begin();
        Tap();
        var early = Fire(role);
        Assert.Equal(0, early.killGroup);
        Hit(early, Body(a1));
        Assert.True(a1.IsDead);
        Assert.Equal(1, GameManager.Inst.cankillEnemyGroup);
        Assert.Equal(1, early.killGroup);
        Hit(early, Body(b));
        Assert.False(b.IsDead);
        Hit(early, Body(a2));
        Assert.Equal(2, GameManager.Inst.cankillEnemyGroup);
        Assert.True(role.KillAllThisGroup);
        Hit(early, Body(b));                 // a bullet of the last group still cannot
        Assert.False(b.IsDead);
        Hit(Fire(role), Body(b));
        Assert.True(b.IsDead);
        Assert.Empty(Engine.Exceptions);
    }

    // A burst keeps shooting after its first bullet kills the level's first enemy: the rest join that group.
    [Fact]
    public void BurstAfterTheFirstKillJoinsItsGroup()
    {
        Load(1002);
        UserData.NowGun.SetValue(1013);      // 4 bullets a shot
        var first = Person<Enemy>(5, 1);
        var second = Person<Enemy>(6, 1);
        var role = Begin();
        Tap();
        Hit(Fire(role), Body(first));
        Engine.Run(0.4f);
        Assert.Equal(GunTemplate.Tem(1013).eachum, Bullets().Length);
        Assert.All(Bullets(), b => Assert.Equal(1, b.killGroup));
        Hit(Bullets().Last(), Body(second));
        Assert.True(second.IsDead);
        Assert.Empty(Engine.Exceptions);
    }

    // Boss damage: GunTemplate damage off the level's boss HP, the bar follows, one bullet hurts once, a hurt boss holds fire.
    [Fact]
    public void BossTakesGunDamageOncePerBullet()
    {
        Load(1005);
        var boss = Person<Enemy>(5);
        boss.IsBoss = true;
        var role = Begin();
        Tap();
        Engine.Run(1.1f);
        int hp = GameManager.levelTemp.bosshp, damage = GunTemplate.Tem(1001).damage;
        Assert.Equal(hp, boss.nowHp);
        var bullet = Fire(role);
        Hit(bullet, Body(boss));
        Hit(bullet, Body(boss, "Bip001 Head"));
        Assert.Equal(hp - damage, boss.nowHp);
        Assert.True(boss.IsHurt());
        var panel = (BossPanel)SingletonTemplate<UIManager>.Instance.GetUIPanel(UIPanelType.BossPanel);
        Assert.Equal(panel.ccBloodImage_RectTransform.rect.width * (hp - damage) / hp, panel.ccSchedueBGImage_RectTransform.sizeDelta.x, 3);
        boss.Shoot();
        Engine.Step();
        Assert.DoesNotContain(Bullets(), b => b.IsEnmey);
        Assert.False(boss.IsDead);
        Assert.Empty(Engine.Exceptions);
    }

    // Hostage kill: enemy fire spares hostages; the role's bullet kills one, the role stops, KillPeoplePanel, then LosePanel.
    [Fact]
    public void KillingAHostageLosesTheLevel()
    {
        Load(1002);
        var hostage = Person<Hostage>(5);
        var enemy = Person<Enemy>(8);
        var role = Begin();
        Tap();
        Assert.Equal(1, Object.FindObjectsOfType<TextItemBase>().Count(t => t.textType == TextType.HostageImageText));
        enemy.shootGun.SendBullet(true, 0);
        Engine.Step();
        Hit(Bullets().Single(b => b.IsEnmey), Body(hostage));
        Assert.False(hostage.IsDead);
        Hit(Fire(role), Body(hostage));
        Assert.True(hostage.IsDead);
        Assert.True(role.KillHostage);
        Assert.True(GameManager.Inst.IsFailed);
        Assert.True(IsOpen(UIPanelType.KillPeoplePanel));
        Assert.DoesNotContain(Object.FindObjectsOfType<TextItemBase>(), t => t.textType == TextType.HostageImageText);
        float x = role.transform.position.x;
        Engine.Run(4f);
        Assert.Equal(x, role.transform.position.x);
        Assert.True(IsOpen(UIPanelType.LosePanel));
        Assert.Empty(Engine.Exceptions);
    }

    // Gas tank: a hit blows it up, kills (and counts) its listed people and throws them off.
    [Fact]
    public void GasTankKillsItsNeighbours()
    {
        Load(1002);
        var e1 = Person<Enemy>(5, 1);
        var e2 = Person<Enemy>(6, 1);
        var tank = Thing("tank", "GasTank").gameObject.AddComponent<GasTank>();
        tank.boom = new GameObject("boom", typeof(ParticleSystem));
        tank.boom.SetActive(false);
        tank.List.Add(e1);
        tank.List.Add(e2);
        var role = Begin();
        Tap();
        var bullet = Fire(role);
        Hit(bullet, tank.GetComponent<Collider>());
        Assert.False(bullet.gameObject.activeSelf);
        Assert.False(tank.gameObject.activeSelf);
        Assert.True(tank.boom.activeSelf);
        Assert.True(tank.boom.GetComponent<ParticleSystem>().isPlaying);
        Assert.True(e1.IsDead && e2.IsDead);
        Assert.Equal(2, GameManager.Inst.cankillEnemyGroup);
        Assert.NotEqual(Vector3.zero, e1.GetRigidbody("Bip001 Spine").velocity);
        Assert.Empty(Engine.Exceptions);
    }

    // Job 8 by the bullet's ray from the aim along its flight: a steel plate off the path lets it fly on, one on the
    // path reflects it with a laser gun's own spark (Particles/alltrail/ao1/S_<gun>); the weight on the path stops it;
    // terrain stops it. The aim line reflects too, a bounded number of times between plates that face each other.
    [Fact]
    public void BulletRaysReflectOffAPlateAndStopAtTheWeight()
    {
        Load(1002);
        UserData.NowGun.SetValue(1021);
        var role = Begin();
        Tap();
        Engine.Run(0.5f);                    // turned to run right: the muzzles fire along the run
        var bullet = Fire(role);
        var rigi = bullet.GetComponent<Rigidbody>();
        Assert.True(rigi.velocity.x > 29);
        Vector3 aim = Pistol.Inst.transform.position;
        var plate = Thing("plate", "steelPlate");
        plate.transform.position = aim + new Vector3(2, 3, 0);
        Hit(bullet, plate);
        Assert.True(rigi.velocity.x > 29);
        plate.transform.position = aim + new Vector3(2, 0, 0);
        Hit(bullet, plate);
        Assert.True(rigi.velocity.x < -29);
        Assert.Equal(aim.x + 1.5f, bullet.transform.position.x, 2);
        Assert.True(Object.FindObjectsOfType<ParticleSystem>().Single(p => p.name.StartsWith("S_1021")).isPlaying);
        Hit(bullet, Thing("wall", "Terrain"));
        Assert.False(bullet.gameObject.activeSelf);
        Thing("back", "steelPlate").transform.position = aim - new Vector3(1, 0, 0);
        Pistol.Show(0);
        Engine.Step();
        var line = Pistol.Inst.GetComponent<LineRenderer>();
        Assert.InRange(line.positionCount, 200, 240);
        Assert.Equal(aim.x - 0.5f, Enumerable.Range(0, line.positionCount).Min(i => line.GetPosition(i).x), 2);

        var second = Fire(role);
        var weight = Thing("weight", "weightdrop");
        weight.transform.position = Pistol.Inst.transform.position + new Vector3(2, 0, 0);
        Hit(second, weight);
        Assert.False(second.gameObject.activeSelf);
        Assert.Empty(Engine.Exceptions);
    }

    // Checkpoint saving: passing a SaveTrigger survives a restart; the resumed level lights that save point.
    [Fact]
    public void CheckpointsSurviveARestart()
    {
        Load(1004, 2, 3);
        var building = new GameObject("building");
        Child(building, "save_unacttive");
        Child(building, "save_active").SetActive(false);
        Saves[1].saveBuilding = building;
        var role = Begin();
        Assert.Equal(10, role.transform.position.x);
        Assert.True(building.transform.Find("save_active").gameObject.activeSelf);
        Assert.False(building.transform.Find("save_unacttive").gameObject.activeSelf);
        Assert.Empty(Engine.Exceptions);
    }
}

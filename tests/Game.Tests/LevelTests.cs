/*
 * Covers one gameplay rule per test, jobs 3 to 12, on levels built by LevelFixture. Load picks a
 * level id and optionally a start checkpoint and checkpoint count. Person, Trigger, Action and
 * Child place objects, and Begin spawns the role. Tap, Enter, Touch, Hit and Exit then feed input
 * and physics messages, while Engine.Step and Engine.Run advance frames or simulated seconds.
 * Assertions read the role, its guns, GameManager, UserData and the open UI panels. A test may
 * call Load twice, so each rule is checked on a fresh level.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static LevelFixture;
using Act = ActionTrigger.AcitonType;

public class LevelTests
{
    /// <summary>
    /// Reads the Animator integer "Type", which the tests compare against ActionTrigger and Enemy
    /// action enum values cast to int.
    /// </summary>
    static int Type(People p) => p.GetComponent<Animator>().GetInteger("Type");

    /// <summary>
    /// Counts every Transform whose name starts with the prefix, so instantiated copies with a
    /// "(Clone)" suffix are counted too.
    /// </summary>
    static int Named(string name) => Object.FindObjectsOfType<Transform>().Count(t => t.name.StartsWith(name));

    /// <summary>
    /// Counts the floating text items of one TextType currently in the scene.
    /// </summary>
    static int Texts(TextType type) => Object.FindObjectsOfType<TextItemBase>().Count(t => t.textType == type);

    static ActionTrigger Action(float x, Act type, params TriggerBase[] limit)
    {
        // Builds an ActionTrigger at x.
        var t = Trigger<ActionTrigger>(x);
        t.type = type;
        // Each one starts with empty curves; tests that need a shape, like the jump, replace
        // CurvePosition afterwards.
        t.CurvePosition = new AnimationCurve();
        t.CurveRotate_X = new AnimationCurve();
        // With no limit triggers passed, the params array is empty and nothing is appended.
        t.LimitTrigger.AddRange(limit);
        return t;
    }

    /// <summary>
    /// Calls OnTriggerExit by name with the role's CharacterController, as if the role had just
    /// left the trigger.
    /// </summary>
    static void Exit(Component trigger) => trigger.SendMessage("OnTriggerExit", Role.Inst.GetComponent<CharacterController>());

    // Job 3: the role spawns at the SaveTrigger numbered SaveID, the shop at the last one, enemies counted per group.
    [Fact]
    public void LevelSetsUpRoleShopAndGroups()
    {
        // Level 1002, starting at checkpoint 2 of 3.
        Load(1002, 2, 3);
        Person<Enemy>(5, 1);
        Person<Enemy>(6, 1);
        Person<Enemy>(7, 2);
        var role = Begin();
        // SaveID is one-based: checkpoint 2 is Saves[1], where the role is expected to stand at x
        // 10.
        Assert.Equal(10, role.transform.position.x);
        Assert.Equal(1001, role.rightGun.Key);
        Assert.Equal(6, Gun.bulletNum);
        Assert.Equal("Shop1", GameObject.Find("shop").transform.GetChild(0).name);
        // Only the last SaveTrigger, Saves[2], carries the shop.
        Assert.NotNull(Saves[2].shop);
        Assert.Null(Saves[0].shop);
        // Group 1 has two enemies. The first KillEnemy(1) leaves one alive and returns false; the
        // second clears the group and returns true.
        Assert.False(GameManager.Inst.KillEnemy(1));
        Assert.True(GameManager.Inst.KillEnemy(1));
        Assert.False(GameManager.Inst.IsShowNewHelp1);

        // A second Load on level 1020 checks that this level turns on its own tutorial flag.
        Load(1020, 1);
        Begin();
        Assert.True(GameManager.Inst.IsShowNewHelp20);
        Assert.Empty(Engine.Exceptions);
    }

    // Job 4: the first tap not over UI starts the run; a boss level opens BossPanel after 1 s; offline gives a tip.
    [Fact]
    public void FirstTapStartsTheRun()
    {
        // Level 1005 is a boss level, so BossPanel should appear one second after the run starts,
        // not at the tap.
        Load(1005);
        var role = Begin();
        Assert.True(IsOpen(UIPanelType.HomePanel));
        // The first tap starts the run and hides HomePanel.
        Tap();
        Assert.True(role.IsStart);
        Assert.Equal((int)Act.Run, Type(role));
        Assert.False(IsOpen(UIPanelType.HomePanel));
        Assert.False(IsOpen(UIPanelType.BossPanel));
        Engine.Run(1.1f);
        Assert.True(IsOpen(UIPanelType.BossPanel));

        Load(1002);
        role = Begin();
        // With no network, the tap is expected to show tip "@1072" in TipsPanel instead of
        // starting the run.
        Application.internetReachability = NetworkReachability.NotReachable;
        // The finally block restores reachability even if Tap throws, so later tests are not left
        // offline.
        try { Tap(); }
        finally { Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork; }
        Assert.False(role.IsStart);
        Assert.True(IsOpen(UIPanelType.TipsPanel));
        Assert.Equal(Common.GetString("@1072"), TipsPanel.tips);
        Assert.Empty(Engine.Exceptions);
    }

    // Job 5: run speed, slow motion and its recovery, a jump along its curve, the camera following and its trigger,
    // near-camera layers; an enemy touching a trigger first leaves it to the role.
    [Fact]
    public void RoleRunsJumpsAndTheCameraFollows()
    {
        // The enemy at x 30 is listed in NearCameraCull; the end of the test checks that its
        // renderers were moved to the NearCamera layer.
        Load(1002);
        var enemy = Person<Enemy>(30);
        var near = new GameObject("near").AddComponent<NearCameraCull>();
        near.list.Add(enemy.gameObject);
        var slow = Trigger<TimeTrigger>(1);
        slow.TimeScale = 0.5f;
        // The run action lists the slow-time trigger among its limit triggers.
        var run = Action(0, Act.Run, slow);
        run.SpeedPer = 2;
        var jump = Action(3, Act.Jump1);
        jump.end = new GameObject("end").transform;
        jump.end.position = new Vector3(6, 0, 0);
        jump.SpeedPer = 2;
        var cam = Trigger<CameraTrigger>(7);
        cam.Z = 2;
        jump.LimitTrigger.Add(cam);
        jump.CurvePosition = new AnimationCurve(new Keyframe(0, 0), new Keyframe(0.5f, 1), new Keyframe(1, 0));
        var role = Begin();
        Tap();
        float camX = Camera.main.transform.position.x;
        Enter(run);
        // SpeedPer 2 is expected to give speed 3. Over 0.5 s that covers 1.5 units, inside the
        // checked 1.4–1.6.
        Assert.Equal(3f, role.speed);
        Engine.Run(0.5f);
        Assert.InRange(role.transform.position.x, 1.4f, 1.6f);
        Assert.True(Camera.main.transform.position.x > camX);
        Enter(slow);
        Assert.Equal(0.5f, Time.timeScale);
        // LaterBackTime is expected to bring Time.timeScale from 0.5 back to 1 within 0.3 s.
        UIAPI.LaterBackTime();
        Engine.Run(0.3f);
        Assert.Equal(1f, Time.timeScale);

        // The role leaves the run trigger before entering the jump, so the jump becomes the
        // current action.
        Exit(run);
        Enter(jump);
        Assert.Same(jump, Role.nowActionTrigger);
        Engine.Run(0.5f);                    // half of the 1 s jump: at the top of the curve
        // The jump lasts 1 s from x 3 to the end at x 6. At 0.5 s the curve peaks at y 1 and x is
        // halfway, 4.5.
        Assert.InRange(role.transform.position.y, 0.9f, 1.01f);
        Assert.InRange(role.transform.position.x, 4.4f, 4.6f);
        // By 1.1 s the jump has finished, the current action is cleared and the animator shows
        // EndJump.
        Engine.Run(0.6f);
        Assert.Null(Role.nowActionTrigger);
        Assert.Equal((int)Act.EndJump, Type(role));
        // The enemy touches the camera trigger first and must not use it up; the role's entry
        // still moves the camera.
        Touch(cam, Body(enemy));
        Enter(cam);
        float camZ = Camera.main.transform.position.z;
        Engine.Run(0.1f);
        // Z = 2 moves the camera at 2 units a second: 0.1 s adds 0.2 to its z.
        Assert.Equal(camZ + 0.2f, Camera.main.transform.position.z, 2);
        Assert.True(ActionTrigger.IsJump(Act.TestAction10));
        Assert.Equal(LayerMask.NameToLayer("NearCamera"), enemy.GetComponentInChildren<SkinnedMeshRenderer>().gameObject.layer);
        Assert.Equal(LayerMask.NameToLayer("NearCamera"), enemy.shootGun.GetComponentInChildren<MeshRenderer>().gameObject.layer);
        Assert.Empty(Engine.Exceptions);
    }

    // Job 6: the magazine from GunTemplate, empty means no shot, triggers refill it, the reload animation drops cartridges.
    [Fact]
    public void MagazineEmptiesAndReloads()
    {
        Load(1002);
        // Gun 1002 gives a 7-round magazine.
        UserData.NowGun.SetValue(1002);      // magazine 7, drops its cartridge
        // An action of type NoChange at x 1 that refills an empty magazine.
        var check = Action(1, Act.NoChange);
        var reload = Action(2, Act.Run);
        reload.IsChangeCartridge = true;
        var role = Begin();
        Tap();
        Assert.Equal(7, Gun.bulletNum);
        // Eight shots against a magazine of 7: the first seven each fire a bullet and the eighth
        // fires nothing.
        for (int i = 0; i < 8; i++)
        {
            role.Shoot();
            Engine.Step();
        }
        Assert.Equal(0, Gun.bulletNum);
        Assert.Equal(7, Bullets().Length);
        Enter(check);                        // empty: refilled (OUT_OF_BULLET)
        Assert.Equal(7, Gun.bulletNum);
        // One shot is fired after the refill and before the reload trigger.
        role.Shoot();
        Exit(check);
        // The reload trigger refills the magazine to 7 and sets the animator's Cartridge trigger.
        Enter(reload);
        Assert.Equal(7, Gun.bulletNum);
        Assert.Contains("Cartridge", role.GetComponent<Animator>().triggers);
        // Calls ChangeCartridgeDiscard by name, as an animation event would; two objects named
        // Cartridge are then expected.
        role.SendMessage("ChangeCartridgeDiscard");
        Engine.Step();
        Assert.Equal(2, Named("Cartridge"));
        Assert.Empty(Engine.Exceptions);
    }

    // Job 7: a ray trigger shows the aim line, a tap shoots a GunTemplate burst of bullets, hands alternate.
    [Fact]
    public void TapShootsBurstsFromAlternateHands()
    {
        Load(1002);
        UserData.NowGun.SetValue(1011);      // 3 bullets a shot
        // A RayTrigger with IsNeedEnd off, listed as a limit trigger of the run action.
        var ray = Trigger<RayTrigger>(1);
        ray.IsNeedEnd = false;
        var run = Action(0, Act.Run, ray);
        var role = Begin();
        var line = Pistol.Inst.GetComponent<LineRenderer>();
        Tap();
        // Before the ray trigger, the first tap starts the run: the aim line stays off and no
        // bullet is fired.
        Assert.False(line.enabled);
        Assert.Empty(Bullets());
        Enter(run);
        Touch(ray, run.GetComponent<Collider>());
        Enter(ray);
        Assert.True(line.enabled);
        Tap();
        // One tap fires a whole burst of eachum bullets; 0.3 s lets the burst finish.
        Engine.Run(0.3f);
        var temp = GunTemplate.Tem(1011);
        Assert.Equal(temp.eachum, Bullets().Length);
        Assert.All(Bullets(), b => Assert.Equal(temp.damage, b.damage));
        Assert.All(Bullets(), b => Assert.False(b.IsEnmey));
        // The first burst comes from the left gun and the next tap switches to the right one.
        Assert.Same(role.leftGun, role.shootGun);
        // A burst of several bullets uses a single round: 3 bullets leave magazine - 1.
        Assert.Equal(temp.magazine - 1, Gun.bulletNum);
        Tap();
        Assert.Same(role.rightGun, role.shootGun);
        Assert.Empty(Engine.Exceptions);
    }

    // Job 8: what a bullet does to what it meets: head shot text and blood, balloon, weight drop, arrow sender, substitute, shell.
    [Fact]
    public void BulletsHitWhatTheyMeet()
    {
        Load(1002);
        // Group 1 holds the enemy that is shot, the one hung from the balloon and the one under
        // the weight; group 2 holds the real enemy behind the substitute.
        var shot = Person<Enemy>(5, 1);
        var hung = Person<Enemy>(6, 1);
        var balloon = new GameObject("balloon", typeof(SphereCollider)).AddComponent<Balloon>();
        balloon.gameObject.layer = LayerMask.NameToLayer("balloon");
        balloon.boom = new GameObject("boom");
        balloon.boom.SetActive(false);
        balloon.enemy = hung;
        var under = Person<Enemy>(7, 1);
        var drop = new GameObject("drop").AddComponent<WeightDrop>();
        // Shooting the rope, on layer weightdropTurnOff, drops the weight onto its List.
        var rope = Child(drop.gameObject, "rope", typeof(BoxCollider));
        rope.layer = LayerMask.NameToLayer("weightdropTurnOff");
        drop.weight = Child(drop.gameObject, "weight").transform;
        drop.weight.position = new Vector3(7, 4, 0);
        drop.end = under.transform;
        drop.List.Add(under);
        var real = Person<Enemy>(8, 2);
        var sub = Person<Substitute>(9, 2);
        sub.enemy = real;
        var sender = new GameObject("sender", typeof(BoxCollider)).AddComponent<ArrowSender>();
        sender.gameObject.layer = LayerMask.NameToLayer("arrowsend");
        sender.ShowTop = true;
        // The arrow starts disabled, so the sender must enable it when a bullet meets the sender.
        sender.Top = Child(sender.gameObject, "arrow", typeof(Rigidbody), typeof(BoxCollider)).AddComponent<Arrow>();
        sender.Top.enabled = false;
        sender.Top.effect = Child(sender.Top.gameObject, "trail");
        sender.topEffect = Child(sender.gameObject, "effect");
        sender.green1 = sender.green2 = Child(sender.gameObject, "green").transform;
        sender.red1 = sender.red2 = Child(sender.gameObject, "red").transform;
        sender.Group = 2;
        var role = Begin();
        Tap();
        Engine.Run(0.5f);                    // turned to run right: the muzzles fire along the run
        role.Shoot();
        Engine.Step();
        var bullet = Bullets()[0];

        // A head hit kills, shows one EnemyHostagText and leaves one blood1 effect.
        Hit(bullet, Body(shot, "Bip001 Head"));
        Assert.True(shot.IsDead);
        Assert.Equal(1, Texts(TextType.EnemyHostagText));
        Assert.Equal(1, Named("blood1"));
        // The balloon blows up and kills the enemy it holds.
        Hit(bullet, balloon.GetComponent<Collider>());
        Assert.True(hung.IsDead);
        Assert.True(balloon.boom.activeSelf);
        Hit(bullet, rope.GetComponent<Collider>());
        Assert.True(under.IsDead);           // counted at once
        Assert.False(under.IsReallyDead);
        // After 0.4 s the weight has landed at the enemy's height and the ragdoll is on.
        Engine.Run(0.4f);
        Assert.True(under.IsReallyDead);     // ragdoll once the weight lands
        Assert.Equal(under.transform.position.y, drop.weight.position.y);

        role.Shoot();                        // group 1 is down: a new bullet for group 2
        Engine.Steps(2);
        // The bullet fired after group 1 falls carries killGroup 2, so it can kill the
        // substitute's enemy.
        var second = Bullets().Single(b => b.killGroup == 2);
        // The sender is put 2 units ahead of the aim, on the bullet's path.
        sender.transform.position = Pistol.Inst.transform.position + new Vector3(2, 0, 0);
        // Hitting the substitute hides it and kills its linked real enemy instead.
        Hit(second, Body(sub));
        Assert.False(sub.gameObject.activeSelf);
        Assert.True(real.IsDead);

        Assert.False(sender.Top.enabled);
        Hit(second, sender.GetComponent<Collider>());   // the sender on the bullet's path sends its arrow
        Assert.False(second.gameObject.activeSelf);
        Engine.Step();
        Assert.True(sender.topEffect.activeSelf);
        // The arrow takes the sender's Group as its kill group.
        Assert.Equal(2, sender.Top.killGroup);
        var ground = new GameObject("ground", typeof(BoxCollider)).GetComponent<Collider>();
        ground.gameObject.layer = LayerMask.NameToLayer("Terrain");
        Hit(sender.Top, ground);             // not yet out of the sender: no hit
        Assert.True(sender.Top.effect.activeSelf);
        // Only after the arrow has left the sender's collider does the terrain hit count: the
        // trail stops, gravity turns on and a second spark appears.
        sender.Top.SendMessage("OnTriggerExit", sender.GetComponent<Collider>());
        Hit(sender.Top, ground);
        Assert.False(sender.Top.effect.activeSelf);
        Assert.True(sender.Top.GetComponent<Rigidbody>().useGravity);
        Assert.Equal(2, Named("spark"));            // the sender's and the arrow's

        // An instantiated shell hitting terrain should start the shell_fall sound.
        Object.Instantiate(ResManager.Inst.shell).SendMessage("OnCollisionEnter", new Collision { collider = ground });
        Assert.Contains(Object.FindObjectsOfType<AudioSource>(), a => a.clip?.name == "shell_fall" && a.isPlaying);
        Assert.Empty(Engine.Exceptions);
    }

    // Job 9: the boss's death saves the level, pays 125 gold, runs BossFeature, then SuccsessPanel; a normal win pays 10 an enemy.
    [Fact]
    public void KillingTheBossWinsTheLevel()
    {
        Load(1005);
        var boss = Person<Enemy>(5);
        boss.IsBoss = true;
        var role = Begin();
        Tap();
        // Damage equal to the level's boss HP kills the boss in one call.
        boss.Hurt(GameManager.levelTemp.bosshp);
        Assert.True(GameManager.Inst.GameOver);
        Assert.Equal(1005, UserData.MaxPassLevel.GetInt());
        Assert.Equal("1/1", UserData.NowLevelNode.GetValue());
        Assert.Equal(1006, UserData.BestLevel.GetInt());
        // The win is saved at once: level 1005 passed, BestLevel 1006 and 125 gold.
        Assert.Equal(125, UserData.Gold.GetInt());
        // The boss death slows time to 0.5; after 2 s SuccsessPanel opens and time is back to 1.
        Assert.Equal(0.5f, Time.timeScale);
        Assert.False(IsOpen(UIPanelType.SuccsessPanel));
        Engine.Run(2f);
        Assert.True(IsOpen(UIPanelType.SuccsessPanel));
        Assert.Equal(1f, Time.timeScale);
        Engine.Run(0.6f);
        Assert.Equal("125", MoneyPanel.instance.ccMoneyText_Text.text);   // the coins counted up to the new gold

        // Level 1002 starting at checkpoint 1 of 2, so Saves[1] is the last checkpoint.
        Load(1002, 1, 2);
        // With the shop object removed, the last checkpoint is expected to open SuccsessPanel, not
        // GunShopPanel as in job 11.
        Object.DestroyImmediate(GameObject.Find("shop"));
        Person<Enemy>(5);
        Person<Enemy>(6);
        Begin();
        Tap();
        Enter(Saves[1]);
        // Two enemies at 10 gold each make 20.
        Assert.Equal(20, UserData.Gold.GetInt());
        Assert.True(IsOpen(UIPanelType.SuccsessPanel));
        Assert.Empty(Engine.Exceptions);
    }

    // Job 10: a lock trigger raises the enemy's gun, a shoot trigger fires it (with its offset) and kills the role: LosePanel.
    [Fact]
    public void EnemyFireKillsTheRole()
    {
        Load(1002);
        var enemy = Person<Enemy>(5);
        // The lock trigger sets the enemy's animator Type to its Shoot7 action.
        enemy.ShootType = new[] { Enemy.EnemyShootAcitonType.Shoot7 };
        var aim = Trigger<EnemyLockTrigger>(1);
        aim.List.Add(enemy);
        var fire = Trigger<EnemyShootTrigger>(2);
        fire.List.Add(enemy);
        // OffY lifts the enemy's shot 0.5 above the muzzle.
        fire.OffY = 0.5f;
        var run = Action(0, Act.Run, aim, fire);
        var role = Begin();
        Tap();
        Enter(run);
        Touch(aim, Body(enemy));
        Touch(fire, Body(enemy));
        Enter(aim);
        Assert.Equal((int)Enemy.EnemyShootAcitonType.Shoot7, Type(enemy));
        // The muzzle is read before firing, so the offset is measured from where the gun was
        // aimed.
        Vector3 muzzle = enemy.shootGun.shoot.position;
        Enter(fire);
        Engine.Step();
        var bullet = Bullets().Single();
        Assert.True(bullet.IsEnmey);
        Assert.Equal(muzzle.y + 0.5f, bullet.transform.position.y, 3);
        Assert.False(role.IsDead);
        // The enemy's bullet reaches the role within 0.4 s and kills it, which fails the level and
        // opens LosePanel.
        Engine.Run(0.4f);
        Assert.True(role.IsDead);
        Assert.True(GameManager.Inst.IsFailed);
        Assert.True(IsOpen(UIPanelType.LosePanel));
        Assert.Empty(Engine.Exceptions);
    }

    // Job 11: checkpoints save the level and the node "N/M" with a SavePointText; the last one pays and opens the gun shop.
    [Fact]
    public void CheckpointsSaveAndTheLastOpensTheShop()
    {
        // Level 1003, starting at checkpoint 1 of 3, with one enemy.
        Load(1003, 1, 3);
        var building = new GameObject("building");
        Child(building, "save_unacttive");
        Child(building, "save_active").SetActive(false);
        Saves[1].saveBuilding = building;
        var enemy = Person<Enemy>(5);
        var role = Begin();
        Tap();
        // An enemy touching the checkpoint first does not trigger it; only the role's entry saves.
        Touch(Saves[1], Body(enemy));
        Enter(Saves[1]);
        Assert.Equal(1003, UserData.MaxPassLevel.GetInt());
        // The node is "SaveID/count": Saves[1] is checkpoint 2 of 3.
        Assert.Equal("2/3", UserData.NowLevelNode.GetValue());
        Assert.Equal(2, GameManager.SaveID);
        Assert.True(building.transform.Find("save_active").gameObject.activeSelf);
        Assert.Equal(1, Texts(TextType.SavePointText));
        // The last checkpoint saves "3/3" and pays 10 gold for the one enemy. It raises BestLevel
        // to 1004 and opens GunShopPanel instead of SuccsessPanel.
        Enter(Saves[2]);
        Assert.Equal("3/3", UserData.NowLevelNode.GetValue());
        Assert.Equal(10, UserData.Gold.GetInt());
        Assert.Equal(1004, UserData.BestLevel.GetInt());
        Assert.False(IsOpen(UIPanelType.SuccsessPanel));
        Assert.True(IsOpen(UIPanelType.GunShopPanel));
        float x = role.transform.position.x;
        Engine.Run(0.5f);
        Assert.Equal(x, role.transform.position.x);   // the role stopped at the shop
        Assert.Empty(Engine.Exceptions);
    }

    // Job 12: the aim ray meeting an enemy (1001) or the weight's rope (1020) opens the tutorial with the game
    // paused; the next tap shoots, resumes, closes it and saves the flag.
    [Theory]
    [InlineData(1001)]
    [InlineData(1020)]
    public void TutorialOpensWhenTheAimMeetsItsTargetAndWaitsForTheTap(int level)
    {
        Load(level);
        // For level 1001 the aim target is an enemy at x 2.5; for level 1020 it is a rope at the
        // same x, on the weightdropTurnOff layer.
        if (level == 1001) Person<Enemy>(2.5f);
        else
        {
            var rope = new GameObject("rope", typeof(BoxCollider)) { layer = LayerMask.NameToLayer("weightdropTurnOff") };
            rope.transform.position = new Vector3(2.5f, 0, 0);
            Child(rope, "baokai");
        }
        var ray = Trigger<RayTrigger>(1);
        ray.IsNeedEnd = false;
        var run = Action(0, Act.Run, ray);
        var role = Begin();
        Tap();
        Enter(run);
        Enter(ray);
        Engine.Run(0.5f);                    // the role turns to run right, its aim along the run
        Assert.True(IsOpen(UIPanelType.NewHelpPanel));
        // The tutorial pauses the game with Time.timeScale 0.
        Assert.Equal(0f, Time.timeScale);
        var help = (NewHelpPanel)SingletonTemplate<UIManager>.Instance.GetUIPanel(UIPanelType.NewHelpPanel);
        // The weight image is shown only for the weight tutorial of level 1020.
        Assert.Equal(level == 1020, help.ccWeightBgImage.activeSelf);
        // The tap that closes the tutorial resumes time, saves that level's tutorial flag as 1 and
        // fires one burst, leaving magazine - 1.
        Tap();
        Assert.Equal(1f, Time.timeScale);
        Assert.False(IsOpen(UIPanelType.NewHelpPanel));
        Assert.Equal(1, (level == 1001 ? UserData.NewHelp1 : UserData.NewHelp20).GetInt());
        Assert.Equal(GunTemplate.Tem(1001).magazine - 1, Gun.bulletNum);
        Assert.Empty(Engine.Exceptions);
    }
}

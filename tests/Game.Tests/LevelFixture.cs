// Builds a small level in code, as a scene holds it: the UI root that Root looks up by name, then the
// blank placeholders GameManager.Start needs (GameManager, a main camera with CameraEffect, the
// SaveTriggers, "shop") and people laid out like the role prefab. Tests deliver trigger, collision
// and animation events with SendMessage, as the engine would.
using System;
using System.Linq;
using UnityEngine;

static class LevelFixture
{
    public static SaveTrigger[] Saves;

    /// <summary>Level <paramref name="level"/> at checkpoint <paramref name="saveId"/>, as GameScene
    /// loads it; <paramref name="saves"/> checkpoints 10 apart on x. Nothing has started yet: add the
    /// level's objects, then call Begin.</summary>
    public static void Load(int level, int saveId = 1, int saves = 2)
    {
        Engine.Reset();
        PlayerPrefs.DeleteAll();
        Boot.ResetGame();
        Role.nowActionTrigger = null;
        RayTrigger.killEnemy = 0;
        EnemyShootTrigger.NowOff = Vector3.zero;
        GameManager.IsEdit = false;
        GameManager.LevelId = level;
        GameManager.levelTemp = LevelTemplate.Tem(level);
        GameManager.SaveID = saveId;
        Boot.BuildRoot();
        Saves = Boot.BuildLevelPlaceholders(saves);
    }

    /// <summary>Runs the first frames: Root and the level start, the role is spawned and starts.</summary>
    public static Role Begin()
    {
        Engine.Steps(3);
        Role.Inst.GetComponent<CharacterController>().isGrounded = true;
        return Role.Inst;
    }

    /// <summary>Taps once to start the run.</summary>
    public static void Tap()
    {
        Engine.Tap();
        Engine.Step();
    }

    /// <summary>A person laid out like the role prefab: Animator, Bip001 with the ragdoll's spine and
    /// head (layer body), the skin mesh, the hand point.</summary>
    public static T Person<T>(float x, int group = 1) where T : People
    {
        var go = new GameObject(typeof(T).Name, typeof(Animator));
        go.transform.position = new Vector3(x, 0, 0);
        var bip = Child(go, "Bip001");
        var spine = Child(Child(bip, "Bip001 Pelvis"), "Bip001 Spine", typeof(Rigidbody), typeof(CapsuleCollider));
        var head = Child(spine, "Bip001 Head", typeof(Rigidbody), typeof(SphereCollider));
        spine.layer = head.layer = LayerMask.NameToLayer("body");
        Child(go, "Mesh", typeof(SkinnedMeshRenderer));
        var p = go.AddComponent<T>();
        p.Bip001 = bip;
        p.rightPoint = Child(go, "rightPoint").transform;
        p.Group = group;
        return p;
    }

    /// <summary>A trigger the role may enter (listed by the ActionTrigger that leads to it).</summary>
    public static T Trigger<T>(float x) where T : TriggerBase
    {
        var t = new GameObject(typeof(T).Name, typeof(BoxCollider)).AddComponent<T>();
        t.transform.position = new Vector3(x, 0, 0);
        return t;
    }

    /// <summary>The role enters (and stays in) the trigger, as the physics engine reports it.</summary>
    public static void Enter(Component trigger) =>
        trigger.SendMessage("OnTriggerStay", Role.Inst.GetComponent<CharacterController>());

    /// <summary>Something other than the role touches the trigger first.</summary>
    public static void Touch(Component trigger, Collider other) => trigger.SendMessage("OnTriggerStay", other);

    /// <summary>A bullet's trigger touches the collider.</summary>
    public static void Hit(Bullet bullet, Collider other) => bullet.SendMessage("OnTriggerEnter", other);

    public static Collider Body(People p, string bone = "Bip001 Spine") =>
        p.GetRigidbody(bone).GetComponent<Collider>();

    public static Bullet[] Bullets() => UnityEngine.Object.FindObjectsOfType<Bullet>().Where(b => !(b is Arrow)).ToArray();

    public static bool IsOpen(UIPanelType type)
    {
        var panel = SingletonTemplate<UIManager>.Instance.GetUIPanel(type);
        return panel != null && panel.gameObject.activeInHierarchy;
    }

    public static GameObject Child(GameObject parent, string name, params Type[] types)
    {
        var go = new GameObject(name, types);
        go.transform.SetParent(parent.transform, false);
        return go;
    }
}

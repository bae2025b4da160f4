/*
 * Holds effect prefab references in one instance that outlives scene loads. The first read of Inst
 * without a registered instance creates one from the Entities/ResManager prefab.
 */
using UnityEngine;

public class ResManager : MonoBehaviour
{
    private static ResManager _Inst;
    public static ResManager Inst
    {
        get
        {
            if (_Inst != null)
            {
                return _Inst;
            }

            // For an active prefab, Instantiate runs Awake before returning, which already sets
            // _Inst. The assignment below stores the same component.
            GameObject obj = Instantiate<GameObject>(Resources.Load<GameObject>("Entities/ResManager"));
            _Inst = obj.GetComponent<ResManager>();
            return _Inst;
        }
    }

    [EnumAttirbute("冲锋枪开枪特效")]
    public GameObject fire;
    [EnumAttirbute("手枪或左轮枪开枪特效")]
    public GameObject fire2;
    [EnumAttirbute("弹壳")]
    public GameObject shell;
    [EnumAttirbute("弹夹")]
    public GameObject cartridge;
    [EnumAttirbute("子弹")]
    public GameObject bullet;
    [EnumAttirbute("射线")]
    public GameObject ray;
    [EnumAttirbute("有方向血")]
    public GameObject blood1;
    [EnumAttirbute("无方向血")]
    public GameObject blood2;
    [EnumAttirbute("跑步烟普通场景")]
    public GameObject runfume;
    [EnumAttirbute("起跳烟普通场景")]
    public GameObject jumpFume;
    [EnumAttirbute("跑步烟沙漠场景")]
    public GameObject runfume2;
    [EnumAttirbute("起跳烟沙漠场景")]
    public GameObject jumpFume2;
    [EnumAttirbute("击中墙壁火花")]
    public GameObject spark;
    void Awake()
    {
        // Any instance placed in a scene also registers itself here and replaces the earlier one.
        _Inst = this;
        DontDestroyOnLoad(gameObject);
    }
}

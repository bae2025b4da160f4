/*
 * Draws the aim line for the player's pistol through a single registered instance. One Show
 * overload makes the line follow the left gun's muzzle every Update. The other tweens the angle
 * from start to end and then hides the line. Each segment is raycast and bounces off steel plates,
 * and every segment is split into 20 interpolated points. The same raycasts open the first-time
 * help panels, and the click that shoots closes them again.
 */
using UnityEngine;
using DG.Tweening;

public class Pistol : MonoBehaviour
{
    public static Pistol Inst = null;

    private Vector3 secondPoint = new Vector3();
    public Vector3 destination = new Vector3();
    private bool NeedEndPos = true;
    private LineRenderer line;

    [HideInInspector]
    public float nowAngle;
    private Vector3 pos;

    [HideInInspector]
    public bool IsModelShow = false;

    /// <summary>
    /// Hits are looked for only within 3 units; a segment that hits nothing is drawn at its full
    /// direction length, 10 units.
    /// </summary>
    float rayLen = 3f;

    private int CanRay;
    private int EenemyRay;
    private int WeightdropRay;

    [HideInInspector]
    public int steelPlate;

    private bool IsShowNewHelp;

    [HideInInspector]
    public bool IsFollowGun;

    Tweener tween;

    private int index;
    // Reflections stop here: plates facing each other would bounce the aim line forever.
    private const int MaxLinePoints = 200;

    /// <summary>
    /// Instances marked IsModelShow compute the masks but never take the LineRenderer or register
    /// as Inst.
    /// </summary>
    void Start()
    {
        CanRay = LayerMask.GetMask("balloon") |
            LayerMask.GetMask("steelPlate") |
            LayerMask.GetMask("weightdrop") |
            LayerMask.GetMask("weightdropTurnOff") |
            LayerMask.GetMask("GasTank") |
            LayerMask.GetMask("arrowsend");

        EenemyRay = LayerMask.GetMask("body");
        WeightdropRay = LayerMask.GetMask("weightdropTurnOff");

        steelPlate = LayerMask.NameToLayer("steelPlate");
        if (IsModelShow)
        {
            return;
        }
        line = GetComponent<LineRenderer>();
        Inst = this;
    }

    void Update()
    {
        if (IsModelShow)
        {
            return;
        }
        if (!line.enabled)
        {
            return;
        }
        // A click over UI is ignored. Otherwise the role shoots, and if a help panel is open the
        // game resumes and the shown help is stored as seen.
        if (Input.GetMouseButtonDown(0))
        {
            if (ClickIsOverUI.IsPointerOverUIObject())
            {
                return;
            }
            Role.Inst.Shoot();
            if (IsShowNewHelp)
            {
                UIAPI.StopGame(false);
                UIAPI.CloseNewHelpPanel();
                if (GameManager.Inst.IsShowNewHelp1)
                {
                    GameManager.Inst.IsShowNewHelp1 = false;
                    UserData.NewHelp1.SetValue(1, true);
                }
                if (GameManager.Inst.IsShowNewHelp20)
                {
                    GameManager.Inst.IsShowNewHelp20 = false;
                    UserData.NewHelp20.SetValue(1, true);
                }
            }
        }
        // In sweep mode the tween redraws through RenderLine, so Update stops here.
        if (NeedEndPos)
        {
            return;
        }
        SetPosition(0, this.transform.position);
        index = 1;
        SetLinePoint(this.transform.position, Role.Inst.leftGun.shoot.transform.right.normalized * 10);
    }

    public static void SetVisible(bool able)
    {
        if (Inst == null)
        {
            return;
        }
        Inst.line.enabled = able;
    }

    public static void Show(float start)
    {
        if (Inst == null)
        {
            return;
        }
        // The running tween is killed without completing, so its onComplete does not hide the line
        // being shown now.
        if (Inst.tween != null)
        {
            Inst.tween.Kill(false);
        }
        Inst.line.enabled = true;
        Inst.nowAngle = start;
        Inst.NeedEndPos = false;
        Inst.IsFollowGun = true;
    }

    public static void Show(float start, float end, float time)
    {
        if (Inst == null)
        {
            return;
        }
        Inst.IsFollowGun = false;
        Inst.line.enabled = true;
        Inst.nowAngle = start;
        Inst.NeedEndPos = true;
        if (Inst.tween != null)
        {
            Inst.tween.Kill(false);
        }
        // The angle moves linearly: from 0 to 90 over 2 seconds, it is 45 degrees after 1 second.
        Inst.tween = DOTween.To(() => Inst.nowAngle, x => Inst.nowAngle = x, end, time).SetEase(Ease.Linear);
        Inst.tween.onUpdate += delegate()
        {
            Inst.RenderLine();
        };
        Inst.tween.onComplete += delegate()
        {
            Inst.tween = null;
            SetVisible(false);
        };
    }

    /// <summary>
    /// Rotates a point 10 units along +x around the pistol by nowAngle in the XY plane. At 90
    /// degrees the cosine is 0 and the sine is 1, so the destination is 10 units straight up.
    /// </summary>
    void RenderLine()
    {
        SetPosition(0, this.transform.position);
        index = 1;
        pos = this.transform.position;
        secondPoint.x = this.transform.position.x + 10;
        secondPoint.y = this.transform.position.y;
        secondPoint.z = this.transform.position.z;

        float rad = nowAngle * Mathf.Deg2Rad;
        destination.x = (secondPoint.x - pos.x) * Mathf.Cos(rad) - (secondPoint.y - pos.y) * Mathf.Sin(rad) + pos.x;
        destination.y = (secondPoint.x - pos.x) * Mathf.Sin(rad) + (secondPoint.y - pos.y) * Mathf.Cos(rad) + pos.y;
        SetLinePoint(this.transform.position, destination - this.transform.position);
    }

    /// <summary>
    /// Draws one segment from index onward and recurses for each steel-plate bounce. Each segment
    /// adds 20 points, so bounces happen while index is 1, 21, and so on up to 181, which allows at
    /// most 10. The segment starting at 201 is the last.
    /// </summary>
    void SetLinePoint(Vector3 start, Vector3 direction)
    {
        // The line lives in the z = 0 plane, so the ray and its reflection stay flat.
        start.z = 0;
        direction.z = 0;
        RaycastHit hit;
        Ray ray = new Ray(start, direction);
        Debug.DrawRay(start, direction, Color.blue);
        if (Physics.Raycast(ray, out hit, rayLen, CanRay))
        {
            if (hit.collider.gameObject.layer == steelPlate && index < MaxLinePoints)
            {
                SetPosition(index, hit.point);
                index++;
                SetLinePoint(hit.point, Vector3.Reflect(ray.direction, hit.normal) * 10);
            }
            else
            {
                SetPosition(index, hit.point);
            }
        }
        else
        {
            SetPosition(index, direction + start);
        }

        // Each segment, bounced ones included, checks the help targets along its own ray. The
        // first hit pauses the game and opens the panel.
        if (GameManager.Inst.IsShowNewHelp1 && (!IsShowNewHelp))
        {
            if (Physics.Raycast(ray, out hit, rayLen, EenemyRay))
            {
                IsShowNewHelp = true;
                UIAPI.StopGame(true);
                UIAPI.OpenNewHelpPanel(NewHelpType.Nomal);
            }
        }
        else if (GameManager.Inst.IsShowNewHelp20 && (!IsShowNewHelp))
        {
            if (Physics.Raycast(ray, out hit, rayLen, WeightdropRay))
            {
                IsShowNewHelp = true;
                UIAPI.StopGame(true);
                UIAPI.OpenNewHelpPanel(NewHelpType.Weight, hit.collider.transform.Find("baokai").position);
            }
        }
    }

    /// <summary>
    /// Index 0 is set directly. For any later index, 20 points are interpolated from the previous
    /// point in steps of 0.05: a jump from x 0 to x 1 gives 0.05, 0.10 and so on up to 1.0. The
    /// field index ends on the last point written, so the caller's index++ points at the next free
    /// slot.
    /// </summary>
    void SetPosition(int _index, Vector3 pos)
    {
        line.positionCount = _index + 1;
        pos.z = 0;
        if (_index == 0)
        {
            line.SetPosition(_index, pos);
        }
        else
        {
            Vector3 fromPos = line.GetPosition(_index - 1);
            for (int step = 1; step <= 20; step++)
            {
                // Resetting the count each step drops any points left from a longer earlier frame.
                line.positionCount = _index + 1;
                line.SetPosition(_index, Vector3.Lerp(fromPos, pos, step * 0.05f));
                _index++;
                index++;
            }
            index--;
        }
    }

    void OnDestroy()
    {
        // ReferenceEquals skips Unity's overloaded null check. Killing the tween stops its
        // callbacks from drawing after destruction.
        if (!ReferenceEquals(Inst, null) && Inst.tween != null)
        {
            Inst.tween.Kill(false);
        }
    }
}

/*
 * A switch that, when shot, fires the arrows chosen by its direction flags once and turns its
 * light from red to green. Bullet calls Send with the shooter's killGroup, which each fired arrow
 * adopts for its own group checks.
 */
using DG.Tweening;
using UnityEngine;

public class ArrowSender : MonoBehaviour
{
    private const float lightChangeTime = 0.2f;
    /// <summary>
    /// Makes Send one-shot; later hits do nothing.
    /// </summary>
    private bool IsSend;

    [EnumAttirbute("向上发射")] public bool ShowTop;
    [EnumAttirbute("向下发射")] public bool ShowBottom;
    [EnumAttirbute("向左发射")] public bool ShowLeft;
    [EnumAttirbute("向右发射")] public bool ShowRight;
    /// <summary>
    /// Compared with the shooting bullet's killGroup when GameManager.Inst.cankillEnemyGroup is
    /// nonzero.
    /// </summary>
    [EnumAttirbute("分组")] public int Group = 1;

    public Arrow Top;
    public Arrow bottom;
    public Arrow left;
    public Arrow right;

    public Transform green1;
    public Transform green2;
    public Transform red1;
    public Transform red2;

    public GameObject topEffect;
    public GameObject bottomEffect;
    public GameObject leftEffect;
    public GameObject rightEffect;

    /// <summary>
    /// Only shows the selected arrows; Send is what enables their components.
    /// </summary>
    private void Start()
    {
        if (ShowTop)
        {
            Top.gameObject.SetActive(true);
        }

        if (ShowBottom)
        {
            bottom.gameObject.SetActive(true);
        }

        if (ShowLeft)
        {
            left.gameObject.SetActive(true);
        }

        if (ShowRight)
        {
            right.gameObject.SetActive(true);
        }
    }

    public void Send(int group)
    {
        if (IsSend)
        {
            return;
        }

        IsSend = true;
        if (ShowTop)
        {
            // Each shown arrow is enabled and takes the shooter's group.
            Top.enabled = true;
            Top.killGroup = group;
            topEffect.SetActive(true);
        }

        if (ShowBottom)
        {
            bottom.enabled = true;
            bottom.killGroup = group;
            bottomEffect.SetActive(true);
        }

        if (ShowLeft)
        {
            left.enabled = true;
            left.killGroup = group;
            leftEffect.SetActive(true);
        }

        if (ShowRight)
        {
            right.enabled = true;
            right.killGroup = group;
            rightEffect.SetActive(true);
        }

        green1.gameObject.SetActive(true);
        green2.gameObject.SetActive(true);

        // Over 0.2 s the red lights shrink to nothing while sliding to the green lights' height.
        red1.DOScale(Vector3.zero, lightChangeTime);
        red2.DOScale(Vector3.zero, lightChangeTime);

        red1.DOMoveY(green1.transform.position.y, lightChangeTime);
        red2.DOMoveY(green2.transform.position.y, lightChangeTime);
    }
}

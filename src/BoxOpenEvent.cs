/*
 * Handles the box-opening animation's events. ShowPrize runs the callback stored in act once, and
 * CloseBox moves the box onto the PrizeItem's box image, plays its particles, shrinks it to zero
 * in 0.5 seconds and then hides it. The PrizeItem is found on the grandparent in Start.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
/// <summary>
/// 开箱界面动画添加
/// </summary>
public class BoxOpenEvent : MonoBehaviour
{
    public Action act;
    private PrizeItem prizeItem;
    private void Start()
    {
        prizeItem = transform.parent.parent.GetComponent<PrizeItem>();
    }
    /// <summary>
    /// 宝箱动画结束调用 展示奖品UI
    /// </summary>
    public void ShowPrize()
    {
        Invoke();
    }
    /// <summary>
    /// 宝箱动画结束调用 关闭宝箱
    /// </summary>
    public void CloseBox()
    {
        transform.position = prizeItem.ccBoxImageTransform.position;
        prizeItem.ccbaoxiang_ParticleSystem.Play();
        MyDotween.Scale(transform, 0, 0.5f, () =>
        {
            gameObject.SetActive(false);
        });
    }

    /// <summary>
    /// Clearing act after the call makes repeat ShowPrize events do nothing until a new callback is
    /// assigned.
    /// </summary>
    private void Invoke()
    {
        if (act != null)
        {
            act?.Invoke();
            act = null;
        }
    }

}

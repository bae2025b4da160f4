/*
 * Handles the same box animation events for a DoublePrizeItem found on the grandparent in Start.
 * ShowPrize fires the stored act once, and CloseBox snaps the box to that item's box image, plays
 * its particles and scales the box to zero over 0.5 seconds before deactivating it.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class DoubleBoxOpenEvent : MonoBehaviour
{
    public Action act;
    private DoublePrizeItem doublePrizeItem;
    private void Start()
    {
        doublePrizeItem = transform.parent.parent.GetComponent<DoublePrizeItem>();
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
        transform.position = doublePrizeItem.ccBoxImageTransform.position;
        doublePrizeItem.ccbaoxiang_ParticleSystem.Play();
        MyDotween.Scale(transform, 0, 0.5f, () =>
        {
            gameObject.SetActive(false);
        });
    }

    /// <summary>
    /// act is set to null after running, so it fires at most once per assignment.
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

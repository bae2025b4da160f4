/*
 * Weight that Break drops once: each listed enemy gets AdvanceDead at once, the weight moves
 * linearly down to end's height over 0.3 s, and only when it lands does each enemy get ReallyDead.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

//重物掉落
public class WeightDrop : MonoBehaviour
{
    private const float dropTime = 0.3f;
    private bool IsBreak;

    [EnumAttirbute("重物")] public Transform weight;
    [EnumAttirbute("落点")] public Transform end;
    [EnumAttirbute("影响的单位")] public List<Enemy> List = new List<Enemy>();

    public int GetGroup()
    {
        // Group of the first listed enemy, or 0 when none are listed.
        return List.Count > 0 ? List[0].Group : 0;
    }

    //打断绳子,重物砸下
    public void Break()
    {
        if (IsBreak) return;
        IsBreak = true;
        foreach (var item in List)
        {
            item.AdvanceDead();
        }
        weight.DOMoveY(end.position.y, dropTime).SetEase(Ease.Linear).onComplete = () =>
        {
            foreach (var item in List)
            {
                item.ReallyDead();
            }
        };
    }
}

/*
 * A floating balloon that carries a bound enemy. It bobs up and down by tweens, dragging the enemy
 * along below it, and when shot it pops and kills the enemy. If the enemy dies first, EnemyDead
 * sends the balloon drifting upward on its own.
 */
using UnityEngine;
using DG.Tweening;

public class Balloon : MonoBehaviour
{
    public GameObject boom;
    private bool IsDead;
    [EnumAttirbute("绑定敌人")] public Enemy enemy;

    private void Start()
    {
        // Without an enemy the balloon neither links nor bobs, though Dead still pops it.
        if (enemy == null)
        {
            return;
        }

        enemy.balloon = this;
        TakeEnemy();
        top = transform.position.y;
        bottom = top;
        top += OffY;
        bottom -= OffY;
        // The first rise takes 1 s; MoveFinish then alternates 2 s legs between the two ends, 0.2
        // units apart.
        DoMove(top, 1);
    }

    private float top;
    private float bottom;

    private Vector3 pos;
    private const float enemyOffY = -0.85f;
    private const float OffY = 0.1f;
    private const float moveTime = 2f;
    private DG.Tweening.Tweener tweener;
    private bool GoTop = true;

    private void TakeEnemy()
    {
        if (enemy == null)
        {
            return;
        }

        pos = transform.position;
        pos.y += enemyOffY;
        enemy.transform.position = pos;
    }

    private void DoMove(float end, float time)
    {
        tweener = transform.DOMoveY(end, time).SetEase(Ease.Linear);
        tweener.onComplete += MoveFinish;
        tweener.onUpdate += MoveUpdate;
    }

    private void MoveFinish()
    {
        // GoTop still true means the balloon has just reached top, so the next leg goes down.
        if (GoTop)
        {
            DoMove(bottom, moveTime);
        }
        else
        {
            DoMove(top, moveTime);
        }

        GoTop = !GoTop;
    }

    private void MoveUpdate()
    {
        TakeEnemy();
    }

    public void Dead()
    {
        if (IsDead)
        {
            return;
        }

        if (tweener != null)
        {
            tweener.Kill();
        }

        IsDead = true;
        if (enemy)
        {
            enemy.Dead();
        }

        Common.PlaySoundEffect("Game:shoot_balloon");
        // Detached first so the burst stays visible after the balloon is hidden.
        boom.transform.SetParent(null, true);
        boom.SetActive(true);

        gameObject.SetActive(false);
    }

    public void EnemyDead()
    {
        if (IsDead)
        {
            return;
        }

        if (tweener != null)
        {
            tweener.Kill();
        }

        // No update hook is attached, so the enemy is no longer carried; IsDead stays false, so
        // Dead can still run afterwards.
        tweener = transform.DOMoveY(10, 5).SetEase(Ease.Linear);
    }
}

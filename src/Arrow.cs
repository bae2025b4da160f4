/*
 * An arrow bullet that stays harmless until it has passed out of its sender's collider. After that
 * it hits like a player bullet that can also kill the role, and on terrain it drops under gravity
 * instead of vanishing.
 */
using DG.Tweening;
using UnityEngine;

public class Arrow : Bullet
{
    public GameObject effect;
    private Collider meshCollider;
    private bool IsSend;

    protected override void Start()
    {
        AllKill = true;
        meshCollider = GetComponent<Collider>();
        base.Start();
        // Overrides the pistol position set in base.Start, so steel-plate reflection rays start
        // from the arrow itself.
        StartPos = transform.position;
    }

    protected override void OnTriggerEnter(Collider other)
    {
        if (IsSend)
        {
            base.OnTriggerEnter(other);
        }
    }

    private void OnTriggerExit(Collider other)
    {
        if (IsSend)
        {
            return;
        }

        if (other.gameObject.layer == LayerMask.NameToLayer("arrowsend"))
        {
            IsSend = true;
        }
    }

    protected override void HitNoPenetrate()
    {
        rigi.useGravity = true;
        rigi.velocity = Vector3.zero;
        meshCollider.isTrigger = false;
        effect.SetActive(false);
    }
}

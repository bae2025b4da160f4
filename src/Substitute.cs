using UnityEngine;

public class Substitute : People
{
    [EnumAttirbute("真身")]
    public Enemy enemy;

    /// <summary>
    /// −1 matches no action, so the first ChangeAction call always reaches the animator.
    /// </summary>
    private int actionType = -1;

    protected override void SuperStart()
    {
        if (enemy == null) return;
        enemy.substitute = this;
        ChangeAction((int)enemy.IdleType);
        Group = enemy.Group;
        Material[] materials = new Material[1];
        materials[0] = Resources.Load<Material>("Entities/Role/substitute");
        GetComponentInChildren<SkinnedMeshRenderer>().materials = materials;
    }

    public void ChangeAction(int type)
    {
        if (actionType == type) return;
        actionType = type;
        if (anim != null)
            anim.SetInteger("Type", type);
    }

    public override bool IsSubstitute()
    {
        return true;
    }

    public override Substitute GetSubstitute()
    {
        return this;
    }


    public override bool Hurt(int damage)
    {
        bool isdead = false;
        // Without an enemy, any hit kills the substitute.
        if (enemy == null)
            isdead = true;
        else
            isdead = enemy.Hurt(damage);
        if (isdead)
            Dead();
        return isdead;
    }

    public override void HeadHurt(Transform tran)
    {
        UIAPI.ShowSceneText(TextType.EnemyHostagText,GetRigidbody("Bip001 Head").transform.position);
    }

    public override bool IsBossUnit()
    {
        return enemy != null && enemy.IsBoss;
    }


    public override void Bleed(GameObject other, GameObject bullet, float offZ = 0)
    {
        if (enemy == null) return;
        // The incoming offZ is replaced by the bullet's z plus the enemy's z, and the hit bone is
        // looked up on the enemy by the collider's name.
        offZ = bullet.transform.position.z;
        offZ += enemy.transform.position.z;
        enemy.Bleed(enemy.GetRigidbody(other.name).gameObject, bullet, offZ);
    }

    public override void Dead()
    {
        if (IsDead) return;
        // IsDead is set before enemy.Dead is called, so any call that comes back here returns
        // early.
        IsDead = true;
        gameObject.SetActive(false);
        //替代体死亡时，真身一起死亡
        if (enemy != null)
        {
            enemy.Dead();
        }
    }

    public override void Explode(Vector3 point)
    {
        if (enemy != null)
        {
            enemy.Explode(point);
        }
    }
}

/*
 * A projectile that flies straight along its right axis and resolves each trigger it enters by the
 * other collider's layer. Body hits wound enemies or kill others, subject to side and group
 * filters, and player bullets also break, bounce off or stop on level props. When
 * GameManager.Inst.cankillEnemyGroup is nonzero, a player bullet affects only things whose group
 * equals its killGroup. Subclasses change what a stopping hit does through HitNoPenetrate.
 */
using UnityEngine;

public class Bullet : MonoBehaviour
{
    /// <summary>
    /// Group the shooter may affect; also handed to arrows by ArrowSender.Send.
    /// </summary>
    [HideInInspector] public int killGroup;
    [HideInInspector] public int damage;
    /// <summary>
    /// Origin of the rays that locate exact hit points on plates and switches; reset after each
    /// bounce.
    /// </summary>
    protected Vector3 StartPos;
    private const float Speed = 30;

    protected bool AllKill;

    protected Rigidbody rigi;
    public bool IsEnmey;
    [HideInInspector] public int sparkeffctID;
    public bool CanKill = true;
    /// <summary>
    /// Cleared after hitting a boss unit so the bullet deals no further body damage.
    /// </summary>
    private bool IsActive = true;

    protected virtual void Start()
    {
        // Bullets start at the pistol; subclasses may overwrite this after calling base.Start.
        StartPos = Pistol.Inst.transform.position;
        rigi = GetComponent<Rigidbody>();
        rigi.velocity = transform.right.normalized * Speed;
    }

    protected virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.layer == LayerMask.NameToLayer("body"))
        {
            if (!CanKill)
            {
                return;
            }

            if (!IsActive)
            {
                return;
            }

            // Looks up People on the root object, since the collider hit may belong to a bone.
            var people = People.GetRootObject(other.transform).GetComponent<People>();
            if (!people) return;

            if (people.IsDead) return;
            // Enemy bullets pass through hostages, enemies and substitutes.
            if (IsEnmey)
            {
                if (people.IsHostage() || people.IsEnemy() || people.IsSubstitute())
                    return;
            }

            if (!IsEnmey)
            {
                if (!AllKill && people.IsRole())
                {
                    return;
                }

                // With cankillEnemyGroup nonzero, a bullet of killGroup 1 ignores a group-2
                // target; with it at 0, any group is hit.
                if (GameManager.Inst.cankillEnemyGroup != 0 && killGroup != people.Group)
                    return;
            }

            // Enemies and substitutes take damage, with a head reaction when Hurt returns true on
            // the head bone; anyone else dies outright.
            if (people.IsEnemy() || people.IsSubstitute())
            {
                if (people.Hurt(damage))
                {
                    if (other.name == "Bip001 Head")
                    {
                        people.HeadHurt(other.transform);
                    }
                }

                if (people.IsBossUnit())
                {
                    IsActive = false;
                }

                Common.PlaySoundEffect("Game:player_shoot_hit");
            }
            else
            {
                people.Dead();
            }

            // The bullet is not deactivated after a body hit, so it can go on to hit further
            // bodies.
            people.Bleed(other.gameObject, gameObject, 0);
        }
        else if (!IsEnmey && other.gameObject.layer == LayerMask.NameToLayer("Terrain"))
        {
            // The spark is placed 0.1 units back along the flight direction.
            PlaySparkEffct(transform.position - transform.right * 0.1f, sparkeffctID);
            HitNoPenetrate();
        }
        else if (!IsEnmey && other.gameObject.layer == LayerMask.NameToLayer("balloon"))
        {
            var balloon = other.GetComponent<Balloon>();
            if (balloon == null || balloon.enemy == null)
            {
                return;
            }

            if (GameManager.Inst.cankillEnemyGroup != 0 && killGroup != balloon.enemy.Group)
                return;
            balloon.Dead();
        }
        else if (!IsEnmey && other.gameObject.layer == LayerMask.NameToLayer("steelPlate"))
        {
            RaycastHit hit;
            // Trigger contact gives no normal, so a ray from StartPos along the velocity finds the
            // hit point and surface normal; if it misses, the bullet flies on unchanged.
            var ray = new Ray(StartPos, rigi.velocity);
            if (Physics.Raycast(ray, out hit, 100, LayerMask.GetMask("steelPlate")))
            {
                Common.PlaySoundEffect("Game:shoot_metal");
                PlaySparkEffct(hit.point, sparkeffctID);

                // Mirror bounce: moving along (1,-1,0) onto a floor with normal (0,1,0) leaves
                // along (1,1,0), again at speed 30.
                transform.right = Vector3.Reflect(ray.direction, hit.normal);
                transform.position = hit.point;
                StartPos = transform.position;
                rigi.velocity = transform.right.normalized * Speed;
            }
        }
        else if (!IsEnmey && other.gameObject.layer == LayerMask.NameToLayer("weightdrop"))
        {
            RaycastHit hit;
            var ray = new Ray(StartPos, rigi.velocity);
            if (Physics.Raycast(ray, out hit, 100, LayerMask.GetMask("weightdrop")))
            {
                Common.PlaySoundEffect("Game:shoot_metal");
                PlaySparkEffct(hit.point, sparkeffctID);
                HitNoPenetrate();
            }
        }
        else if (!IsEnmey && other.gameObject.layer == LayerMask.NameToLayer("weightdropTurnOff"))
        {
            // The metal sound plays even when the group filter then ignores the hit.
            Common.PlaySoundEffect("Game:shoot_metal");
            // The WeightDrop component sits on the collider's parent.
            var drop = other.transform.parent.GetComponent<WeightDrop>();
            if (!drop)
            {
                return;
            }

            if (GameManager.Inst.cankillEnemyGroup != 0 && killGroup != drop.GetGroup())
                return;
            drop.Break();
        }
        else if (!IsEnmey && other.gameObject.layer == LayerMask.NameToLayer("GasTank"))
        {
            var tank = other.gameObject.GetComponent<GasTank>();
            if (tank == null)
            {
                return;
            }

            if (GameManager.Inst.cankillEnemyGroup != 0 && killGroup != tank.Group)
                return;
            tank.Dead();
            // Gas tanks stop the bullet by deactivating it directly rather than through
            // HitNoPenetrate.
            gameObject.SetActive(false);
        }
        else if (!IsEnmey && other.gameObject.layer == LayerMask.NameToLayer("arrowsend"))
        {
            var arrorwSend = other.gameObject.GetComponent<ArrowSender>();
            if (arrorwSend == null)
            {
                return;
            }

            if (GameManager.Inst.cankillEnemyGroup != 0 && killGroup != arrorwSend.Group)
                return;
            RaycastHit hit;
            var ray = new Ray(StartPos, rigi.velocity);
            if (Physics.Raycast(ray, out hit, 100, LayerMask.GetMask("arrowsend")))
            {
                Common.PlaySoundEffect("Game:shoot_metal");
                PlaySparkEffct(hit.point, sparkeffctID);
                // Arrows fired by the switch inherit this bullet's group.
                arrorwSend.Send(killGroup);
                HitNoPenetrate();
            }
        }
    }

    protected virtual void HitNoPenetrate()
    {
        gameObject.SetActive(false);
    }

    private static void PlaySparkEffct(Vector3 pos, int effectID)
    {
        // ID 0 uses the shared spark prefab; any other ID loads its own prefab by path, so 3 loads
        // "Particles/alltrail/ao1/S_3".
        var effect = Instantiate(
            effectID == 0 ? ResManager.Inst.spark : Resources.Load<GameObject>("Particles/alltrail/ao1/S_" + effectID)
            , null);
        effect.transform.position = pos;
        effect.GetComponent<ParticleSystem>().Play();
        effect.transform.localScale = new Vector3(0.4f, 0.4f, 0.4f);
    }
}

/*
 * Explosive People unit. When shot dead, it plays its blast and kills every listed unit still
 * alive, throwing each one's spine body away from the tank.
 */
using System.Collections.Generic;
using UnityEngine;

public class GasTank : People
{
    public GameObject boom;
    [EnumAttirbute("影响的单位")]
    public List<People> List = new List<People>();

    protected override void Start()
    {
        if(List.Count>0)
        {
            // Takes the group of its first listed unit.
            Group = List[0].Group;
        }


    }
    public override void Dead()
    {
        IsDead = true;
        Common.PlaySoundEffect("Game:shoot_gas");
        // Detached before this object is disabled, so the effect keeps playing.
        boom.transform.SetParent(null, true);
        boom.SetActive(true);
        boom.GetComponent<ParticleSystem>().Play();
        gameObject.SetActive(false);
        foreach (var item in List)
        {
            if (item.IsDead)
                continue;
            item.Dead();
            item.Explode(transform.position);
            var rigid=item.GetRigidbody("Bip001 Spine");
            if(rigid!=null)
            {
                // Applies a force of 2000 along the direction from the tank to the spine.
                rigid.AddForceAtPosition((rigid.transform.position-transform.position).normalized*2000, rigid.transform.position);
            }
        }
        
    }
    public override bool IsGasTank()
	{
		return true;
	}
}

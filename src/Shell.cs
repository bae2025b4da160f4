/*
 * Plays a shell-drop sound when this object hits the Terrain layer, unless the role is dead or the
 * game is over or failed.
 */
using UnityEngine;

public class Shell : MonoBehaviour
{
    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.layer == LayerMask.NameToLayer("Terrain"))
        {
            if (Role.Inst.IsDead) return;
            if(GameManager.Inst.GameOver) return;
            if(GameManager.Inst.IsFailed) return;
            Common.PlaySoundEffect("Game:shell_fall");
        }
    }
}

/*
 * Paces one burst. Send, called each frame, fires one bullet per 0.1 s of unscaled time and
 * returns true after shootNum shots.
 */
using UnityEngine;

internal class ShootItem
{
    public Gun gun;
    public int shootNum;
    public float shootTime;
    public bool cankill;
    public int killGroup;

    public bool Send()
    {
        shootTime += Time.unscaledDeltaTime;
        if (shootTime < 0.1f)
        {
            return false;
        }
        // Subtracting keeps the remainder: at 0.13, the next shot needs only 0.07 more seconds.
        shootTime -= 0.1f;
        gun.SendBullet(cankill, killGroup);
        shootNum--;
        if (shootNum <= 0)
        {
            return true;
        }
        return false;
    }
}

/*
 * Puts the skinned mesh of each listed object, and the gun mesh of each listed Enemy, on the
 * NearCamera layer once the first frame has ended. If IsClose returned true, the object would
 * switch itself off instead; as written it returns false.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class NearCameraCull : MonoBehaviour
{
    public List<GameObject> list = new List<GameObject>();

    void Start()
    {
        if (IsClose())
        {
            gameObject.SetActive(false);
        }
        else
        {
            StartCoroutine(Init());
        }
    }

    IEnumerator Init()
    {
        // Resumes after this frame's Start and Update calls, so setup done in the listed objects'
        // own Start, such as assigning shootGun, comes first.
        yield return new WaitForEndOfFrame();
        foreach (GameObject obj in list)
        {
            // Destroyed or empty entries are skipped.
            if (obj == null)
            {
                continue;
            }
            SkinnedMeshRenderer smr = obj.GetComponentInChildren<SkinnedMeshRenderer>();
            if (smr != null)
            {
                smr.gameObject.layer = LayerMask.NameToLayer("NearCamera");
            }
            Enemy enemy = obj.GetComponent<Enemy>();
            if (enemy != null)
            {
                MeshRenderer mr = enemy.shootGun.GetComponentInChildren<MeshRenderer>();
                mr.gameObject.layer = LayerMask.NameToLayer("NearCamera");
            }
        }
    }

    public static bool IsClose()
    {
        return false;
    }
}

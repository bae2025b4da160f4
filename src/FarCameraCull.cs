/*
 * Moves the listed objects' skinned meshes, and an enemy's gun mesh, onto the "FarCamera" layer.
 * When NearCameraCull.IsClose() is true, it disables this object instead.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FarCameraCull : MonoBehaviour
{
    public List<GameObject> list = new List<GameObject>();
    void Start()
    {        
        if (NearCameraCull.IsClose())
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
        // Waiting until the end of the first frame lets the objects' own Start methods run before
        // the layers are changed.
        yield return new WaitForEndOfFrame();
        foreach (var item in list)
        {
            if (item==null)
            {
                continue;
            }
            var PeopleSkin=item.GetComponentInChildren<SkinnedMeshRenderer>();
            if(PeopleSkin!=null)
            {
                PeopleSkin.gameObject.layer = LayerMask.NameToLayer("FarCamera");
            }
            Enemy em= item.GetComponent<Enemy>();
            if(em!=null)
            {
                var GunSkin = em.shootGun.GetComponentInChildren<MeshRenderer>();
                GunSkin.gameObject.layer = LayerMask.NameToLayer("FarCamera");
            }
        }
    }
}

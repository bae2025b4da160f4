/*
 * Component whose public Open only forwards to UIAPI.OpenGunshopPanel.
 */
using UnityEngine;

//商店
public class OpenShop : MonoBehaviour
{
    //打开枪店
    public void Open()
    {
        UIAPI.OpenGunshopPanel();
    }
}

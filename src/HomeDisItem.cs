/*
 * Drives the look of one level marker. ResetData restores the plain look, IsPass shows the passed
 * sprite and sign, IsPogress starts a breathing scale, and Nopass picks the normal or boss sprite.
 * The flags are changed by ResetData and SetPass, but setting them does not change any sprite, and
 * Nopass reads only isBoss.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class HomeDisItem : MonoBehaviour
{
    public bool isBoss;
    public bool isPass;
    public bool isProgress;
    private UnityEngine.UI.Image childImage;
    private DG.Tweening.Tweener tweeer;
    private UnityEngine.UI.Image image;
    private Image GetImage
    {
        get
        {
            if (image == null)
            {
                image = GetComponent<Image>();
            }
            return image;
        }
    }
    private Image GetChildImage
    {
        get
        {
            // With no children this stays null, so the lookup repeats on every access and callers
            // must check for null.
            if (childImage == null)
            {
                int count = transform.childCount;
                if(count>0)
                childImage = transform.GetChild(0).GetComponent<Image>();
                else
                {
                    childImage = null;
                }
            }
            return childImage;
        }
    }
    public void ResetData()
    {
        isBoss = false;
        isPass = false;
        isProgress = false;
        tweeer.Pause();
        tweeer.Kill();
        transform.localScale = new Vector3(1f,1f,1f);
        SetSprite("level_00");
        if (GetChildImage != null)
        {
            GetChildImage.sprite = Root.Instance.GetGameSprite("sign_boss");
        }
    }
    public void SetPass(bool _isPass)
    {    
        isPass = _isPass;
        isProgress = !_isPass;
    }
    public void IsPass()
    {       
        // SetSprite resets the child sign to sign_boss, so the passed sign has to be set after it.
        SetSprite("level_01");
        if (GetChildImage != null)
        {
            GetChildImage.sprite = Root.Instance.GetGameSprite("sign_passed");
        }
    }
    public void IsPogress()
    {
        tweeer.Pause();
        tweeer.Kill();
        // Scale returns to 1 first, so the breathing runs between 1 and 1.1, taking 0.5 seconds
        // each way.
        transform.localScale = new Vector3(1f, 1f, 1f);
        SetSprite("level_doing");
        MyDotween.BreathEffect(ref tweeer, transform, 1.1f, 0.5f);
    }
    void ChangeSprite()
    {
        SetSprite("level_doing");
    }
    public void Nopass()
    {
            if (isBoss)
            {
                SetSprite("level_boss00");
            }
            else
            {                
                SetSprite("level_00");
            } 
    }

    void SetSprite(string spritename)
    {
        // Skips the reload when the sprite name already matches, which also leaves the child sign
        // as it is. The Image must already have a sprite for this name check to work.
        if (GetImage.sprite.name == spritename)
        {
            return;
        }
        GetImage.sprite = Root.Instance.GetGameSprite(spritename);
        if (GetChildImage != null)
        {
            GetChildImage.sprite = Root.Instance.GetGameSprite("sign_boss");
        }
    }
}

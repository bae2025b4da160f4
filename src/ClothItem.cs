/*
 * Runs one cell in a toggle-based skin list. InitStart takes a skin level, fills the cell's
 * picture and name from Root and SkinTemplate, and scales the child rects by the screen and cell
 * rates. Child UI objects are looked up by name on first use and cached in the private fields, and
 * each component accessor reads through its GameObject accessor. When the toggle turns on, FlushUI
 * either opens the clothes panel (when IsChoose is set) or applies the skin through UserData, an
 * event and Role; when it turns off, it restores the unequipped sprite. InitStart must run before
 * ChildImage or ChangeCloth, because it assigns child.
 */
using UnityEngine;
using UnityEngine.UI;
using ElsaTor1;

public class ClothItem : ItemBase
{
    #region Expand settings
    #region Private members
    #region object variable
    /// <summary>
    /// Caches for the cc properties below. Each starts empty and is filled on the first read of its
    /// property, so each name search or GetComponent call runs once while the cached object is
    /// alive.
    /// </summary>
    private GameObject mClothItem;
    private Transform mClothItemTransform;
    private RectTransform mClothItem_RectTransform;
    private ClothItem mClothItem_ClothItem;
    private ParticleToggle mClothItem_ParticleToggle;
    private GameObject mBaseboardImage;
    private Transform mBaseboardImageTransform;
    private RectTransform mBaseboardImage_RectTransform;
    private CanvasRenderer mBaseboardImage_CanvasRenderer;
    private GameObject mBaseItem;
    private Transform mBaseItemTransform;
    private RectTransform mBaseItem_RectTransform;
    private CanvasRenderer mBaseItem_CanvasRenderer;
    private Image mBaseItem_Image;
    private GameObject mUpImage;
    private Transform mUpImageTransform;
    private RectTransform mUpImage_RectTransform;
    private CanvasRenderer mUpImage_CanvasRenderer;
    private Image mUpImage_Image;
    private GameObject mTextImage;
    private Transform mTextImageTransform;
    private RectTransform mTextImage_RectTransform;
    private CanvasRenderer mTextImage_CanvasRenderer;
    private GameObject mNameText;
    private Transform mNameTextTransform;
    private RectTransform mNameText_RectTransform;
    private CanvasRenderer mNameText_CanvasRenderer;
    private Text mNameText_Text;
    #endregion

    #endregion

    #region Instances
    #region object instance
	public GameObject ccClothItem
	{
		get
		{
            // Unity's bool conversion treats a destroyed object as false, so a destroyed cached
            // entry is fetched again instead of being returned.
            if (!mClothItem) {
                mClothItem = gameObject;
            }
			return mClothItem;
		}
	}

	public Transform ccClothItemTransform
	{
		get
		{
            if (!mClothItemTransform) {
                mClothItemTransform = ccClothItem.transform;
            }
			return mClothItemTransform;
		}
	}

	public RectTransform ccClothItem_RectTransform
	{
		get
		{
			// Unity's overloaded == also reports a destroyed component as null, so this check
			// refetches in the same cases as the bool check above.
			if(mClothItem_RectTransform == null)
			{
                mClothItem_RectTransform = ccClothItem.GetComponent<RectTransform>();
			}
			return mClothItem_RectTransform;
		}
	}

	public ClothItem ccClothItem_ClothItem
	{
		get
		{
			if(mClothItem_ClothItem == null)
			{
                // Returns the first ClothItem on this same GameObject, which can be this component
                // itself.
                mClothItem_ClothItem = ccClothItem.GetComponent<ClothItem>();
			}
			return mClothItem_ClothItem;
		}
	}

	public ParticleToggle ccClothItem_ParticleToggle
	{
		get
		{
			if(mClothItem_ParticleToggle == null)
			{
                mClothItem_ParticleToggle = ccClothItem.GetComponent<ParticleToggle>();
			}
			return mClothItem_ParticleToggle;
		}
	}

	public GameObject ccBaseboardImage
	{
		get
		{
            if (!mBaseboardImage) {
                // Searches this object's children for the exact name "BaseboardImage". The other
                // child GameObject accessors do the same with their own names, and their Transform
                // and component accessors read through them.
                mBaseboardImage = WJUtils.FindGameObjectByNameInAllChildren(gameObject,"BaseboardImage");
            }
			return mBaseboardImage;
		}
	}

	public Transform ccBaseboardImageTransform
	{
		get
		{
            if (!mBaseboardImageTransform) {
                mBaseboardImageTransform = ccBaseboardImage.transform;
            }
			return mBaseboardImageTransform;
		}
	}

	public RectTransform ccBaseboardImage_RectTransform
	{
		get
		{
			if(mBaseboardImage_RectTransform == null)
			{
                mBaseboardImage_RectTransform = ccBaseboardImage.GetComponent<RectTransform>();
			}
			return mBaseboardImage_RectTransform;
		}
	}

	public CanvasRenderer ccBaseboardImage_CanvasRenderer
	{
		get
		{
			if(mBaseboardImage_CanvasRenderer == null)
			{
                mBaseboardImage_CanvasRenderer = ccBaseboardImage.GetComponent<CanvasRenderer>();
			}
			return mBaseboardImage_CanvasRenderer;
		}
	}

	public GameObject ccBaseItem
	{
		get
		{
            if (!mBaseItem) {
                mBaseItem = WJUtils.FindGameObjectByNameInAllChildren(gameObject,"BaseItem");
            }
			return mBaseItem;
		}
	}

	public Transform ccBaseItemTransform
	{
		get
		{
            if (!mBaseItemTransform) {
                mBaseItemTransform = ccBaseItem.transform;
            }
			return mBaseItemTransform;
		}
	}

	public RectTransform ccBaseItem_RectTransform
	{
		get
		{
			if(mBaseItem_RectTransform == null)
			{
                mBaseItem_RectTransform = ccBaseItem.GetComponent<RectTransform>();
			}
			return mBaseItem_RectTransform;
		}
	}

	public CanvasRenderer ccBaseItem_CanvasRenderer
	{
		get
		{
			if(mBaseItem_CanvasRenderer == null)
			{
                mBaseItem_CanvasRenderer = ccBaseItem.GetComponent<CanvasRenderer>();
			}
			return mBaseItem_CanvasRenderer;
		}
	}

	public Image ccBaseItem_Image
	{
		get
		{
			if(mBaseItem_Image == null)
			{
                mBaseItem_Image = ccBaseItem.GetComponent<Image>();
			}
			return mBaseItem_Image;
		}
	}

	public GameObject ccUpImage
	{
		get
		{
            if (!mUpImage) {
                mUpImage = WJUtils.FindGameObjectByNameInAllChildren(gameObject,"UpImage");
            }
			return mUpImage;
		}
	}

	public Transform ccUpImageTransform
	{
		get
		{
            if (!mUpImageTransform) {
                mUpImageTransform = ccUpImage.transform;
            }
			return mUpImageTransform;
		}
	}

	public RectTransform ccUpImage_RectTransform
	{
		get
		{
			if(mUpImage_RectTransform == null)
			{
                mUpImage_RectTransform = ccUpImage.GetComponent<RectTransform>();
			}
			return mUpImage_RectTransform;
		}
	}

	public CanvasRenderer ccUpImage_CanvasRenderer
	{
		get
		{
			if(mUpImage_CanvasRenderer == null)
			{
                mUpImage_CanvasRenderer = ccUpImage.GetComponent<CanvasRenderer>();
			}
			return mUpImage_CanvasRenderer;
		}
	}

	public Image ccUpImage_Image
	{
		get
		{
			if(mUpImage_Image == null)
			{
                mUpImage_Image = ccUpImage.GetComponent<Image>();
			}
			return mUpImage_Image;
		}
	}

	public GameObject ccTextImage
	{
		get
		{
            if (!mTextImage) {
                mTextImage = WJUtils.FindGameObjectByNameInAllChildren(gameObject,"TextImage");
            }
			return mTextImage;
		}
	}

	public Transform ccTextImageTransform
	{
		get
		{
            if (!mTextImageTransform) {
                mTextImageTransform = ccTextImage.transform;
            }
			return mTextImageTransform;
		}
	}

	public RectTransform ccTextImage_RectTransform
	{
		get
		{
			if(mTextImage_RectTransform == null)
			{
                mTextImage_RectTransform = ccTextImage.GetComponent<RectTransform>();
			}
			return mTextImage_RectTransform;
		}
	}

	public CanvasRenderer ccTextImage_CanvasRenderer
	{
		get
		{
			if(mTextImage_CanvasRenderer == null)
			{
                mTextImage_CanvasRenderer = ccTextImage.GetComponent<CanvasRenderer>();
			}
			return mTextImage_CanvasRenderer;
		}
	}

	public GameObject ccNameText
	{
		get
		{
            if (!mNameText) {
                mNameText = WJUtils.FindGameObjectByNameInAllChildren(gameObject,"NameText");
            }
			return mNameText;
		}
	}

	public Transform ccNameTextTransform
	{
		get
		{
            if (!mNameTextTransform) {
                mNameTextTransform = ccNameText.transform;
            }
			return mNameTextTransform;
		}
	}

	public RectTransform ccNameText_RectTransform
	{
		get
		{
			if(mNameText_RectTransform == null)
			{
                mNameText_RectTransform = ccNameText.GetComponent<RectTransform>();
			}
			return mNameText_RectTransform;
		}
	}

	public CanvasRenderer ccNameText_CanvasRenderer
	{
		get
		{
			if(mNameText_CanvasRenderer == null)
			{
                mNameText_CanvasRenderer = ccNameText.GetComponent<CanvasRenderer>();
			}
			return mNameText_CanvasRenderer;
		}
	}

	public Text ccNameText_Text
	{
		get
		{
			if(mNameText_Text == null)
			{
                mNameText_Text = ccNameText.GetComponent<Text>();
			}
			return mNameText_Text;
		}
	}
    #endregion

    #endregion
    #endregion

    #region public methods
    public override void ResetData() {
        base.ResetData();
    }

    /// <summary>
    /// Skin level that this cell shows and equips. InitStart sets it from its level argument, and
    /// it is passed on to the sprite lookup, the skin template, UserData, the event and Role.
    /// </summary>
    public int clothLevel;

    /// <summary>
    /// Set in InitStart to the BaseItem transform; ChildImage reads the Image from it.
    /// </summary>
    public Transform child;
    /// <summary>
    /// Set in InitStart to the BaseboardImage rect rather than BaseItem's, so ChildFit resizes the
    /// baseboard.
    /// </summary>
    public RectTransform childRect;

    private Image childImage;

    public Image ChildImage
    {
        get {
            // child must already be set, which InitStart does; the Image is fetched once and then
            // reused.
            if (childImage == null) {
                childImage = child.GetComponent<Image>();
            }
            return childImage;
        }
    }
  
    void ChildFit() 
    {
        // Multiplies the current size, so a repeat call compounds. With ScreenRate 1.5, a 100x100
        // rect becomes 150x150, then 225x225.
        childRect.sizeDelta *= Root.Instance.ScreenRate;
        
    }

    public override void InitStart(ToggleGroup _toggleGroup,int level = 1001) 
    {

        // The base class always receives 1001 whatever level is passed; the level argument itself
        // is kept in clothLevel.
        base.InitStart(_toggleGroup, 1001);
        child = ccBaseItemTransform;
        childRect = ccBaseboardImage_RectTransform;
        ChildFit();
        clothLevel = level;
        // The picture and the name both come from clothLevel, so passing a different level changes
        // them together.
        ccUpImage_Image.sprite = Root.Instance.GetClothSprite(clothLevel);
        ccNameText_Text.text = SkinTemplate.Tem(clothLevel).skinname;
        // Also multiplies the current size. With CellRate 0.8, a 200x200 rect becomes 160x160, and
        // it shrinks again on each further call.
        ccUpImage_RectTransform.sizeDelta *= Root.Instance.CellRate;
    }
    public override void FlushUI(bool isOn) {
        if (isOn) {
            // With IsChoose set, turning on opens the clothes panel and returns before
            // base.FlushUI, so the base handling runs only on the other two paths.
            if (IsChoose) {
                //弹出大衣柜界面
                Root.ChangePanel(UIPanelType.HomePanel, UIParentLayer.Low, UIPanelType.ClothPanel);
                return;
            }
            else {
                //换装
                ChangeCloth();
            }
        }
        else
        {
            // Comparing the sprite name skips the assignment when the unequipped sprite is already
            // shown.
            if(ChildImage.sprite.name!= "changeskin_show")
            ChildImage.sprite = Root.Instance.GetGameSprite("changeskin_show");
        }
        base.FlushUI(isOn);
    }

    public void MoveY() { }

    public void MoveYBack() { }


    void ChangeCloth()
    {
        // The level is stored in UserData.NowSkin, broadcast as CHANGE_SKIN and handed to Role.
        // The cell switches to the equipped sprite, which FlushUI swaps back when the toggle turns
        // off.
        Common.PlaySoundEffect("Main:dressup");
        UserData.NowSkin.SetValue(clothLevel, true);
        SingletonTemplate<EventManager>.Instance.Dispatch("CHANGE_SKIN", clothLevel);
        ChildImage.sprite = Root.Instance.GetGameSprite("changeskin_equipt");

        Role.ChangeSkin(clothLevel);
    }

    public void IsChooseSkin() {
        // Setting Toggle.isOn fires onValueChanged if the value changes, and IsChoose is still
        // false at that moment. If that listener leads to FlushUI, it takes the ChangeCloth
        // branch, not the panel branch.
        toggle.isOn = true;
        IsChoose = true;
    }


    public void ChangeScale()
    {
        // Multiplies the current scale, so each call compounds. With CellRate 0.8, a scale of 1
        // becomes 0.8, then 0.64.
        ccBaseItemTransform.localScale *= Root.Instance.CellRate;
    }

    #endregion
}

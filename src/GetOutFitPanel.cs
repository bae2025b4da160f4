/*
 * Offers the player one outfit and then moves on to the next level. On opening, the panel picks a
 * cloth level from a shared static pool, builds a preview model of it and animates the buttons in.
 * Taking the outfit may require a rewarded video before it is granted, while declining skips the
 * grant and calls Root.Instance.OrilPlayInitialAds after the panel change. Child objects and their
 * components are found by name on first use and cached in the m-prefixed fields behind the cc
 * properties. BeforeOpen must run before LateOpen, because it zeroes the scales and text alpha
 * that the entrance tweens and the delayed text animation raise again;
 * RenveVanHelper.GetNewOutFitMy is called with 0 on open, 1 on the get click, 2 after granting and
 * 3 on declining.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
public class GetOutFitPanel : UIBase
{
	#region Members Variables
	/// <summary>
	/// Cached children and components, each filled on the first read of its matching cc property
	/// below and null until then, so code should read the properties rather than these fields.
	/// </summary>
	GameObject mGetOutFitPanel;
	
	Transform mGetOutFitPanelTransform;
	
	RectTransform mGetOutFitPanel_RectTransform;
	
	CanvasRenderer mGetOutFitPanel_CanvasRenderer;
	
	Image mGetOutFitPanel_Image;
	
	GameObject mGetOutFitRawImage;
	
	Transform mGetOutFitRawImageTransform;
	
	RectTransform mGetOutFitRawImage_RectTransform;
	
	CanvasRenderer mGetOutFitRawImage_CanvasRenderer;
	
	Image mGetOutFitRawImage_Image;
	
	GameObject mBGLightImage;
	
	Transform mBGLightImageTransform;
	
	RectTransform mBGLightImage_RectTransform;
	
	CanvasRenderer mBGLightImage_CanvasRenderer;
	
	Image mBGLightImage_Image;
	
	GameObject mUpLineImage;
	
	Transform mUpLineImageTransform;
	
	RectTransform mUpLineImage_RectTransform;
	
	CanvasRenderer mUpLineImage_CanvasRenderer;
	
	Image mUpLineImage_Image;
	
	GameObject mNewOutFitImage;
	
	Transform mNewOutFitImageTransform;
	
	RectTransform mNewOutFitImage_RectTransform;
	
	CanvasRenderer mNewOutFitImage_CanvasRenderer;
	
	Image mNewOutFitImage_Image;
	
	GameObject mNewOutFitText;
	
	Transform mNewOutFitTextTransform;
	
	RectTransform mNewOutFitText_RectTransform;
	
	CanvasRenderer mNewOutFitText_CanvasRenderer;
	
	Text mNewOutFitText_Text;
	
	GameObject mSC_ZJ_Fan01;
	
	Transform mSC_ZJ_Fan01Transform;
	
	RectTransform mSC_ZJ_Fan01_RectTransform;
	
	GameObject mbg02;
	
	Transform mbg02Transform;
	
	Transform mbg02_Transform;
	
	MeshFilter mbg02_MeshFilter;
	
	MeshRenderer mbg02_MeshRenderer;
	
	GameObject mDownLineImage;
	
	Transform mDownLineImageTransform;
	
	RectTransform mDownLineImage_RectTransform;
	
	CanvasRenderer mDownLineImage_CanvasRenderer;
	
	Image mDownLineImage_Image;
	
	GameObject mGetButton;
	
	Transform mGetButtonTransform;
	
	RectTransform mGetButton_RectTransform;
	
	CanvasRenderer mGetButton_CanvasRenderer;
	
	Image mGetButton_Image;
	
	ParticleButton mGetButton_ParticleButton;

	GameObject mGetText;
	
	Transform mGetTextTransform;
	
	RectTransform mGetText_RectTransform;
	
	CanvasRenderer mGetText_CanvasRenderer;
	
	Text mGetText_Text;
	
	GameObject mGetImage;
	
	Transform mGetImageTransform;
	
	RectTransform mGetImage_RectTransform;
	
	CanvasRenderer mGetImage_CanvasRenderer;
	
	Image mGetImage_Image;
	
	GameObject mLoseItButton;
	
	Transform mLoseItButtonTransform;
	
	RectTransform mLoseItButton_RectTransform;
	
	CanvasRenderer mLoseItButton_CanvasRenderer;
	
	Image mLoseItButton_Image;
	
	ParticleButton mLoseItButton_ParticleButton;
	
	ButtonSoundEffect mLoseItButton_ButtonSoundEffect;


	GameObject mLoseItText;
	
	Transform mLoseItTextTransform;
	
	RectTransform mLoseItText_RectTransform;
	
	CanvasRenderer mLoseItText_CanvasRenderer;
	
	Text mLoseItText_Text;
	
	GameObject mCrossPromo;
	
	Transform mCrossPromoTransform;
	
	RectTransform mCrossPromo_RectTransform;
	
	CanvasRenderer mCrossPromo_CanvasRenderer;
	
	Image mCrossPromo_Image;
	
	GameObject ma;
	
	Transform maTransform;
	
	RectTransform ma_RectTransform;
	
	GameObject mb;
	
	Transform mbTransform;
	
	RectTransform mb_RectTransform;
	
	GameObject mc;
	
	Transform mcTransform;
	
	RectTransform mc_RectTransform;
	#endregion

	/// <summary>
	/// Cloth level picked in BeforeOpen. GetFit, ShowRewardCallBack, GetNewOutFit and LoseFit all
	/// act on this value, and only BeforeOpen writes it, so it stays fixed between opening and
	/// closing the panel.
	/// </summary>
	private int clothLevel;

	/// <summary>
	/// Static pool of cloth levels still to offer, shared by every instance and kept across
	/// openings. BeforeOpen takes one entry out per opening and refills the list from
	/// Root.NotGetClothLevelMethod only once it is empty. A level declined through LoseFit has
	/// already been removed, so it is not offered again until a refill.
	/// </summary>
	public static List<int> NotGetCloth;
	#region ccUIHierarchy

	/// <summary>
	/// Returns the panel's own GameObject; the other lookups search below this object by name.
	/// </summary>
	public GameObject ccGetOutFitPanel
	{
		get
		{
			// Unity overloads the bool conversion, so a destroyed cached object also counts as
			// missing and is fetched again.
			if (!mGetOutFitPanel)
			{
				mGetOutFitPanel = gameObject;
			}
			return mGetOutFitPanel;
		}
	}
	
	public Transform ccGetOutFitPanelTransform
	{
		get
		{
			if (!mGetOutFitPanelTransform)
			{
				mGetOutFitPanelTransform = ccGetOutFitPanel.transform;
			}
			return mGetOutFitPanelTransform;
		}
	}
	
	public RectTransform ccGetOutFitPanel_RectTransform
	{
		get
		{
			if (mGetOutFitPanel_RectTransform == null)
			{
				mGetOutFitPanel_RectTransform = ccGetOutFitPanel.GetComponent<RectTransform>();
			}
			return mGetOutFitPanel_RectTransform;
		}
	}
	
	public CanvasRenderer ccGetOutFitPanel_CanvasRenderer
	{
		get
		{
			if (mGetOutFitPanel_CanvasRenderer == null)
			{
				mGetOutFitPanel_CanvasRenderer = ccGetOutFitPanel.GetComponent<CanvasRenderer>();
			}
			return mGetOutFitPanel_CanvasRenderer;
		}
	}
	
	public Image ccGetOutFitPanel_Image
	{
		get
		{
			if (mGetOutFitPanel_Image == null)
			{
				mGetOutFitPanel_Image = ccGetOutFitPanel.GetComponent<Image>();
			}
			return mGetOutFitPanel_Image;
		}
	}
	
	public GameObject ccGetOutFitRawImage
	{
		get
		{
			if (!mGetOutFitRawImage)
			{
				// Searches all descendants by exact object name, so the child must keep this name
				// in the hierarchy for this property and every property built on it to resolve.
				mGetOutFitRawImage = WJUtils.FindGameObjectByNameInAllChildren(gameObject, "GetOutFitRawImage");
			}
			return mGetOutFitRawImage;
		}
	}
	
	public Transform ccGetOutFitRawImageTransform
	{
		get
		{
			// Going through ccGetOutFitRawImage means the first read of any component property
			// also triggers the name search if it has not run yet.
			if (!mGetOutFitRawImageTransform)
			{
				mGetOutFitRawImageTransform = ccGetOutFitRawImage.transform;
			}
			return mGetOutFitRawImageTransform;
		}
	}
	
	public RectTransform ccGetOutFitRawImage_RectTransform
	{
		get
		{
			if (mGetOutFitRawImage_RectTransform == null)
			{
				mGetOutFitRawImage_RectTransform = ccGetOutFitRawImage.GetComponent<RectTransform>();
			}
			return mGetOutFitRawImage_RectTransform;
		}
	}
	
	public CanvasRenderer ccGetOutFitRawImage_CanvasRenderer
	{
		get
		{
			if (mGetOutFitRawImage_CanvasRenderer == null)
			{
				mGetOutFitRawImage_CanvasRenderer = ccGetOutFitRawImage.GetComponent<CanvasRenderer>();
			}
			return mGetOutFitRawImage_CanvasRenderer;
		}
	}
	
	public Image ccGetOutFitRawImage_Image
	{
		get
		{
			if (mGetOutFitRawImage_Image == null)
			{
				mGetOutFitRawImage_Image = ccGetOutFitRawImage.GetComponent<Image>();
			}
			return mGetOutFitRawImage_Image;
		}
	}
	
	public GameObject ccBGLightImage
	{
		get
		{
			if (!mBGLightImage)
			{
				mBGLightImage = WJUtils.FindGameObjectByNameInAllChildren(gameObject, "BGLightImage");
			}
			return mBGLightImage;
		}
	}
	
	public Transform ccBGLightImageTransform
	{
		get
		{
			if (!mBGLightImageTransform)
			{
				mBGLightImageTransform = ccBGLightImage.transform;
			}
			return mBGLightImageTransform;
		}
	}
	
	public RectTransform ccBGLightImage_RectTransform
	{
		get
		{
			if (mBGLightImage_RectTransform == null)
			{
				mBGLightImage_RectTransform = ccBGLightImage.GetComponent<RectTransform>();
			}
			return mBGLightImage_RectTransform;
		}
	}
	
	public CanvasRenderer ccBGLightImage_CanvasRenderer
	{
		get
		{
			if (mBGLightImage_CanvasRenderer == null)
			{
				mBGLightImage_CanvasRenderer = ccBGLightImage.GetComponent<CanvasRenderer>();
			}
			return mBGLightImage_CanvasRenderer;
		}
	}
	
	public Image ccBGLightImage_Image
	{
		get
		{
			if (mBGLightImage_Image == null)
			{
				mBGLightImage_Image = ccBGLightImage.GetComponent<Image>();
			}
			return mBGLightImage_Image;
		}
	}
	
	public GameObject ccUpLineImage
	{
		get
		{
			if (!mUpLineImage)
			{
				mUpLineImage = WJUtils.FindGameObjectByNameInAllChildren(gameObject, "UpLineImage");
			}
			return mUpLineImage;
		}
	}
	
	public Transform ccUpLineImageTransform
	{
		get
		{
			if (!mUpLineImageTransform)
			{
				mUpLineImageTransform = ccUpLineImage.transform;
			}
			return mUpLineImageTransform;
		}
	}
	
	public RectTransform ccUpLineImage_RectTransform
	{
		get
		{
			if (mUpLineImage_RectTransform == null)
			{
				mUpLineImage_RectTransform = ccUpLineImage.GetComponent<RectTransform>();
			}
			return mUpLineImage_RectTransform;
		}
	}
	
	public CanvasRenderer ccUpLineImage_CanvasRenderer
	{
		get
		{
			if (mUpLineImage_CanvasRenderer == null)
			{
				mUpLineImage_CanvasRenderer = ccUpLineImage.GetComponent<CanvasRenderer>();
			}
			return mUpLineImage_CanvasRenderer;
		}
	}
	
	public Image ccUpLineImage_Image
	{
		get
		{
			if (mUpLineImage_Image == null)
			{
				mUpLineImage_Image = ccUpLineImage.GetComponent<Image>();
			}
			return mUpLineImage_Image;
		}
	}
	
	public GameObject ccNewOutFitImage
	{
		get
		{
			if (!mNewOutFitImage)
			{
				mNewOutFitImage = WJUtils.FindGameObjectByNameInAllChildren(gameObject, "NewOutFitImage");
			}
			return mNewOutFitImage;
		}
	}
	
	public Transform ccNewOutFitImageTransform
	{
		get
		{
			if (!mNewOutFitImageTransform)
			{
				mNewOutFitImageTransform = ccNewOutFitImage.transform;
			}
			return mNewOutFitImageTransform;
		}
	}
	
	public RectTransform ccNewOutFitImage_RectTransform
	{
		get
		{
			if (mNewOutFitImage_RectTransform == null)
			{
				mNewOutFitImage_RectTransform = ccNewOutFitImage.GetComponent<RectTransform>();
			}
			return mNewOutFitImage_RectTransform;
		}
	}
	
	public CanvasRenderer ccNewOutFitImage_CanvasRenderer
	{
		get
		{
			if (mNewOutFitImage_CanvasRenderer == null)
			{
				mNewOutFitImage_CanvasRenderer = ccNewOutFitImage.GetComponent<CanvasRenderer>();
			}
			return mNewOutFitImage_CanvasRenderer;
		}
	}
	
	public Image ccNewOutFitImage_Image
	{
		get
		{
			if (mNewOutFitImage_Image == null)
			{
				mNewOutFitImage_Image = ccNewOutFitImage.GetComponent<Image>();
			}
			return mNewOutFitImage_Image;
		}
	}
	
	public GameObject ccNewOutFitText
	{
		get
		{
			if (!mNewOutFitText)
			{
				mNewOutFitText = WJUtils.FindGameObjectByNameInAllChildren(gameObject, "NewOutFitText");
			}
			return mNewOutFitText;
		}
	}
	
	public Transform ccNewOutFitTextTransform
	{
		get
		{
			if (!mNewOutFitTextTransform)
			{
				mNewOutFitTextTransform = ccNewOutFitText.transform;
			}
			return mNewOutFitTextTransform;
		}
	}
	
	public RectTransform ccNewOutFitText_RectTransform
	{
		get
		{
			if (mNewOutFitText_RectTransform == null)
			{
				mNewOutFitText_RectTransform = ccNewOutFitText.GetComponent<RectTransform>();
			}
			return mNewOutFitText_RectTransform;
		}
	}
	
	public CanvasRenderer ccNewOutFitText_CanvasRenderer
	{
		get
		{
			if (mNewOutFitText_CanvasRenderer == null)
			{
				mNewOutFitText_CanvasRenderer = ccNewOutFitText.GetComponent<CanvasRenderer>();
			}
			return mNewOutFitText_CanvasRenderer;
		}
	}
	
	public Text ccNewOutFitText_Text
	{
		get
		{
			if (mNewOutFitText_Text == null)
			{
				mNewOutFitText_Text = ccNewOutFitText.GetComponent<Text>();
			}
			return mNewOutFitText_Text;
		}
	}
	
	public GameObject ccSC_ZJ_Fan01
	{
		get
		{
			if (!mSC_ZJ_Fan01)
			{
				mSC_ZJ_Fan01 = WJUtils.FindGameObjectByNameInAllChildren(gameObject, "SC_ZJ_Fan01");
			}
			return mSC_ZJ_Fan01;
		}
	}
	
	public Transform ccSC_ZJ_Fan01Transform
	{
		get
		{
			if (!mSC_ZJ_Fan01Transform)
			{
				mSC_ZJ_Fan01Transform = ccSC_ZJ_Fan01.transform;
			}
			return mSC_ZJ_Fan01Transform;
		}
	}
	
	public RectTransform ccSC_ZJ_Fan01_RectTransform
	{
		get
		{
			if (mSC_ZJ_Fan01_RectTransform == null)
			{
				mSC_ZJ_Fan01_RectTransform = ccSC_ZJ_Fan01.GetComponent<RectTransform>();
			}
			return mSC_ZJ_Fan01_RectTransform;
		}
	}
	
	public GameObject ccbg02
	{
		get
		{
			if (!mbg02)
			{
				mbg02 = WJUtils.FindGameObjectByNameInAllChildren(gameObject, "bg02");
			}
			return mbg02;
		}
	}
	
	public Transform ccbg02Transform
	{
		get
		{
			if (!mbg02Transform)
			{
				mbg02Transform = ccbg02.transform;
			}
			return mbg02Transform;
		}
	}
	
	public Transform ccbg02_Transform
	{
		get
		{
			if (mbg02_Transform == null)
			{
				// GetComponent<Transform> returns the same object as ccbg02Transform, so both
				// caches end up holding one Transform.
				mbg02_Transform = ccbg02.GetComponent<Transform>();
			}
			return mbg02_Transform;
		}
	}
	
	public MeshFilter ccbg02_MeshFilter
	{
		get
		{
			if (mbg02_MeshFilter == null)
			{
				mbg02_MeshFilter = ccbg02.GetComponent<MeshFilter>();
			}
			return mbg02_MeshFilter;
		}
	}
	
	public MeshRenderer ccbg02_MeshRenderer
	{
		get
		{
			if (mbg02_MeshRenderer == null)
			{
				mbg02_MeshRenderer = ccbg02.GetComponent<MeshRenderer>();
			}
			return mbg02_MeshRenderer;
		}
	}
	
	public GameObject ccDownLineImage
	{
		get
		{
			if (!mDownLineImage)
			{
				mDownLineImage = WJUtils.FindGameObjectByNameInAllChildren(gameObject, "DownLineImage");
			}
			return mDownLineImage;
		}
	}
	
	public Transform ccDownLineImageTransform
	{
		get
		{
			if (!mDownLineImageTransform)
			{
				mDownLineImageTransform = ccDownLineImage.transform;
			}
			return mDownLineImageTransform;
		}
	}
	
	public RectTransform ccDownLineImage_RectTransform
	{
		get
		{
			if (mDownLineImage_RectTransform == null)
			{
				mDownLineImage_RectTransform = ccDownLineImage.GetComponent<RectTransform>();
			}
			return mDownLineImage_RectTransform;
		}
	}
	
	public CanvasRenderer ccDownLineImage_CanvasRenderer
	{
		get
		{
			if (mDownLineImage_CanvasRenderer == null)
			{
				mDownLineImage_CanvasRenderer = ccDownLineImage.GetComponent<CanvasRenderer>();
			}
			return mDownLineImage_CanvasRenderer;
		}
	}
	
	public Image ccDownLineImage_Image
	{
		get
		{
			if (mDownLineImage_Image == null)
			{
				mDownLineImage_Image = ccDownLineImage.GetComponent<Image>();
			}
			return mDownLineImage_Image;
		}
	}
	
	public GameObject ccGetButton
	{
		get
		{
			if (!mGetButton)
			{
				mGetButton = WJUtils.FindGameObjectByNameInAllChildren(gameObject, "GetButton");
			}
			return mGetButton;
		}
	}
	
	public Transform ccGetButtonTransform
	{
		get
		{
			if (!mGetButtonTransform)
			{
				mGetButtonTransform = ccGetButton.transform;
			}
			return mGetButtonTransform;
		}
	}
	
	public RectTransform ccGetButton_RectTransform
	{
		get
		{
			if (mGetButton_RectTransform == null)
			{
				mGetButton_RectTransform = ccGetButton.GetComponent<RectTransform>();
			}
			return mGetButton_RectTransform;
		}
	}
	
	public CanvasRenderer ccGetButton_CanvasRenderer
	{
		get
		{
			if (mGetButton_CanvasRenderer == null)
			{
				mGetButton_CanvasRenderer = ccGetButton.GetComponent<CanvasRenderer>();
			}
			return mGetButton_CanvasRenderer;
		}
	}
	
	public Image ccGetButton_Image
	{
		get
		{
			if (mGetButton_Image == null)
			{
				mGetButton_Image = ccGetButton.GetComponent<Image>();
			}
			return mGetButton_Image;
		}
	}
	
	public ParticleButton ccGetButton_ParticleButton
	{
		get
		{
			if (mGetButton_ParticleButton == null)
			{
				mGetButton_ParticleButton = ccGetButton.GetComponent<ParticleButton>();
			}
			return mGetButton_ParticleButton;
		}
	}
	
	public GameObject ccGetText
	{
		get
		{
			if (!mGetText)
			{
				mGetText = WJUtils.FindGameObjectByNameInAllChildren(gameObject, "GetText");
			}
			return mGetText;
		}
	}
	
	public Transform ccGetTextTransform
	{
		get
		{
			if (!mGetTextTransform)
			{
				mGetTextTransform = ccGetText.transform;
			}
			return mGetTextTransform;
		}
	}
	
	public RectTransform ccGetText_RectTransform
	{
		get
		{
			if (mGetText_RectTransform == null)
			{
				mGetText_RectTransform = ccGetText.GetComponent<RectTransform>();
			}
			return mGetText_RectTransform;
		}
	}
	
	public CanvasRenderer ccGetText_CanvasRenderer
	{
		get
		{
			if (mGetText_CanvasRenderer == null)
			{
				mGetText_CanvasRenderer = ccGetText.GetComponent<CanvasRenderer>();
			}
			return mGetText_CanvasRenderer;
		}
	}
	
	public Text ccGetText_Text
	{
		get
		{
			if (mGetText_Text == null)
			{
				mGetText_Text = ccGetText.GetComponent<Text>();
			}
			return mGetText_Text;
		}
	}
	
	public GameObject ccGetImage
	{
		get
		{
			if (!mGetImage)
			{
				mGetImage = WJUtils.FindGameObjectByNameInAllChildren(gameObject, "GetImage");
			}
			return mGetImage;
		}
	}
	
	public Transform ccGetImageTransform
	{
		get
		{
			if (!mGetImageTransform)
			{
				mGetImageTransform = ccGetImage.transform;
			}
			return mGetImageTransform;
		}
	}
	
	public RectTransform ccGetImage_RectTransform
	{
		get
		{
			if (mGetImage_RectTransform == null)
			{
				mGetImage_RectTransform = ccGetImage.GetComponent<RectTransform>();
			}
			return mGetImage_RectTransform;
		}
	}
	
	public CanvasRenderer ccGetImage_CanvasRenderer
	{
		get
		{
			if (mGetImage_CanvasRenderer == null)
			{
				mGetImage_CanvasRenderer = ccGetImage.GetComponent<CanvasRenderer>();
			}
			return mGetImage_CanvasRenderer;
		}
	}
	
	public Image ccGetImage_Image
	{
		get
		{
			if (mGetImage_Image == null)
			{
				mGetImage_Image = ccGetImage.GetComponent<Image>();
			}
			return mGetImage_Image;
		}
	}
	
	public GameObject ccLoseItButton
	{
		get
		{
			if (!mLoseItButton)
			{
				mLoseItButton = WJUtils.FindGameObjectByNameInAllChildren(gameObject, "LoseItButton");
			}
			return mLoseItButton;
		}
	}
	
	public Transform ccLoseItButtonTransform
	{
		get
		{
			if (!mLoseItButtonTransform)
			{
				mLoseItButtonTransform = ccLoseItButton.transform;
			}
			return mLoseItButtonTransform;
		}
	}
	
	public RectTransform ccLoseItButton_RectTransform
	{
		get
		{
			if (mLoseItButton_RectTransform == null)
			{
				mLoseItButton_RectTransform = ccLoseItButton.GetComponent<RectTransform>();
			}
			return mLoseItButton_RectTransform;
		}
	}
	
	public CanvasRenderer ccLoseItButton_CanvasRenderer
	{
		get
		{
			if (mLoseItButton_CanvasRenderer == null)
			{
				mLoseItButton_CanvasRenderer = ccLoseItButton.GetComponent<CanvasRenderer>();
			}
			return mLoseItButton_CanvasRenderer;
		}
	}
	
	public Image ccLoseItButton_Image
	{
		get
		{
			if (mLoseItButton_Image == null)
			{
				mLoseItButton_Image = ccLoseItButton.GetComponent<Image>();
			}
			return mLoseItButton_Image;
		}
	}
	
	public ParticleButton ccLoseItButton_ParticleButton
	{
		get
		{
			if (mLoseItButton_ParticleButton == null)
			{
				mLoseItButton_ParticleButton = ccLoseItButton.GetComponent<ParticleButton>();
			}
			return mLoseItButton_ParticleButton;
		}
	}
	
	public ButtonSoundEffect ccLoseItButton_ButtonSoundEffect
	{
		get
		{
			if (mLoseItButton_ButtonSoundEffect == null)
			{
				mLoseItButton_ButtonSoundEffect = ccLoseItButton.GetComponent<ButtonSoundEffect>();
			}
			return mLoseItButton_ButtonSoundEffect;
		}
	}
	
	public GameObject ccLoseItText
	{
		get
		{
			if (!mLoseItText)
			{
				mLoseItText = WJUtils.FindGameObjectByNameInAllChildren(gameObject, "LoseItText");
			}
			return mLoseItText;
		}
	}
	
	public Transform ccLoseItTextTransform
	{
		get
		{
			if (!mLoseItTextTransform)
			{
				mLoseItTextTransform = ccLoseItText.transform;
			}
			return mLoseItTextTransform;
		}
	}
	
	public RectTransform ccLoseItText_RectTransform
	{
		get
		{
			if (mLoseItText_RectTransform == null)
			{
				mLoseItText_RectTransform = ccLoseItText.GetComponent<RectTransform>();
			}
			return mLoseItText_RectTransform;
		}
	}
	
	public CanvasRenderer ccLoseItText_CanvasRenderer
	{
		get
		{
			if (mLoseItText_CanvasRenderer == null)
			{
				mLoseItText_CanvasRenderer = ccLoseItText.GetComponent<CanvasRenderer>();
			}
			return mLoseItText_CanvasRenderer;
		}
	}
	
	public Text ccLoseItText_Text
	{
		get
		{
			if (mLoseItText_Text == null)
			{
				mLoseItText_Text = ccLoseItText.GetComponent<Text>();
			}
			return mLoseItText_Text;
		}
	}
	
	public GameObject ccCrossPromo
	{
		get
		{
			if (!mCrossPromo)
			{
				mCrossPromo = WJUtils.FindGameObjectByNameInAllChildren(gameObject, "CrossPromo");
			}
			return mCrossPromo;
		}
	}
	
	public Transform ccCrossPromoTransform
	{
		get
		{
			if (!mCrossPromoTransform)
			{
				mCrossPromoTransform = ccCrossPromo.transform;
			}
			return mCrossPromoTransform;
		}
	}
	
	public RectTransform ccCrossPromo_RectTransform
	{
		get
		{
			if (mCrossPromo_RectTransform == null)
			{
				mCrossPromo_RectTransform = ccCrossPromo.GetComponent<RectTransform>();
			}
			return mCrossPromo_RectTransform;
		}
	}
	
	public CanvasRenderer ccCrossPromo_CanvasRenderer
	{
		get
		{
			if (mCrossPromo_CanvasRenderer == null)
			{
				mCrossPromo_CanvasRenderer = ccCrossPromo.GetComponent<CanvasRenderer>();
			}
			return mCrossPromo_CanvasRenderer;
		}
	}
	
	public Image ccCrossPromo_Image
	{
		get
		{
			if (mCrossPromo_Image == null)
			{
				mCrossPromo_Image = ccCrossPromo.GetComponent<Image>();
			}
			return mCrossPromo_Image;
		}
	}
	
	public GameObject cca
	{
		get
		{
			if (!ma)
			{
				// The children a, b and c are looked up the same way; ShowCross hands their
				// transforms to the cross promotion call.
				ma = WJUtils.FindGameObjectByNameInAllChildren(gameObject, "a");
			}
			return ma;
		}
	}
	
	public Transform ccaTransform
	{
		get
		{
			if (!maTransform)
			{
				maTransform = cca.transform;
			}
			return maTransform;
		}
	}
	
	public RectTransform cca_RectTransform
	{
		get
		{
			if (ma_RectTransform == null)
			{
				ma_RectTransform = cca.GetComponent<RectTransform>();
			}
			return ma_RectTransform;
		}
	}
	
	public GameObject ccb
	{
		get
		{
			if (!mb)
			{
				mb = WJUtils.FindGameObjectByNameInAllChildren(gameObject, "b");
			}
			return mb;
		}
	}
	
	public Transform ccbTransform
	{
		get
		{
			if (!mbTransform)
			{
				mbTransform = ccb.transform;
			}
			return mbTransform;
		}
	}
	
	public RectTransform ccb_RectTransform
	{
		get
		{
			if (mb_RectTransform == null)
			{
				mb_RectTransform = ccb.GetComponent<RectTransform>();
			}
			return mb_RectTransform;
		}
	}
	
	public GameObject ccc
	{
		get
		{
			if (!mc)
			{
				mc = WJUtils.FindGameObjectByNameInAllChildren(gameObject, "c");
			}
			return mc;
		}
	}
	
	public Transform cccTransform
	{
		get
		{
			if (!mcTransform)
			{
				mcTransform = ccc.transform;
			}
			return mcTransform;
		}
	}
	
	public RectTransform ccc_RectTransform
	{
		get
		{
			if (mc_RectTransform == null)
			{
				mc_RectTransform = ccc.GetComponent<RectTransform>();
			}
			return mc_RectTransform;
		}
	}
	
	#endregion
	
	public override void Init ()
	{
		base.Init ();
		// Writes the current rect size times Root.Instance.CellRate into sizeDelta; with a 300 by
		// 100 rect and a rate of 1.5 the sizeDelta becomes 450 by 150. sizeDelta equals the rect
		// size only when the anchors meet at one point.
		ccCrossPromo_RectTransform.sizeDelta = new Vector2 (ccCrossPromo_RectTransform.rect.width, ccCrossPromo_RectTransform.rect.height) * Root.Instance.CellRate;
	}
	
	public override void TextInit()
	{

		// Texts come from Common.GetString by key; string.Format gets no arguments, so the fetched
		// text must contain no {n} placeholders or it throws a FormatException.
		ccNewOutFitText_Text.text = string.Format(Common.GetString("@1016"));
		ccGetText_Text.text = string.Format(Common.GetString("@1017"));
		ccLoseItText_Text.text = string.Format(Common.GetString("@1023"));
	}

	public override void AddClickListener()
	{
		// Both buttons use the ParticleButton onClick event; LoseItButton's ParticleButton is
		// disabled in BeforeOpen and enabled again only when CloseTextOut finishes.
		ccGetButton_ParticleButton.onClick.AddListener (GetFit);
		ccLoseItButton_ParticleButton.onClick.AddListener (LoseFit);
	}

	/// <summary>
	/// Reports step 1 first, then grants the outfit either at once or only when the rewarded video
	/// reports success. On a failed video nothing is granted and the panel stays open as it was.
	/// </summary>
	void GetFit()
	{
		RenveVanHelper.GetNewOutFitMy (1, clothLevel);
		if (AbTest.IsPlayAds ()) {
			AdsManager.ShowRewardAds (AdsManager.ERewardVideoType.GetOutFitButton, (bool success) => {
				if (success) {
					ShowRewardCallBack();
				}
			});
		} else {
			ShowRewardCallBack();
		}
	}

	/// <summary>
	/// Grants the outfit, then reports step 2. The tips flag is set when the best level reaches the
	/// template count plus 1000: with 40 templates, a BestLevel of 1040 or more sets
	/// HomePanel.instance.NoNewLevelTips.
	/// </summary>
	void ShowRewardCallBack()
	{
		GetNewOutFit ();
		RenveVanHelper.GetNewOutFitMy (2, clothLevel);

		if(UserData.BestLevel.GetInt () >= LevelTemplate.Lis().Count+1000)
		{
			HomePanel.instance.NoNewLevelTips = true;
		}
	}
	/// <summary>
	/// Hides the get button first so it cannot be pressed again, then passes clothLevel to
	/// Root.GetNewSkin, rebuilds the preview model for it and leaves the panel.
	/// </summary>
	void GetNewOutFit()
	{
		ccGetButton.SetActive (false);
		Root.GetNewSkin (clothLevel);
		BeforOpenCreateRole (clothLevel);
		NextLevelAndClose ();
	}

	void NextLevelAndClose()
	{
		// Advances the level before swapping panels; LoseFit repeats these two calls itself and
		// adds the ad call after them.
		UIAPI.NextLevel ();
		Root.ChangePanel (UIPanelType.DefultPanel, UIParentLayer.Low, UIPanelType.GetOutFitPanel);
	}
	/// <summary>
	/// Declines the offer: the outfit is not granted, but clothLevel has already left NotGetCloth.
	/// The tips check runs here before reporting step 3, whereas ShowRewardCallBack runs it last.
	/// </summary>
	void LoseFit()
	{
		if(UserData.BestLevel.GetInt () >= LevelTemplate.Lis().Count+1000)
		{
			HomePanel.instance.NoNewLevelTips = true;
		}
		RenveVanHelper.GetNewOutFitMy (3, clothLevel);
		UIAPI.NextLevel ();
		Root.ChangePanel (UIPanelType.DefultPanel, UIParentLayer.Low, UIPanelType.GetOutFitPanel);
		// Called after the panel change, so it follows the switch to DefultPanel.
		Root.Instance.OrilPlayInitialAds(AdsManager.EInserType.NextLevel);
	}
	
	public override void BeforeOpen ()
	{
		StopCoroutine (EntranceEffect());

		// Button, lose text and preview image start hidden at scale zero or alpha zero here and
		// are raised again by EntranceEffect and CloseTextOut after LateOpen.
		ccGetButtonTransform.localScale = Vector3.zero;
		// The lose button stays unclickable until its text animation completes.
		ccLoseItButton_ParticleButton.enabled = false;
		Color tempColor = ccLoseItText_Text.color;
		tempColor.a = 0;
		ccLoseItText_Text.color = tempColor;
		// A null pool is replaced with an empty list so the refill check below can read Count.
		if (NotGetCloth == null) {
			NotGetCloth = new List<int> ();
		}
		if (NotGetCloth.Count <= 0) {
			// The refill happens only when the pool is empty. The refilled list must hold at least
			// one entry, since Random.Range(0, 0) returns 0 and indexing an empty list throws.
			NotGetCloth = Root.NotGetClothLevelMethod ();
		}
		// Integer Random.Range excludes the upper bound, so with 5 entries the index is 0 to 4. It
		// is picked before the branch so both branches can use it.
		int clothIndex = Random.Range (0, NotGetCloth.Count);
		// One-time first offer: when the test flag is on and IsGetOutFitFirst is still 0, the
		// fixed level 1008 is offered unless the player already owns it.
		if (AbTest.IsOpenOutFitPercent () && UserData.IsGetOutFitFirst.GetInt () == 0) {
			clothLevel = 1008;
			// OwnSkin is a '+'-separated list, and every entry must parse with int.Parse. For
			// "1001+1008" the loop sets isRemove, and a random pool entry is offered instead.
			string[] arr = UserData.OwnSkin.GetValue ().Split ('+');
			bool isRemove=false;
			for (int i = 0; i < arr.Length; i++) {
				if (clothLevel==int.Parse(arr[i])) {
					isRemove=true;
				}
			}
			if (isRemove) {
				clothLevel = NotGetCloth [clothIndex];
				NotGetCloth.Remove (clothLevel);
			} else {
				// Removes only the first 1008 in the pool, as List.Remove would; if 1008 is not in
				// the pool, nothing changes.
				for (int i = NotGetCloth.Count - 1; i >= 0; i--) {
					if (NotGetCloth[i]==clothLevel) {
						NotGetCloth.Remove (clothLevel);
						break;
					}
				}
			}
			// Stored as 1 whichever level was picked, so this branch runs at most once.
			UserData.IsGetOutFitFirst.SetValue (1, true);
		} else {
			clothLevel = NotGetCloth [clothIndex];
			NotGetCloth.Remove (clothLevel);
		}

		ccGetButton.SetActive (true);
		// NowSkin is switched to clothLevel only while the preview model is built and is then
		// restored, so after opening it holds the same value as before.
		int savedSkin = UserData.NowSkin.GetInt ();
		UserData.NowSkin.SetValue (clothLevel, true);
		BeforOpenCreateRole (clothLevel);
		UserData.NowSkin.SetValue (savedSkin, true);
		// EntranceEffect grows the preview image from this zero scale.
		ccGetOutFitRawImageTransform.localScale = Vector3.zero;
		// Reports step 0 with the level just chosen.
		RenveVanHelper.GetNewOutFitMy (0, clothLevel);
	}
	/// <summary>
	/// CreateRole decides whether a new model is built; when it returns true, Root.CreateRole is
	/// given the SC_ZJ_Fan01 transform and its result's GameObject is stored in role.
	/// </summary>
	void BeforOpenCreateRole(int skinLevel)
	{
		if (CreateRole (skinLevel)) {
			role = (Root.CreateRole (ccSC_ZJ_Fan01Transform)).gameObject;
			// The CharacterController is destroyed immediately rather than at frame end, so the
			// displayed model has none from here on.
			DestroyImmediate (role.gameObject.GetComponent<CharacterController> ());
		}
	}

	public override void LateOpen ()
	{
		// Both coroutines start together. The promo waits 0.5 s of scaled time while the entrance
		// waits in real time, so a changed Time.timeScale shifts only the promo.
		StartCoroutine (EntranceEffect ());
		StartCoroutine (ShowCross ());
	}

	/// <summary>
	/// Holds the lose text tween so its own completion callback can kill it; it is passed by ref so
	/// FacadeText can write it.
	/// </summary>
	Tweener tweener;

	IEnumerator ShowCross()
	{
		yield return new WaitForSeconds (0.5f);
		// The promo is shown only when the feed list is enabled, using the a, b and c transforms
		// inside CrossPromo; BeforeClose hides it again.
		if (Common.IsFeedListEnabled ()) {
			UIAPI.ShowNewCrossForCenterBottomHop (3, ccCrossPromo_RectTransform, ccaTransform, ccbTransform, cccTransform, true, "FFFFFF");
		}
	}
	
	IEnumerator EntranceEffect()
	{
		// The image scales in over 0.2 s and the button starts 0.1 s later, so the two overlap by
		// 0.1 s. The 3 s timer starts with the button, which puts the lose text at about 3.1 s
		// after LateOpen.
		MyDotween.ScaleEntrance (ccGetOutFitRawImageTransform, 0.2f, null, 1f);
		yield return new WaitForSecondsRealtime (0.1f);
		MyDotween.ScaleEntrance (ccGetButtonTransform, 0.2f, null, 1f);
		MyDotween.Timer (3f, CloseTextOut);
	}

	void CloseTextOut()
	{
		// Animates the lose text with the values 0 and 1 over 0.5 s, after BeforeOpen left its
		// alpha at 0. Only on completion is the lose button enabled and the stored tweener killed.
		MyDotween.FacadeText (ref tweener, ccLoseItText_Text, 0, 1, 0.5f, () => {
			ccLoseItButton_ParticleButton.enabled = true;
			tweener.Kill(false);
		});
	}
	
	public override void BeforeClose ()
	{
		base.BeforeClose ();
		// Hides the cross promo that ShowCross may have shown; this call runs whether or not it
		// was shown.
		UIAPI.HideNewCrossHop (true);
	}
}

/*
 * Shows a short help overlay built on UIBase, in one of two modes chosen by the static
 * newHelpType. On open, BeforInit picks the tip text, decides whether the WeightBgImage mask is
 * shown, and re-enables the panel's background Image. LateOpen then starts a coroutine that
 * disables that Image after one real-time second. Outside Nomal mode, LateOpen also centres the
 * mask's material on the static WeightMaskPos, projected from world space into canvas space. The
 * cc accessors find named descendants on first use and cache them and their components.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
public class NewHelpPanel : UIBase
{
	#region 模块信息

	/// <summary>
	/// These are lazy caches filled by the accessors below. Unity's overloaded null check treats a
	/// destroyed object as null, so its accessor looks it up again.
	/// </summary>
	private GameObject mNewHelpPanel;
	private Transform mNewHelpPanelTransform;
	private RectTransform mNewHelpPanel_RectTransform;
	private CanvasRenderer mNewHelpPanel_CanvasRenderer;
	private Image mNewHelpPanel_Image;

	private GameObject mWeightBgImage;
	private Transform mWeightBgImageTransform;
	private RectTransform mWeightBgImage_RectTransform;
	private CanvasRenderer mWeightBgImage_CanvasRenderer;
	private Image mWeightBgImage_Image;
	private EventPermeate mWeightBgImage_EventPermeate;
	private Guide mWeightBgImage_Guide;

	private GameObject mNewHelpTipsImage;
	private Transform mNewHelpTipsImageTransform;
	private RectTransform mNewHelpTipsImage_RectTransform;
	private CanvasRenderer mNewHelpTipsImage_CanvasRenderer;
	private Image mNewHelpTipsImage_Image;

	private GameObject mTipsText;
	private Transform mTipsTextTransform;
	private RectTransform mTipsText_RectTransform;
	private CanvasRenderer mTipsText_CanvasRenderer;
	private Text mTipsText_Text;

	private GameObject mshouzhi;
	private Transform mshouzhiTransform;
	private Transform mshouzhi_Transform;
	private ParticleSystem mshouzhi_ParticleSystem;
	private ParticleSystemRenderer mshouzhi_ParticleSystemRenderer;

	private GameObject mshouzhi1;
	private Transform mshouzhi1Transform;
	private Transform mshouzhi1_Transform;
	private ParticleSystem mshouzhi1_ParticleSystem;
	private ParticleSystemRenderer mshouzhi1_ParticleSystemRenderer;

	private GameObject mhuan;
	private Transform mhuanTransform;
	private Transform mhuan_Transform;
	private ParticleSystem mhuan_ParticleSystem;
	private ParticleSystemRenderer mhuan_ParticleSystemRenderer;


	public GameObject ccNewHelpPanel
	{
		get
		{
			if (!mNewHelpPanel)
			{
				mNewHelpPanel = this.gameObject;
			}
			return mNewHelpPanel;
		}
	}

	public Transform ccNewHelpPanelTransform
	{
		get
		{
			if (!mNewHelpPanelTransform)
			{
				mNewHelpPanelTransform = ccNewHelpPanel.transform;
			}
			return mNewHelpPanelTransform;
		}
	}

	public RectTransform ccNewHelpPanel_RectTransform
	{
		get
		{
			if (mNewHelpPanel_RectTransform == null)
			{
				mNewHelpPanel_RectTransform = ccNewHelpPanel.GetComponent<RectTransform>();
			}
			return mNewHelpPanel_RectTransform;
		}
	}

	public CanvasRenderer ccNewHelpPanel_CanvasRenderer
	{
		get
		{
			if (mNewHelpPanel_CanvasRenderer == null)
			{
				mNewHelpPanel_CanvasRenderer = ccNewHelpPanel.GetComponent<CanvasRenderer>();
			}
			return mNewHelpPanel_CanvasRenderer;
		}
	}

	public Image ccNewHelpPanel_Image
	{
		get
		{
			if (mNewHelpPanel_Image == null)
			{
				mNewHelpPanel_Image = ccNewHelpPanel.GetComponent<Image>();
			}
			return mNewHelpPanel_Image;
		}
	}

	public GameObject ccWeightBgImage
	{
		get
		{
			if (!mWeightBgImage)
			{
				// Looked up by name among all descendants on first use. BeforInit toggles this
				// object and WeightGuide writes to its Image's material, so both depend on a child
				// named WeightBgImage.
				mWeightBgImage = WJUtils.FindGameObjectByNameInAllChildren(this.gameObject, "WeightBgImage");
			}
			return mWeightBgImage;
		}
	}

	public Transform ccWeightBgImageTransform
	{
		get
		{
			if (!mWeightBgImageTransform)
			{
				mWeightBgImageTransform = ccWeightBgImage.transform;
			}
			return mWeightBgImageTransform;
		}
	}

	public RectTransform ccWeightBgImage_RectTransform
	{
		get
		{
			if (mWeightBgImage_RectTransform == null)
			{
				mWeightBgImage_RectTransform = ccWeightBgImage.GetComponent<RectTransform>();
			}
			return mWeightBgImage_RectTransform;
		}
	}

	public CanvasRenderer ccWeightBgImage_CanvasRenderer
	{
		get
		{
			if (mWeightBgImage_CanvasRenderer == null)
			{
				mWeightBgImage_CanvasRenderer = ccWeightBgImage.GetComponent<CanvasRenderer>();
			}
			return mWeightBgImage_CanvasRenderer;
		}
	}

	public Image ccWeightBgImage_Image
	{
		get
		{
			if (mWeightBgImage_Image == null)
			{
				mWeightBgImage_Image = ccWeightBgImage.GetComponent<Image>();
			}
			return mWeightBgImage_Image;
		}
	}

	public EventPermeate ccWeightBgImage_EventPermeate
	{
		get
		{
			if (mWeightBgImage_EventPermeate == null)
			{
				mWeightBgImage_EventPermeate = ccWeightBgImage.GetComponent<EventPermeate>();
			}
			return mWeightBgImage_EventPermeate;
		}
	}

	public Guide ccWeightBgImage_Guide
	{
		get
		{
			if (mWeightBgImage_Guide == null)
			{
				mWeightBgImage_Guide = ccWeightBgImage.GetComponent<Guide>();
			}
			return mWeightBgImage_Guide;
		}
	}

	public GameObject ccNewHelpTipsImage
	{
		get
		{
			if (!mNewHelpTipsImage)
			{
				mNewHelpTipsImage = WJUtils.FindGameObjectByNameInAllChildren(this.gameObject, "NewHelpTipsImage");
			}
			return mNewHelpTipsImage;
		}
	}

	public Transform ccNewHelpTipsImageTransform
	{
		get
		{
			if (!mNewHelpTipsImageTransform)
			{
				mNewHelpTipsImageTransform = ccNewHelpTipsImage.transform;
			}
			return mNewHelpTipsImageTransform;
		}
	}

	public RectTransform ccNewHelpTipsImage_RectTransform
	{
		get
		{
			if (mNewHelpTipsImage_RectTransform == null)
			{
				mNewHelpTipsImage_RectTransform = ccNewHelpTipsImage.GetComponent<RectTransform>();
			}
			return mNewHelpTipsImage_RectTransform;
		}
	}

	public CanvasRenderer ccNewHelpTipsImage_CanvasRenderer
	{
		get
		{
			if (mNewHelpTipsImage_CanvasRenderer == null)
			{
				mNewHelpTipsImage_CanvasRenderer = ccNewHelpTipsImage.GetComponent<CanvasRenderer>();
			}
			return mNewHelpTipsImage_CanvasRenderer;
		}
	}

	public Image ccNewHelpTipsImage_Image
	{
		get
		{
			if (mNewHelpTipsImage_Image == null)
			{
				mNewHelpTipsImage_Image = ccNewHelpTipsImage.GetComponent<Image>();
			}
			return mNewHelpTipsImage_Image;
		}
	}

	public GameObject ccTipsText
	{
		get
		{
			if (!mTipsText)
			{
				mTipsText = WJUtils.FindGameObjectByNameInAllChildren(this.gameObject, "TipsText");
			}
			return mTipsText;
		}
	}

	public Transform ccTipsTextTransform
	{
		get
		{
			if (!mTipsTextTransform)
			{
				mTipsTextTransform = ccTipsText.transform;
			}
			return mTipsTextTransform;
		}
	}

	public RectTransform ccTipsText_RectTransform
	{
		get
		{
			if (mTipsText_RectTransform == null)
			{
				mTipsText_RectTransform = ccTipsText.GetComponent<RectTransform>();
			}
			return mTipsText_RectTransform;
		}
	}

	public CanvasRenderer ccTipsText_CanvasRenderer
	{
		get
		{
			if (mTipsText_CanvasRenderer == null)
			{
				mTipsText_CanvasRenderer = ccTipsText.GetComponent<CanvasRenderer>();
			}
			return mTipsText_CanvasRenderer;
		}
	}

	public Text ccTipsText_Text
	{
		get
		{
			if (mTipsText_Text == null)
			{
				mTipsText_Text = ccTipsText.GetComponent<Text>();
			}
			return mTipsText_Text;
		}
	}

	public GameObject ccshouzhi
	{
		get
		{
			if (!mshouzhi)
			{
				mshouzhi = WJUtils.FindGameObjectByNameInAllChildren(this.gameObject, "shouzhi");
			}
			return mshouzhi;
		}
	}

	public Transform ccshouzhiTransform
	{
		get
		{
			if (!mshouzhiTransform)
			{
				mshouzhiTransform = ccshouzhi.transform;
			}
			return mshouzhiTransform;
		}
	}

	/// <summary>
	/// Yields the same Transform as ccshouzhiTransform, fetched through GetComponent and held in a
	/// separate cache field.
	/// </summary>
	public Transform ccshouzhi_Transform
	{
		get
		{
			if (mshouzhi_Transform == null)
			{
				mshouzhi_Transform = ccshouzhi.GetComponent<Transform>();
			}
			return mshouzhi_Transform;
		}
	}

	public ParticleSystem ccshouzhi_ParticleSystem
	{
		get
		{
			if (mshouzhi_ParticleSystem == null)
			{
				mshouzhi_ParticleSystem = ccshouzhi.GetComponent<ParticleSystem>();
			}
			return mshouzhi_ParticleSystem;
		}
	}

	public ParticleSystemRenderer ccshouzhi_ParticleSystemRenderer
	{
		get
		{
			if (mshouzhi_ParticleSystemRenderer == null)
			{
				mshouzhi_ParticleSystemRenderer = ccshouzhi.GetComponent<ParticleSystemRenderer>();
			}
			return mshouzhi_ParticleSystemRenderer;
		}
	}

	public GameObject ccshouzhi1
	{
		get
		{
			if (!mshouzhi1)
			{
				mshouzhi1 = WJUtils.FindGameObjectByNameInAllChildren(this.gameObject, "shouzhi1");
			}
			return mshouzhi1;
		}
	}

	public Transform ccshouzhi1Transform
	{
		get
		{
			if (!mshouzhi1Transform)
			{
				mshouzhi1Transform = ccshouzhi1.transform;
			}
			return mshouzhi1Transform;
		}
	}

	public Transform ccshouzhi1_Transform
	{
		get
		{
			if (mshouzhi1_Transform == null)
			{
				mshouzhi1_Transform = ccshouzhi1.GetComponent<Transform>();
			}
			return mshouzhi1_Transform;
		}
	}

	public ParticleSystem ccshouzhi1_ParticleSystem
	{
		get
		{
			if (mshouzhi1_ParticleSystem == null)
			{
				mshouzhi1_ParticleSystem = ccshouzhi1.GetComponent<ParticleSystem>();
			}
			return mshouzhi1_ParticleSystem;
		}
	}

	public ParticleSystemRenderer ccshouzhi1_ParticleSystemRenderer
	{
		get
		{
			if (mshouzhi1_ParticleSystemRenderer == null)
			{
				mshouzhi1_ParticleSystemRenderer = ccshouzhi1.GetComponent<ParticleSystemRenderer>();
			}
			return mshouzhi1_ParticleSystemRenderer;
		}
	}

	public GameObject cchuan
	{
		get
		{
			if (!mhuan)
			{
				mhuan = WJUtils.FindGameObjectByNameInAllChildren(this.gameObject, "huan");
			}
			return mhuan;
		}
	}

	public Transform cchuanTransform
	{
		get
		{
			if (!mhuanTransform)
			{
				mhuanTransform = cchuan.transform;
			}
			return mhuanTransform;
		}
	}

	public Transform cchuan_Transform
	{
		get
		{
			if (mhuan_Transform == null)
			{
				mhuan_Transform = cchuan.GetComponent<Transform>();
			}
			return mhuan_Transform;
		}
	}

	public ParticleSystem cchuan_ParticleSystem
	{
		get
		{
			if (mhuan_ParticleSystem == null)
			{
				mhuan_ParticleSystem = cchuan.GetComponent<ParticleSystem>();
			}
			return mhuan_ParticleSystem;
		}
	}

	public ParticleSystemRenderer cchuan_ParticleSystemRenderer
	{
		get
		{
			if (mhuan_ParticleSystemRenderer == null)
			{
				mhuan_ParticleSystemRenderer = cchuan.GetComponent<ParticleSystemRenderer>();
			}
			return mhuan_ParticleSystemRenderer;
		}
	}

	#endregion

	#region 动态添加监听事件
	/// <summary>
	/// BeforInit and WeightGuide both read this mode, and any value other than Nomal shows and
	/// positions the mask. Being static, it keeps its last value across opens and across panel
	/// instances.
	/// </summary>
	public static NewHelpType newHelpType = NewHelpType.Nomal;
	/// <summary>
	/// This is the world-space point the mask is centred on outside Nomal mode. It stays
	/// Vector3.zero until set, which centres the mask wherever the world origin lands on screen.
	/// </summary>
	public static Vector3 WeightMaskPos = Vector3.zero;
	/// <summary>
	/// Adds nothing to the base initialisation.
	/// </summary>
	public override void Init()
    {	
		base.Init();
    }

	
	public override void BeforeOpen()
	{
		BeforInit();
	}

	/// <summary>
	/// Runs each time BeforeOpen does, so text and mask visibility follow the current newHelpType.
	/// </summary>
	private void BeforInit()
	{
		// Nomal mode hides the mask and uses the text for key @1073 from Common.GetString. Every
		// other mode shows the mask and uses key @1074.
		if (newHelpType == NewHelpType.Nomal)
        {
			ccWeightBgImage.SetActive(false);
			ccTipsText_Text.text = string.Format(Common.GetString("@1073"));
		}
        else
        {
			ccWeightBgImage.SetActive(true);
			ccTipsText_Text.text = string.Format(Common.GetString("@1074"));
        }
		// Re-enabled on every open because CloseSelf turns it off one second after the previous
		// open.
		ccNewHelpPanel_Image.enabled = true; 
	}

	/// <summary>
	/// Both calls and BeforInit read the static newHelpType. If it changes between BeforeOpen and
	/// LateOpen, the mask's visibility and its positioning can disagree.
	/// </summary>
	public override void LateOpen()
    {
		// StartCoroutine ties the timer to this MonoBehaviour, so deactivating the panel's
		// GameObject stops it. Reopening within a second starts a second timer while the first can
		// still disable the Image.
		StartCoroutine(CloseSelf());
		WeightGuide();
    }

	private void WeightGuide()
    {
		if (newHelpType != NewHelpType.Nomal)
		{
			Vector2 pos;
			// The world point goes through the main camera to screen pixels, then through the UI
			// camera into the root canvas's local space. For a 1080×1920 canvas at scale 1 with a
			// centred pivot, screen (540, 960) gives pos (0, 0) and (740, 960) gives (200, 0).
			Vector2 screenPos = RectTransformUtility.WorldToScreenPoint(Camera.main, NewHelpPanel.WeightMaskPos);
			RectTransformUtility.ScreenPointToLocalPointInRectangle(Root.Instance.ccCanvasTransform as RectTransform, screenPos, Root.Instance.ccUICamera_Camera, out pos);
			// The canvas-local point goes into _Center with z and w at zero, and _Silder is set to
			// 130. Both go on the material the Image renders with. These names must match the
			// shader's property names, or setting them has no visible effect.
			ccWeightBgImage_Image.material.SetVector("_Center", new Vector4(pos.x, pos.y, 0, 0));
			ccWeightBgImage_Image.material.SetFloat("_Silder", 130);
		}
	}

	private IEnumerator CloseSelf()
	{
		// WaitForSecondsRealtime counts unscaled time, so the one-second delay still ends when
		// Time.timeScale is 0.
		yield return new WaitForSecondsRealtime(1);
		ccNewHelpPanel_Image.enabled = false;
	}
	#endregion

	/// <summary>
	/// Only defers to the base close handling.
	/// </summary>
	public override void BeforeClose()
	{
		base.BeforeClose();
	}
}

/*
 * Shows the player's gold amount in a panel built on UIBase. Each named child (the image, its
 * inner image and the text) is searched for among the panel's descendants on first use and then
 * cached. Every component accessor goes through those cached objects. Init stores the panel in a
 * static field and lowers the image on iPhone X series devices. BeforeOpen writes the current gold
 * value into the text each time the panel opens.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class MoneyPanel : UIBase
{
	#region 模块信息

	/// <summary>
	/// These are the backing caches for the accessors below, and each stays null until its accessor
	/// first runs. Unity's overloaded null check makes a destroyed object read as null, so the
	/// accessor fetches it again.
	/// </summary>
	private GameObject mMoneyPanel;
	private Transform mMoneyPanelTransform;
	private RectTransform mMoneyPanel_RectTransform;

	private GameObject mMoneyImage;
	private Transform mMoneyImageTransform;
	private RectTransform mMoneyImage_RectTransform;
	private CanvasRenderer mMoneyImage_CanvasRenderer;
	private Image mMoneyImage_Image;
	private CanvasGroup mMoneyImage_CanvasGroup;

	private GameObject mMoneyChildImage;
	private Transform mMoneyChildImageTransform;
	private RectTransform mMoneyChildImage_RectTransform;
	private CanvasRenderer mMoneyChildImage_CanvasRenderer;
	private Image mMoneyChildImage_Image;

	private GameObject mMoneyText;
	private Transform mMoneyTextTransform;
	private RectTransform mMoneyText_RectTransform;
	private CanvasRenderer mMoneyText_CanvasRenderer;
	private Text mMoneyText_Text;


	/// <summary>
	/// Returns the panel's own GameObject, and the other panel accessors derive from it.
	/// </summary>
	public GameObject ccMoneyPanel
	{
		get
		{
			if (!mMoneyPanel)
			{
				mMoneyPanel = this.gameObject;
			}
			return mMoneyPanel;
		}
	}

	public Transform ccMoneyPanelTransform
	{
		get
		{
			if (!mMoneyPanelTransform)
			{
				mMoneyPanelTransform = ccMoneyPanel.transform;
			}
			return mMoneyPanelTransform;
		}
	}

	public RectTransform ccMoneyPanel_RectTransform
	{
		get
		{
			if (mMoneyPanel_RectTransform == null)
			{
				mMoneyPanel_RectTransform = ccMoneyPanel.GetComponent<RectTransform>();
			}
			return mMoneyPanel_RectTransform;
		}
	}

	/// <summary>
	/// Searches all descendants for a child named MoneyImage on first access. Every MoneyImage
	/// accessor below goes through this lookup, so all of them depend on that exact child name.
	/// </summary>
	public GameObject ccMoneyImage
	{
		get
		{
			if (!mMoneyImage)
			{
				mMoneyImage = WJUtils.FindGameObjectByNameInAllChildren(this.gameObject, "MoneyImage");
			}
			return mMoneyImage;
		}
	}

	public Transform ccMoneyImageTransform
	{
		get
		{
			if (!mMoneyImageTransform)
			{
				mMoneyImageTransform = ccMoneyImage.transform;
			}
			return mMoneyImageTransform;
		}
	}

	public RectTransform ccMoneyImage_RectTransform
	{
		get
		{
			if (mMoneyImage_RectTransform == null)
			{
				mMoneyImage_RectTransform = ccMoneyImage.GetComponent<RectTransform>();
			}
			return mMoneyImage_RectTransform;
		}
	}

	public CanvasRenderer ccMoneyImage_CanvasRenderer
	{
		get
		{
			if (mMoneyImage_CanvasRenderer == null)
			{
				mMoneyImage_CanvasRenderer = ccMoneyImage.GetComponent<CanvasRenderer>();
			}
			return mMoneyImage_CanvasRenderer;
		}
	}

	public Image ccMoneyImage_Image
	{
		get
		{
			if (mMoneyImage_Image == null)
			{
				mMoneyImage_Image = ccMoneyImage.GetComponent<Image>();
			}
			return mMoneyImage_Image;
		}
	}

	/// <summary>
	/// GetComponent returns null when the component is absent. In that case the cache stays null
	/// and every read repeats the GetComponent call.
	/// </summary>
	public CanvasGroup ccMoneyImage_CanvasGroup
	{
		get
		{
			if (mMoneyImage_CanvasGroup == null)
			{
				mMoneyImage_CanvasGroup = ccMoneyImage.GetComponent<CanvasGroup>();
			}
			return mMoneyImage_CanvasGroup;
		}
	}

	public GameObject ccMoneyChildImage
	{
		get
		{
			if (!mMoneyChildImage)
			{
				mMoneyChildImage = WJUtils.FindGameObjectByNameInAllChildren(this.gameObject, "MoneyChildImage");
			}
			return mMoneyChildImage;
		}
	}

	public Transform ccMoneyChildImageTransform
	{
		get
		{
			if (!mMoneyChildImageTransform)
			{
				mMoneyChildImageTransform = ccMoneyChildImage.transform;
			}
			return mMoneyChildImageTransform;
		}
	}

	public RectTransform ccMoneyChildImage_RectTransform
	{
		get
		{
			if (mMoneyChildImage_RectTransform == null)
			{
				mMoneyChildImage_RectTransform = ccMoneyChildImage.GetComponent<RectTransform>();
			}
			return mMoneyChildImage_RectTransform;
		}
	}

	public CanvasRenderer ccMoneyChildImage_CanvasRenderer
	{
		get
		{
			if (mMoneyChildImage_CanvasRenderer == null)
			{
				mMoneyChildImage_CanvasRenderer = ccMoneyChildImage.GetComponent<CanvasRenderer>();
			}
			return mMoneyChildImage_CanvasRenderer;
		}
	}

	public Image ccMoneyChildImage_Image
	{
		get
		{
			if (mMoneyChildImage_Image == null)
			{
				mMoneyChildImage_Image = ccMoneyChildImage.GetComponent<Image>();
			}
			return mMoneyChildImage_Image;
		}
	}

	public GameObject ccMoneyText
	{
		get
		{
			if (!mMoneyText)
			{
				mMoneyText = WJUtils.FindGameObjectByNameInAllChildren(this.gameObject, "MoneyText");
			}
			return mMoneyText;
		}
	}

	public Transform ccMoneyTextTransform
	{
		get
		{
			if (!mMoneyTextTransform)
			{
				mMoneyTextTransform = ccMoneyText.transform;
			}
			return mMoneyTextTransform;
		}
	}

	public RectTransform ccMoneyText_RectTransform
	{
		get
		{
			if (mMoneyText_RectTransform == null)
			{
				mMoneyText_RectTransform = ccMoneyText.GetComponent<RectTransform>();
			}
			return mMoneyText_RectTransform;
		}
	}

	public CanvasRenderer ccMoneyText_CanvasRenderer
	{
		get
		{
			if (mMoneyText_CanvasRenderer == null)
			{
				mMoneyText_CanvasRenderer = ccMoneyText.GetComponent<CanvasRenderer>();
			}
			return mMoneyText_CanvasRenderer;
		}
	}

	public Text ccMoneyText_Text
	{
		get
		{
			if (mMoneyText_Text == null)
			{
				mMoneyText_Text = ccMoneyText.GetComponent<Text>();
			}
			return mMoneyText_Text;
		}
	}

	#endregion

	/// <summary>
	/// Init sets this to the most recently initialised panel. It stays null until some MoneyPanel
	/// has run Init.
	/// </summary>
	public static MoneyPanel instance;

	public override void Init()
	{
		base.Init();
		instance = this;

		// On iPhone X series devices the image drops by 120 anchored units, so (0, -50, 0) becomes
		// (0, -170, 0). The two-argument Vector3 constructor sets z to 0.
		if (WJUtils.IsIphoneXSeries())
		{
			ccMoneyImage_RectTransform.anchoredPosition3D = new Vector3(ccMoneyImage_RectTransform.anchoredPosition3D.x, ccMoneyImage_RectTransform.anchoredPosition3D.y - 120f);
		}
	}

	public override void BeforeOpen()
	{
		// This runs on every open, so the text shows the gold value at that moment. Nothing here
		// updates it while the panel stays open.
		this.ccMoneyText_Text.text = UserData.Gold.GetValue();
	}
}

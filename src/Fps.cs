/*
 * Measures the frame rate and shows it in a child Text object named "FPSText". Cached accessors
 * resolve the root object, the child and their components on first use. Start sets the time
 * baseline. Update counts frames and, once per interval, turns the count into an average rate and
 * writes it as text.
 */
using UnityEngine;
using UnityEngine.UI;

public class Fps : UIBase
{
    private GameObject mFps;
    public GameObject ccFps
    {
        get
        {
            // Unity's overloaded truth test treats a destroyed object as missing, so the cache
            // would refill from this component's own game object.
            if (!mFps)
            {
                mFps = this.gameObject;
            }
            return mFps;
        }
    }

    private Transform mFpsTransform;
    public Transform ccFpsTransform
    {
        get
        {
            if (!mFpsTransform)
            {
                mFpsTransform = ccFps.transform;
            }
            return mFpsTransform;
        }
    }

    private RectTransform mFps_RectTransform;
    public RectTransform ccFps_RectTransform
    {
        get
        {
            if (mFps_RectTransform == null)
            {
                mFps_RectTransform = ccFps.GetComponent<RectTransform>();
            }
            return mFps_RectTransform;
        }
    }

    private CanvasRenderer mFps_CanvasRenderer;
    public CanvasRenderer ccFps_CanvasRenderer
    {
        get
        {
            if (mFps_CanvasRenderer == null)
            {
                mFps_CanvasRenderer = ccFps.GetComponent<CanvasRenderer>();
            }
            return mFps_CanvasRenderer;
        }
    }

    private GameObject mFPSText;
    public GameObject ccFPSText
    {
        get
        {
            if (!mFPSText)
            {
                // The child is looked up once by name through WJUtils and cached; every FPSText
                // accessor below depends on this lookup.
                mFPSText = WJUtils.FindGameObjectByNameInAllChildren(this.gameObject, "FPSText");
            }
            return mFPSText;
        }
    }

    private Transform mFPSTextTransform;
    public Transform ccFPSTextTransform
    {
        get
        {
            if (!mFPSTextTransform)
            {
                mFPSTextTransform = ccFPSText.transform;
            }
            return mFPSTextTransform;
        }
    }

    private RectTransform mFPSText_RectTransform;
    public RectTransform ccFPSText_RectTransform
    {
        get
        {
            if (mFPSText_RectTransform == null)
            {
                mFPSText_RectTransform = ccFPSText.GetComponent<RectTransform>();
            }
            return mFPSText_RectTransform;
        }
    }

    private CanvasRenderer mFPSText_CanvasRenderer;
    public CanvasRenderer ccFPSText_CanvasRenderer
    {
        get
        {
            if (mFPSText_CanvasRenderer == null)
            {
                mFPSText_CanvasRenderer = ccFPSText.GetComponent<CanvasRenderer>();
            }
            return mFPSText_CanvasRenderer;
        }
    }

    private Text mFPSText_Text;
    public Text ccFPSText_Text
    {
        get
        {
            if (mFPSText_Text == null)
            {
                mFPSText_Text = ccFPSText.GetComponent<Text>();
            }
            return mFPSText_Text;
        }
    }

    /// <summary>
    /// Seconds between readouts; being public, it can be set in the Inspector.
    /// </summary>
    public float f_UpdateInterval = 0.5f;
    private float f_LastInterval;
    private int i_Frames;
    private float f_Fps;

    // Use this for initialization
    void Start()
    {
        // Baseline for the first window; real time is used so changes to Time.timeScale do not
        // skew the rate.
        f_LastInterval = Time.realtimeSinceStartup;
        i_Frames = 0;
    }

    public override void BeforeOpen()
    {
    }

    // Update is called once per frame
    void Update()
    {
        i_Frames++;
        // The strict comparison keeps the elapsed time above the interval, so with a non-negative
        // interval the division below never divides by zero.
        if (Time.realtimeSinceStartup > f_LastInterval + f_UpdateInterval)
        {
            // Average over the window, for example 31 frames over 0.52 s gives about 59.6.
            f_Fps = i_Frames / (Time.realtimeSinceStartup - f_LastInterval);
            i_Frames = 0;
            f_LastInterval = Time.realtimeSinceStartup;
            // With no format argument, the value prints with its full decimal digits.
            ccFPSText_Text.text = "FPS:" + f_Fps.ToString();
        }
    }
}

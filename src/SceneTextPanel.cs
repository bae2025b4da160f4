/*
 * Shows pooled floating scene texts in response to events. Init creates the lists and subscribes
 * to "SCENE_TEXT" and "KILLHOSTAGE". ShowTextItem reuses an inactive item of the requested type or
 * instantiates a new one. FacadeHostage hides hostage items, and OnDestroy unsubscribes. Init must
 * run before any event arrives, since the lists are created there.
 */
using UnityEngine;
using System.Collections.Generic;

public class SceneTextPanel : UIBase
{
    #region 组件变量
    GameObject mSceneTextPanel;
    private Transform mSceneTextPanelTransform;
    private RectTransform mSceneTextPanel_RectTransform;
    private CanvasRenderer mSceneTextPanel_CanvasRenderer;
    #endregion
    #region 属性 
    public GameObject ccSceneTextPanel
    {
        get
        {
            // Unity's bool conversion treats a destroyed object as false, so the cached reference
            // is fetched again in that case.
            if (!mSceneTextPanel)
            {
                mSceneTextPanel = gameObject;
            }
            return mSceneTextPanel;
        }


    }

    public Transform ccSceneTextPanelTransform
    {
        get
        {
            if (!mSceneTextPanelTransform)
            {
                mSceneTextPanelTransform = ccSceneTextPanel.transform;
            }
            return mSceneTextPanelTransform;
        }
    }

    public RectTransform ccSceneTextPanel_RectTransform
    {
        get
        {
            if (mSceneTextPanel_RectTransform == null)
            {
                mSceneTextPanel_RectTransform = ccSceneTextPanel.GetComponent<RectTransform>();
            }
            return mSceneTextPanel_RectTransform;
        }
    }

    public CanvasRenderer ccSceneTextPanel_CanvasRenderer
    {
        get
        {
            if (mSceneTextPanel_CanvasRenderer == null)
            {
                mSceneTextPanel_CanvasRenderer = ccSceneTextPanel.GetComponent<CanvasRenderer>();
            }
            return mSceneTextPanel_CanvasRenderer;
        }

    }
    #endregion
    public override void Init()
    {
        base.Init();
        // HostageImages is static, so each Init replaces the list shared by all panels.
        TextItem = new List<TextItemBase>();
        HostageImages = new List<GameObject>();
        AddEvent();
    }

    public override void BeforeOpen()
    {
    }

    private void AddEvent()
    {
        SingletonTemplate<EventManager>.Instance.AddListener("SCENE_TEXT", ShowTextItem);
        SingletonTemplate<EventManager>.Instance.AddListener("KILLHOSTAGE", FacadeHostage);
    }

    private List<TextItemBase> TextItem;
    private void ShowTextItem(params object[] pram)
    {
        // pram[0] must be a TextType and pram[1] a Vector3, or the casts throw.
        TextType iTextType = (TextType)pram[0];
        //这个值是播放伤害飘字的图标显示的位置（因为伤害飘字的预制体的父节点是固定的，所以不能直接赋值，而伤感飘字的图标显示位置是按照伤害飘字的图标位置显示的，所以坐标需要转化，故传入一个世界坐标）
        Vector3 iWorldPosition = (Vector3)pram[1];
        // Only inactive items are reused. For example, with two damage texts still playing, a
        // third request creates a third instance.
        for (int i = 0; i < TextItem.Count; i++)
        {
            if (iTextType == TextItem[i].textType && !TextItem[i].gameObject.activeSelf)
            {
                if (iTextType == TextType.HostageImageText)
                {
                    // Hostage items also store the world point before animating.
                    TextItem[i].worldPoint = iWorldPosition;
                }


                TextItem[i].DoAni(iWorldPosition);
                return;
            }

        }

        CreateTextItem(iTextType, iWorldPosition);

    }


    private void CreateTextItem(TextType textType, Vector3 worldPoint)
    {
        string iTextTypeName = textType.ToString();
        // The prefab path comes from the enum name, so TextType.HostageImageText loads
        // "UI/Item/SceneText/HostageImageText".
        string textItemPath = "UI/Item/SceneText/" + iTextTypeName;
        GameObject iTextItem = LoadPrefab.InstantiateDump(textItemPath, gameObject);
        TextItem.Add(iTextItem.GetComponent<TextItemBase>());
        TextItem[TextItem.Count - 1].InitData(textType, worldPoint);
        if (textType == TextType.HostageImageText)
        {
            HostageImages.Add(iTextItem);
        }
    }


    public static List<GameObject> HostageImages;
    private void FacadeHostage(params object[] pram)
    {
        // Hiding the items makes them reusable by ShowTextItem. HostageImages itself is left
        // unchanged.
        for (int i = 0; i < TextItem.Count; i++)
        {
            if (TextItem[i].textType == TextType.HostageImageText)
            {
                TextItem[i].gameObject.SetActive(false);
            }
        }
    }
    private void OnDestroy()
    {
        // Removing the listeners keeps the event manager from calling into a destroyed panel.
        SingletonTemplate<EventManager>.Instance.RemoveListener("SCENE_TEXT", ShowTextItem);
        SingletonTemplate<EventManager>.Instance.RemoveListener("KILLHOSTAGE", FacadeHostage);
    }
}

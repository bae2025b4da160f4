/*
 * Floating label kept over a world point. InitData sets the type and the text for textKey, then
 * DoAni stores the point, shows the object and places it. Every LateUpdate maps worldPoint through
 * the main camera to the screen, then into the parent's rect through Root's UI camera.
 * HostageImageText labels stay up; other types restart a one-second MyDotween.FacadeText fade
 * whose callback hides the object.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 场景飘字：在世界坐标对应的界面位置显示 textKey 的文字。
/// 人质头像文字一直跟随 worldPoint，直到被隐藏；其他文字 1 秒内淡出后隐藏，等待复用。
/// </summary>
public class TextItemBase : MonoBehaviour
{
    public TextType textType;
    public Vector3 worldPoint;
    //StringsTemplate 的键，在预制体中设置
    public string textKey;

    private Tweener tweener;
    private Text mText;
    public Text ccText
    {
        get
        {
            if (mText == null)
            {
                mText = GetComponent<Text>();
            }
            return mText;
        }
    }

    public void InitData(TextType _textType, Vector3 _worldPoint)
    {
        textType = _textType;
        ccText.text = Common.GetString(textKey);
        DoAni(_worldPoint);
    }

    public void DoAni(Vector3 _worldPoint)
    {
        worldPoint = _worldPoint;
        gameObject.SetActive(true);
        LateUpdate();
        if (textType == TextType.HostageImageText) return;
        // Stops a fade left from an earlier call so the reused label runs only one.
        tweener.Kill();
        MyDotween.FacadeText(ref tweener, ccText, 1f, 0f, 1f, () => gameObject.SetActive(false));
    }

    //世界坐标转为父节点下的界面坐标
    void LateUpdate()
    {
        Vector2 pos;
        Vector2 screenPos = RectTransformUtility.WorldToScreenPoint(Camera.main, worldPoint);
        RectTransformUtility.ScreenPointToLocalPointInRectangle(transform.parent as RectTransform, screenPos, Root.Instance.ccUICamera_Camera, out pos);
        transform.localPosition = pos;
    }
}

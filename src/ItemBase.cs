/*
 * Base for list entries in a ToggleGroup: InitStart hooks the Toggle on this object so each value
 * change reaches FlushUI, which records the state in IsChoose. Subclasses extend both methods, and
 * ResetData clears the flag.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 列表项基类：由 Toggle 驱动，选中状态变化时调用 FlushUI
/// </summary>
public class ItemBase : MonoBehaviour
{
    public Toggle toggle;
    //是否已选中
    public bool IsChoose;

    public virtual void InitStart(ToggleGroup _toggleGroup, int level = 1001)
    {
        toggle = GetComponent<Toggle>();
        toggle.group = _toggleGroup;
        toggle.onValueChanged.AddListener(FlushUI);
    }

    public virtual void ResetData()
    {
        IsChoose = false;
    }

    public virtual void FlushUI(bool isOn)
    {
        IsChoose = isOn;
    }
}

/*
 * Keeps one panel instance per type. Open builds a panel the first time from
 * Resources/UIPanel/<type name> under the layer object Root gives, and runs its one-time Init,
 * TextInit and AddClickListener. On every open it then calls BeforeOpen, activates the panel,
 * moves it last among its siblings and calls LateOpen. Close ignores unknown or already hidden
 * panels; otherwise it calls BeforeClose and hides the panel.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 界面管理：每种界面只加载一次，放在 Root 对应的层下
/// </summary>
public class UIManager
{
    private Dictionary<UIPanelType, UIBase> panels = new Dictionary<UIPanelType, UIBase>();

    public UIBase GetUIPanel(UIPanelType type)
    {
        UIBase panel;
        panels.TryGetValue(type, out panel);
        return panel;
    }

    public void Open(UIPanelType type, UIParentLayer layer)
    {
        UIBase panel = GetUIPanel(type);
        if (panel == null)
        {
            // The layer counts only at creation; a later Open with another layer keeps the panel
            // where it was first placed.
            GameObject go = LoadPrefab.InstantiateDump("UIPanel/" + type, GetLayer(layer));
            panel = go.GetComponent<UIBase>();
            panels[type] = panel;
            panel.Init();
            panel.TextInit();
            panel.AddClickListener();
        }
        panel.BeforeOpen();
        panel.gameObject.SetActive(true);
        panel.transform.SetAsLastSibling();
        panel.LateOpen();
    }

    public void Close(UIPanelType type)
    {
        UIBase panel = GetUIPanel(type);
        if (panel == null || !panel.gameObject.activeSelf) return;
        panel.BeforeClose();
        panel.gameObject.SetActive(false);
    }

    private GameObject GetLayer(UIParentLayer layer)
    {
        switch (layer)
        {
            case UIParentLayer.Loading: return Root.Instance.ccLoading;
            case UIParentLayer.Middle: return Root.Instance.ccMiddle;
            case UIParentLayer.High: return Root.Instance.ccHigh;
            case UIParentLayer.System: return Root.Instance.ccSystem;
            default: return Root.Instance.ccLow;
        }
    }
}

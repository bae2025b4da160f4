/*
 * Reports whether the first active touch lies over any UI element found by the current
 * EventSystem's raycasters. With no touches it returns false, and mouse input is not checked.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System.Collections.Generic;
 
public class ClickIsOverUI
{
 
    /// <summary>
    /// Reused across calls so each query does not allocate a new list.
    /// </summary>
    static List<RaycastResult> results=new List<RaycastResult>();
    public static bool IsPointerOverUIObject()
    {
        PointerEventData eventData = new PointerEventData(EventSystem.current);
        if (Input.touchCount > 0)
        {
            eventData.position = Input.GetTouch(0).position;
            results.Clear();
            EventSystem.current.RaycastAll(eventData, results);
            return results.Count > 0;
        }
        return false;
    }
 
}

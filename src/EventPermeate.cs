/*
 * Forwards pointer down, pointer up and click from this object to target, which is assigned from
 * code, but only when target is also under the pointer.
 */
using UnityEngine.EventSystems;
using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// 穿透（已经被UI屏蔽的事件）
/// 聊天框背后的按钮点击屏蔽了，必须发送消息后聊天框关闭才能点击按钮，在这种情况下，可以点击聊天框来关闭聊天框时，穿透点击到背后的按钮
/// </summary>
public class EventPermeate : MonoBehaviour, IPointerClickHandler, IPointerDownHandler, IPointerUpHandler
{
    //被隐藏的对象
    [HideInInspector]
    public GameObject target;

    public void OnPointerDown(PointerEventData eventData)
    {
        PassEvent(eventData, ExecuteEvents.pointerDownHandler);
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        PassEvent(eventData, ExecuteEvents.pointerUpHandler);
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        PassEvent(eventData, ExecuteEvents.pointerClickHandler);
    }

    public void PassEvent<T>(PointerEventData data, ExecuteEvents.EventFunction<T> function) where T : IEventSystemHandler
    {
        List<RaycastResult> results = new List<RaycastResult>();
        // RaycastAll returns every UI hit at the pointer, including objects hidden behind this
        // one. The event goes to target only if it is among them; otherwise the event is dropped.
        EventSystem.current.RaycastAll(data, results);
        for (int i = 0; i < results.Count; i++)
        {
            if (target == results[i].gameObject)
            {
                ExecuteEvents.Execute(results[i].gameObject, data, function);
                break;
            }
        }
    }
}

/*
 * Keeps handlers per event name in lists: AddListener appends, so a handler added twice runs
 * twice, and RemoveListener drops one matching entry. Dispatch runs a snapshot in registration
 * order, so changes made by a handler apply from the next dispatch; unknown names do nothing.
 */
using System.Collections.Generic;

public delegate void Handler(params object[] pram);

/// <summary>
/// 事件管理：按事件名保存监听，派发时遍历监听的副本，监听里可以安全地增删监听
/// </summary>
public class EventManager : SingletonTemplate<EventManager>
{
    private Dictionary<string, List<Handler>> listeners = new Dictionary<string, List<Handler>>();

    public void AddListener(string type, Handler handler)
    {
        List<Handler> list;
        if (!listeners.TryGetValue(type, out list))
        {
            list = new List<Handler>();
            listeners.Add(type, list);
        }
        list.Add(handler);
    }

    //委托相等即移除（同一对象的同一方法）
    public void RemoveListener(string type, Handler handler)
    {
        List<Handler> list;
        if (listeners.TryGetValue(type, out list))
        {
            list.Remove(handler);
        }
    }

    public void Dispatch(string type, params object[] pram)
    {
        List<Handler> list;
        if (!listeners.TryGetValue(type, out list)) return;
        foreach (Handler handler in list.ToArray())
        {
            handler(pram);
        }
    }
}

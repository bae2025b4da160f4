// Stand-in for the Unity engine's UI: graphics keep their values and draw nothing; buttons, toggles
// with their group rules, and the event system's pointer events work.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public partial class CanvasRenderer : Component { }
    public partial class CanvasGroup : Behaviour
    {
        public float alpha { get; set; } = 1;
    }
    public partial class Canvas : Behaviour { }
}

namespace UnityEngine.EventSystems
{
    public partial class UIBehaviour : MonoBehaviour { }
    public interface IEventSystemHandler { }
    public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }
    public interface IPointerDownHandler : IEventSystemHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler : IEventSystemHandler { void OnPointerUp(PointerEventData eventData); }
    public interface ISubmitHandler : IEventSystemHandler { void OnSubmit(BaseEventData eventData); }

    public partial class BaseEventData
    {
        public BaseEventData(EventSystem eventSystem) { }
    }
    public partial class PointerEventData : BaseEventData
    {
        public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }
        public Vector2 position { get; set; }
    }
    public partial struct RaycastResult
    {
        public GameObject gameObject { get; set; }
    }

    public partial class EventSystem : UIBehaviour
    {
        public static EventSystem current { get; set; }
        /// <summary>
        /// The most recently enabled event system becomes current, and disabling it leaves none
        /// current even if another is still enabled. Unity keeps a list of enabled event systems
        /// and makes the earliest one current.
        /// </summary>
        void OnEnable() { current = this; }
        void OnDisable() { if (current == this) current = null; }

        /// <summary>
        /// The UI under the pointer: every active graphic whose rectangle, in world x/y, holds the
        /// position; the top-most drawn first.
        /// </summary>
        public void RaycastAll(PointerEventData data, List<RaycastResult> results)
        {
            results.Clear();
            var hits = Object.FindObjectsOfType<UI.Graphic>().Where(g => Contains(g.rectTransform, data.position));
            foreach (var g in hits.Reverse()) results.Add(new RaycastResult { gameObject = g.gameObject });
        }
        static bool Contains(RectTransform rt, Vector2 p)
        {
            if (rt == null) return false;
            // The box is centred on the transform's position, whatever the pivot, and rotation is
            // ignored. Unity offsets the rectangle by its pivot and sorts hits by canvas and draw
            // order, not by reversing the find order.
            Vector3 c = rt.position, s = rt.lossyScale;
            float hw = rt.sizeDelta.x * Math.Abs(s.x) / 2, hh = rt.sizeDelta.y * Math.Abs(s.y) / 2;
            return p.x >= c.x - hw && p.x <= c.x + hw && p.y >= c.y - hh && p.y <= c.y + hh;
        }
    }
    public partial class BaseInputModule : UIBehaviour { }
    public partial class StandaloneInputModule : BaseInputModule { }
    public partial class BaseRaycaster : UIBehaviour { }

    public static partial class ExecuteEvents
    {
        public delegate void EventFunction<T1>(T1 handler, BaseEventData eventData);
        public static EventFunction<IPointerClickHandler> pointerClickHandler => (h, d) => h.OnPointerClick((PointerEventData)d);
        public static EventFunction<IPointerDownHandler> pointerDownHandler => (h, d) => h.OnPointerDown((PointerEventData)d);
        public static EventFunction<IPointerUpHandler> pointerUpHandler => (h, d) => h.OnPointerUp((PointerEventData)d);
        public static EventFunction<ISubmitHandler> submitHandler => (h, d) => h.OnSubmit(d);

        /// <summary>Calls the function on every active handler of that kind on the object; true when one was there.</summary>
        public static bool Execute<T>(GameObject target, BaseEventData eventData, EventFunction<T> functor) where T : IEventSystemHandler
        {
            if (target == null) return false;
            var handlers = target.components.OfType<T>().Where(h => !(h is Behaviour b) || b.isActiveAndEnabled).ToList();
            foreach (var h in handlers) functor(h, eventData);
            return handlers.Count > 0;
        }
    }
}

namespace UnityEngine.UI
{
    public partial class Graphic : UIBehaviour
    {
        public Color color { get; set; } = Color.white;
        public Material material { get; set; }
        public RectTransform rectTransform => transform as RectTransform;
    }
    public partial class MaskableGraphic : Graphic { }
    public partial class Image : MaskableGraphic
    {
        public Sprite sprite { get; set; }
    }
    public partial class Text : MaskableGraphic
    {
        public string text { get; set; } = "";
    }
    public partial class Mask : UIBehaviour { }
    public partial class BaseMeshEffect : UIBehaviour { }
    public partial class Shadow : BaseMeshEffect { }
    public partial class Outline : Shadow { }
    public partial class GraphicRaycaster : BaseRaycaster { }
    public partial class CanvasScaler : UIBehaviour { }

    public partial class Selectable : UIBehaviour
    {
        /// <summary>
        /// No interactable flag or canvas-group check here, only whether the component is active
        /// and enabled, while Unity's version tests its interactable setting and the groups above
        /// it.
        /// </summary>
        public bool IsInteractable() => isActiveAndEnabled;
    }

    public partial class Button : Selectable, IPointerClickHandler, ISubmitHandler
    {
        public partial class ButtonClickedEvent : UnityEvent { }
        public ButtonClickedEvent onClick { get; } = new ButtonClickedEvent();
        public virtual void OnPointerClick(PointerEventData eventData) { if (IsInteractable()) onClick.Invoke(); }
        public virtual void OnSubmit(BaseEventData eventData) { if (IsInteractable()) onClick.Invoke(); }
    }

    public partial class Toggle : Selectable, IPointerClickHandler, ISubmitHandler
    {
        public partial class ToggleEvent : UnityEvent<bool> { }
        public ToggleEvent onValueChanged { get; } = new ToggleEvent();
        bool on;
        ToggleGroup toggleGroup;

        public ToggleGroup group
        {
            get => toggleGroup;
            set
            {
                toggleGroup?.Unregister(this);
                toggleGroup = value;
                value?.Register(this);
                if (on && value != null && isActiveAndEnabled) value.TurnOthersOff(this);
            }
        }

        /// <summary>
        /// Turning a toggle on turns the others of its group off; the last toggle on in a group that
        /// does not allow switching off stays on, and its listeners hear it is on again.
        /// </summary>
        public bool isOn
        {
            get => on;
            set
            {
                if (on == value) return;
                on = value;
                if (toggleGroup != null && toggleGroup.isActiveAndEnabled && isActiveAndEnabled
                    && (on || (!toggleGroup.allowSwitchOff && !toggleGroup.AnyTogglesOn())))
                {
                    on = true;
                    toggleGroup.TurnOthersOff(this);
                }
                onValueChanged.Invoke(on);
            }
        }
        public virtual void OnPointerClick(PointerEventData eventData) { if (IsInteractable()) isOn = !isOn; }
        public virtual void OnSubmit(BaseEventData eventData) { if (IsInteractable()) isOn = !isOn; }
        void OnEnable() => toggleGroup?.Register(this);
        void OnDisable() => toggleGroup?.Unregister(this);
    }

    public partial class ToggleGroup : UIBehaviour
    {
        /// <summary>
        /// It has only a getter, so it is always false here, while Unity's property is settable.
        /// </summary>
        public bool allowSwitchOff { get; }
        [NonSerialized] readonly List<Toggle> toggles = new List<Toggle>();
        internal void Register(Toggle t) { if (!toggles.Contains(t)) toggles.Add(t); }
        internal void Unregister(Toggle t) => toggles.Remove(t);
        internal void TurnOthersOff(Toggle keep) { foreach (var t in toggles.ToList()) if (t != keep && t.isOn) t.isOn = false; }
        public IEnumerable<Toggle> ActiveToggles() => toggles.Where(t => t && t.isOn);
        public bool AnyTogglesOn() => ActiveToggles().Any();
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);

    public abstract class UnityEventBase { }
    public partial class UnityEvent : UnityEventBase
    {
        readonly List<UnityAction> calls = new List<UnityAction>();
        public void AddListener(UnityAction call) => calls.Add(call);
        public void Invoke() { foreach (var c in calls.ToArray()) c(); }
    }
    public partial class UnityEvent<T0> : UnityEventBase
    {
        readonly List<UnityAction<T0>> calls = new List<UnityAction<T0>>();
        public void AddListener(UnityAction<T0> call) => calls.Add(call);
        public void Invoke(T0 arg) { foreach (var c in calls.ToArray()) c(arg); }
    }
}

/*
 * Each test boots the game with TestBoot.Start, which gives EventSystem.current and an
 * ApplicationScene to work with. The UI tests build Image objects placed at Input.mousePosition
 * and check what a tap or a forwarded click reaches.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

// Job 25: ClickIsOverUI, EventPermeate and the notifications of ApplicationScene.OnApplicationFocus.
public class SmallPartsTests
{
    /// <summary>
    /// Calls ClickIsOverUI from Update, as game code would, and keeps null until a touch is seen. A
    /// null result therefore means the probe never ran during a touch.
    /// </summary>
    class TapProbe : MonoBehaviour
    {
        public bool? overUI;
        void Update() { if (Input.touchCount > 0) overUI = ClickIsOverUI.IsPointerOverUIObject(); }
    }

    static Image UiImage(string name, Vector3 position)
    {
        var image = new GameObject(name, typeof(RectTransform), typeof(Image)).GetComponent<Image>();
        image.transform.position = position;
        return image;
    }

    [Fact]
    public void TapOnAGraphicIsOverUI()
    {
        TestBoot.Start();
        var image = UiImage("Cover", Input.mousePosition);
        var probe = new GameObject("probe").AddComponent<TapProbe>();
        Engine.Tap();
        // The probe samples only inside a frame, hence the Step after the tap.
        Engine.Step();
        Assert.True(probe.overUI);
    }

    [Fact]
    public void EventPermeatePassesTheClickOnlyToATargetUnderThePointer()
    {
        TestBoot.Start();
        int clicks = 0;
        var button = UiImage("Behind", Input.mousePosition).gameObject.AddComponent<Button>();
        button.onClick.AddListener(() => clicks++);
        var cover = UiImage("Cover", Input.mousePosition).gameObject.AddComponent<EventPermeate>();
        cover.target = button.gameObject;
        var data = new PointerEventData(EventSystem.current) { position = Input.mousePosition };
        ExecuteEvents.Execute(cover.gameObject, data, ExecuteEvents.pointerClickHandler);
        Assert.Equal(1, clicks);
        // Moving the target 1000 units aside takes it out from under the pointer, so the second
        // forwarded click is dropped and the count stays at 1.
        button.transform.position += new Vector3(1000, 0, 0);
        ExecuteEvents.Execute(cover.gameObject, data, ExecuteEvents.pointerClickHandler);
        Assert.Equal(1, clicks);
    }

    [Fact]
    public void LeavingTheAppSchedulesNotificationsAndComingBackClearsThem()
    {
        TestBoot.Start();
        var app = Object.FindObjectOfType<ApplicationScene>();
        app.SendMessage("OnApplicationFocus", false);
        Assert.Equal(new[] { "notify:nextday", "notify:thirdday", "notify:fourthday" }, WJUtils.Notifications);
        // Regaining focus empties the notification list that losing focus filled.
        app.SendMessage("OnApplicationFocus", true);
        Assert.Empty(WJUtils.Notifications);
    }
}

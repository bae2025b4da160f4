/*
 * Exercises each in-game panel through the entry points the game uses: UIAPI calls,
 * Root.ChangePanel and button taps. It then steps simulated time with Engine.Run to check what the
 * panel shows, which UserData values it writes and which panel or level follows. Every test begins
 * with TestBoot.Start, some with a callback that seeds saved data first. Several end by asserting
 * that Engine.Exceptions is empty, so exceptions gathered during the simulated frames also fail
 * the test.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class LevelPanelTests
{
    /// <summary>
    /// The cast throws InvalidCastException if the panel registered for this type is not a T, so a
    /// wrong pairing fails the test loudly.
    /// </summary>
    static T Panel<T>(UIPanelType type) where T : UIBase => (T)SingletonTemplate<UIManager>.Instance.GetUIPanel(type);

    /// <summary>
    /// Sends a pointer click through the EventSystem, so the Button's own click handling runs as it
    /// would for a real tap, including its interactable check. The success test instead calls
    /// onClick.Invoke directly.
    /// </summary>
    static void Tap(Button button) =>
        ExecuteEvents.Execute(button.gameObject, new PointerEventData(EventSystem.current), ExecuteEvents.pointerClickHandler);

    [Fact]
    public void BossPanelWarnsThenItsBarFollowsTheHpAndGoesAtZero()
    {
        TestBoot.Start();
        UIAPI.OpenBossPanel();
        BossPanel boss = BossPanel.Instance;
        // The boss panel is expected under the "Middle" layer parent, while SuccsessPanel below
        // goes under "High".
        Assert.Equal("Middle", boss.transform.parent.name);
        // At 0.4 s only the warning tips are showing and the blood bar is still hidden; by 3.4 s
        // the tips have gone and the bar is fully shown.
        Engine.Run(0.4f);
        Assert.True(boss.ccTipsImage_CanvasGroup.alpha > 0.5f);
        Assert.Equal(0f, boss.ccBossBloodBGImage_CanvasGroup.alpha);
        Engine.Run(3f);
        Assert.Equal(0f, boss.ccTipsImage_CanvasGroup.alpha);
        Assert.Equal(1f, boss.ccBossBloodBGImage_CanvasGroup.alpha);
        // The bar is scaled by current/max HP: 30/120 = 0.25, and a width of 150 means a full bar
        // width of 600.
        UIAPI.BossSchedueChange(30, 120);
        Assert.Equal(150f, boss.ccSchedueBGImage_RectTransform.sizeDelta.x);
        UIAPI.BossSchedueChange(0, 120);
        Assert.Equal(0f, boss.ccSchedueBGImage_RectTransform.sizeDelta.x);
        // Zero HP empties the bar at once; within 1.1 s the bar fades out and the panel closes
        // itself.
        Engine.Run(1.1f);
        Assert.Equal(0f, boss.ccBossBloodBGImage_CanvasGroup.alpha);
        Assert.False(TestBoot.IsOpen(UIPanelType.BossPanel));
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void KilledHostagePulsesFiveTimesThenLosePanelReplacesIt()
    {
        TestBoot.Start();
        UIAPI.OpenKillPeoplePanel();
        KillPeoplePanel kill = KillPeoplePanel.instance;
        Assert.Equal(Common.GetString("@1033"), kill.ccLoseTisText_Text.text);
        // The panel is still open at 2.5 s and has been replaced by LosePanel by 3.1 s.
        Engine.Run(2.5f);
        Assert.True(TestBoot.IsOpen(UIPanelType.KillPeoplePanel));
        Assert.False(TestBoot.IsOpen(UIPanelType.LosePanel));
        Engine.Run(0.6f);
        Assert.True(TestBoot.IsOpen(UIPanelType.LosePanel));
        Assert.False(TestBoot.IsOpen(UIPanelType.KillPeoplePanel));
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void LosePanelReplayRestartsAtTheCheckpoint()
    {
        // The callback seeds saved progress before boot: level 1004, node "2/3".
        TestBoot.Start(() => { UserData.MaxPassLevel.SetValue(1004); UserData.NowLevelNode.SetValue("2/3"); });
        UIAPI.OpenLosePanel();
        LosePanel lose = Panel<LosePanel>(UIPanelType.LosePanel);
        Assert.Equal(Common.GetString("@1011"), lose.ccReplayText_Text.text);
        // Replay should close LosePanel and raise the curtain at once, before any time passes.
        Tap(lose.ccReplayButton_ParticleButton);
        Assert.False(TestBoot.IsOpen(UIPanelType.LosePanel));
        Assert.True(TestBoot.IsOpen(UIPanelType.KeepOutPanel));
        // After the curtain the game reloads level 1004 at checkpoint 2, the numerator of "2/3",
        // and leaves MaxPassLevel unchanged.
        Engine.Run(1.2f);
        Assert.Equal(1004, GameManager.LevelId);
        Assert.Equal(2, GameManager.SaveID);
        Assert.Equal(1004, UserData.MaxPassLevel.GetInt());
        Engine.Run(1.1f);
        Assert.False(TestBoot.IsOpen(UIPanelType.KeepOutPanel));
    }

    [Fact]
    public void LosePanelSkipPassesTheLevel()
    {
        TestBoot.Start();
        UIAPI.OpenLosePanel();
        LosePanel lose = Panel<LosePanel>(UIPanelType.LosePanel);
        Assert.Equal(Common.GetString("@1013"), lose.ccSkipText_Text.text);
        Tap(lose.ccSkipButton_ParticleButton);
        Assert.False(TestBoot.IsOpen(UIPanelType.LosePanel));
        // Skipping counts the current level 1001 as passed with node "1/1" and raises BestLevel to
        // 1002 before the next level loads.
        Assert.Equal(1001, UserData.MaxPassLevel.GetInt());
        Assert.Equal("1/1", UserData.NowLevelNode.GetValue());
        Assert.Equal(1002, UserData.BestLevel.GetInt());
        Engine.Run(1.2f);
        Assert.Equal(1002, GameManager.LevelId);
        Assert.Equal(1002, Root.CurentLevel());
    }

    [Fact]
    public void SuccessPanelShowsTheLevelGoldAndGoesToTheNextLevel()
    {
        TestBoot.Start();
        // The gold earned this level is shown with a leading plus: 40 becomes "+40".
        GameManager.AddGold = 40;
        UIAPI.OpenSuccessPanel();
        SuccsessPanel success = Panel<SuccsessPanel>(UIPanelType.SuccsessPanel);
        Assert.Equal("High", success.transform.parent.name);
        Assert.Equal("+40", success.ccGoldText_Text.text);
        Assert.Equal(Common.GetString("@1012"), success.ccNextText_Text.text);
        // Invokes the click listeners directly instead of tapping, which skips the EventSystem
        // path.
        success.ccNextButton_ParticleButton.onClick.Invoke();
        Assert.False(TestBoot.IsOpen(UIPanelType.SuccsessPanel));
        Engine.Run(1.2f);
        Assert.Equal(1002, GameManager.LevelId);
        // A freshly entered level starts at checkpoint 1.
        Assert.Equal(1, GameManager.SaveID);
    }

    [Fact]
    public void TutorialPanelShowsTheTipAndPutsTheSpotlightOnTheWeight()
    {
        TestBoot.Start();
        // Camera.main finds a camera by the MainCamera tag, so the spotlight on a world position
        // has a camera to work with.
        new GameObject("Main Camera", typeof(Camera)).tag = "MainCamera";
        // The game is stopped before the tutorial opens; the test expects Time.timeScale still to
        // be 0 at the end.
        UIAPI.StopGame();
        UIAPI.OpenNewHelpPanel(NewHelpType.Weight, new Vector3(1, 2, 0));
        NewHelpPanel help = Panel<NewHelpPanel>(UIPanelType.NewHelpPanel);
        Assert.True(help.ccWeightBgImage.activeSelf);
        Assert.Equal(Common.GetString("@1074"), help.ccTipsText_Text.text);
        Assert.Equal(130f, help.ccWeightBgImage_Image.material.GetFloat("_Silder"));
        UIAPI.CloseNewHelpPanel();

        // Reopening the same panel instance in Nomal mode must hide the weight image and switch
        // the tip text.
        UIAPI.OpenNewHelpPanel(NewHelpType.Nomal);
        Assert.False(help.ccWeightBgImage.activeSelf);
        Assert.Equal(Common.GetString("@1073"), help.ccTipsText_Text.text);
        Assert.True(help.ccNewHelpPanel_Image.enabled);
        // The panel image is expected to switch off within 1.1 s even though the game stays
        // stopped.
        Engine.Run(1.1f);
        Assert.False(help.ccNewHelpPanel_Image.enabled);
        Assert.Equal(0f, Time.timeScale);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void NewOutfitGetWatchesTheAdOwnsAndWearsItAndGoesOn()
    {
        TestBoot.Start();
        // NotGetCloth is static and outlives a single test, so it is cleared to make the panel
        // pick its offer afresh.
        GetOutFitPanel.NotGetCloth = null;
        Root.ChangePanel(UIPanelType.GetOutFitPanel, UIParentLayer.Low);
        GetOutFitPanel outfit = Panel<GetOutFitPanel>(UIPanelType.GetOutFitPanel);
        // Opening the panel places a Role model under the display transform, while the worn skin
        // is still 1001.
        Assert.NotNull(outfit.ccSC_ZJ_Fan01Transform.GetComponentInChildren<Role>());
        Assert.Equal(1001, UserData.NowSkin.GetInt());
        Engine.Run(0.5f);
        // Waits 0.5 s first, then taps Get, which makes 1008 owned and worn, closes the panel and
        // loads level 1002 after the curtain.
        Tap(outfit.ccGetButton_ParticleButton);
        Assert.Equal(1008, UserData.NowSkin.GetInt());
        Assert.True(UserData.IsGetThisSkin(1008));
        Assert.False(TestBoot.IsOpen(UIPanelType.GetOutFitPanel));
        Engine.Run(1.2f);
        Assert.Equal(1002, GameManager.LevelId);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void NewOutfitLoseItWaitsForItsTextThenGoesOnWithoutTheSkin()
    {
        // Seeds ownership of skins 1001 and 1008 as a plus-separated list, so 1008 should not be
        // offered again.
        TestBoot.Start(() => UserData.OwnSkin.SetValue("1001+1008"));
        GetOutFitPanel.NotGetCloth = null;
        Root.ChangePanel(UIPanelType.GetOutFitPanel, UIParentLayer.Low);
        GetOutFitPanel outfit = Panel<GetOutFitPanel>(UIPanelType.GetOutFitPanel);
        // NotGetCloth then holds every candidate but one; the single missing candidate is the skin
        // on offer.
        Assert.Equal(Root.NotGetClothLevelMethod().Count - 1, GetOutFitPanel.NotGetCloth.Count);
        // List.Find returns the first candidate not in NotGetCloth, or 0 if every candidate is in
        // it.
        int offered = Root.NotGetClothLevelMethod().Find(c => !GetOutFitPanel.NotGetCloth.Contains(c));
        Assert.NotEqual(1008, offered);
        // A tap right after opening does nothing; the panel stays open.
        Tap(outfit.ccLoseItButton_ParticleButton);
        Assert.True(TestBoot.IsOpen(UIPanelType.GetOutFitPanel));
        // After 4 s the same tap closes the panel without granting the offered skin, and the worn
        // skin stays 1001.
        Engine.Run(4f);
        Tap(outfit.ccLoseItButton_ParticleButton);
        Assert.False(TestBoot.IsOpen(UIPanelType.GetOutFitPanel));
        Assert.False(UserData.IsGetThisSkin(offered));
        Assert.Equal(1001, UserData.NowSkin.GetInt());
        Engine.Run(1.2f);
        Assert.Equal(1002, GameManager.LevelId);
    }

    [Fact]
    public void FpsOverlayShowsTheFrameRateEveryHalfSecondEvenWhenPaused()
    {
        TestBoot.Start();
        // Time is stopped before the overlay exists, to show that its half-second refresh does not
        // depend on Time.timeScale.
        Time.timeScale = 0;
        GameObject fps = new GameObject("Fps", typeof(RectTransform), typeof(Fps));
        // The child must be named FPSText for the overlay to expose it as ccFPSText_Text.
        new GameObject("FPSText", typeof(Text)).transform.SetParent(fps.transform, false);
        Text text = fps.GetComponent<Fps>().ccFPSText_Text;
        // Nothing is written at 0.45 s; by 0.55 s the first reading has appeared.
        Engine.Run(0.45f);
        Assert.Equal("", text.text);
        Engine.Run(0.1f);
        Assert.StartsWith("FPS:", text.text);
        // Substring(4) drops the "FPS:" prefix, and the invariant culture parses a decimal point
        // in any locale.
        Assert.InRange(float.Parse(text.text.Substring(4), System.Globalization.CultureInfo.InvariantCulture), 58f, 63f);
    }
}

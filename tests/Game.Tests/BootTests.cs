/*
 * Each test boots the game through TestBoot: reset the engine, wipe PlayerPrefs, apply the test's
 * own saved values, call Boot.Start, then run simulated time. The assertions then read which
 * panels are open, the active scene, and GameManager's level and checkpoint fields.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>Boots the game in a new world with empty saves (plus the given ones), as the host does.</summary>
public static class TestBoot
{
    public static void Start(Action save = null, float seconds = 0.5f)
    {
        Engine.Reset();
        // The wipe comes after the reset and before the callback, so the callback's values are the
        // only saves Boot.Start finds.
        PlayerPrefs.DeleteAll();
        save?.Invoke();
        Boot.Start();
        // Running frames for the given seconds lets start-up work after Boot.Start finish before
        // any assertion reads state.
        Engine.Run(seconds);
    }

    public static bool IsOpen(UIPanelType type)
    {
        UIBase panel = SingletonTemplate<UIManager>.Instance.GetUIPanel(type);
        // A panel that was never loaded gives null and counts as closed; activeSelf ignores
        // whether its parents are active.
        return panel != null && panel.gameObject.activeSelf;
    }
}

public class BootTests
{
    [Fact]
    public void BootOpensHomeAndCoinsAndLoadsTheSavedLevel()
    {
        TestBoot.Start();
        Assert.True(TestBoot.IsOpen(UIPanelType.HomePanel));
        Assert.True(TestBoot.IsOpen(UIPanelType.MoneyPanel));
        Assert.False(TestBoot.IsOpen(UIPanelType.LoadingPanel));
        Assert.Equal(1f, Root.Instance.ScreenRate);
        Assert.Equal("1001", SceneManager.GetActiveScene().name);
        Assert.Equal(1001, GameManager.LevelId);
        Assert.Empty(Engine.Exceptions);
    }

    [Theory]
    [InlineData("3/3", 1005, 1)]
    [InlineData("2/3", 1004, 2)]
    public void SavedNodeResumesTheLevelOrTheNextOne(string node, int level, int saveId)
    {
        // With the same MaxPassLevel of 1004, node "3/3" expects level 1005 at checkpoint 1, and
        // "2/3" expects level 1004 at checkpoint 2.
        TestBoot.Start(() => { UserData.MaxPassLevel.SetValue(1004); UserData.NowLevelNode.SetValue(node); });
        Assert.Equal(level, GameManager.LevelId);
        Assert.Equal(saveId, GameManager.SaveID);
        Assert.Equal(LevelTemplate.Tem(level).sceneId, SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void HostLevelHoldsTheSavedCheckpoint()
    {
        // BuildLevel is static, so the finally sets it back to null to keep it out of later tests.
        Boot.BuildLevel = Boot.BuildLevelPlaceholders;
        try
        {
            TestBoot.Start(() => { UserData.MaxPassLevel.SetValue(1004); UserData.NowLevelNode.SetValue("3/4"); }, 1.5f);
            Assert.Equal(20f, Assert.Single(UnityEngine.Object.FindObjectsOfType<Role>()).transform.position.x);
        }
        finally { Boot.BuildLevel = null; }
    }

    [Fact]
    public void PanelsLoadOnceUnderTheirLayerAndCloseOnlyWhenOpen()
    {
        TestBoot.Start();
        UIBase home = SingletonTemplate<UIManager>.Instance.GetUIPanel(UIPanelType.HomePanel);
        Assert.Equal("Low", home.transform.parent.name);
        Root.ChangePanel(UIPanelType.DefultPanel, UIParentLayer.Low, UIPanelType.HomePanel);
        // The repeated call finds HomePanel already closed and must leave it inactive.
        Root.ChangePanel(UIPanelType.DefultPanel, UIParentLayer.Low, UIPanelType.HomePanel);
        Assert.False(home.gameObject.activeSelf);
        Root.ChangePanel(UIPanelType.HomePanel, UIParentLayer.Low);
        // Reopening returns the same instance, and only one HomePanel exists under ccLow, so the
        // panel was loaded once and reused.
        Assert.Same(home, SingletonTemplate<UIManager>.Instance.GetUIPanel(UIPanelType.HomePanel));
        Assert.Single(Root.Instance.ccLow.GetComponentsInChildren<HomePanel>(true));
        Assert.True(home.gameObject.activeSelf);
    }
}

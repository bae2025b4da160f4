/*
 * Drives the level change that UIAPI.NextLevel starts and checks its timing. The KeepOutPanel
 * curtain covers the screen at once, and the next scene replaces scene 1001 a little after 0.9 s.
 * About a second later the curtain has faded to zero alpha and HomePanel is open. A second case
 * checks that GameScene.maxlevel does not advance and leaves SaveID at 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class LevelFlowTests
{
    [Fact]
    public void NextLevelDrawsTheCurtainLoadsTheLevelAndOpensIt()
    {
        TestBoot.Start();
        UIAPI.NextLevel();
        Assert.True(TestBoot.IsOpen(UIPanelType.KeepOutPanel));
        Engine.Run(0.9f);
        Assert.Equal("1001", SceneManager.GetActiveScene().name);
        Engine.Run(0.2f);
        Assert.Equal("1002", SceneManager.GetActiveScene().name);
        Assert.Equal(1002, GameManager.LevelId);
        Assert.True(TestBoot.IsOpen(UIPanelType.KeepOutPanel));
        Engine.Run(1.1f);
        Assert.False(TestBoot.IsOpen(UIPanelType.KeepOutPanel));
        var curtain = SingletonTemplate<UIManager>.Instance.GetUIPanel(UIPanelType.KeepOutPanel);
        Assert.Equal(0f, curtain.GetComponent<Image>().color.a);
        Assert.True(TestBoot.IsOpen(UIPanelType.HomePanel));
    }

    [Fact]
    public void TheLastLevelIsTheCap()
    {
        TestBoot.Start();
        GameManager.LevelId = GameScene.maxlevel;
        UIAPI.NextLevel();
        Engine.Run(1.2f);
        Assert.Equal(GameScene.maxlevel, GameManager.LevelId);
        Assert.Equal(1, GameManager.SaveID);
    }
}

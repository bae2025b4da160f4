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
    public void SkipLevelRecordsThePassAndTheBestLevel()
    {
        TestBoot.Start();
        UIAPI.SkipLevel();
        Assert.Equal(1001, UserData.MaxPassLevel.GetInt());
        Assert.Equal("1/1", UserData.NowLevelNode.GetValue());
        Assert.Equal(1002, UserData.BestLevel.GetInt());
        Engine.Run(1.2f);
        Assert.Equal(1002, GameManager.LevelId);
        Assert.Equal(1002, Root.CurentLevel());
    }

    [Fact]
    public void ReplayKeepsLevelAndCheckpointAndTheLastLevelIsTheCap()
    {
        TestBoot.Start(() => { UserData.MaxPassLevel.SetValue(1004); UserData.NowLevelNode.SetValue("2/3"); });
        UIAPI.ReplayLevel();
        Engine.Run(2.2f);
        Assert.Equal(1004, GameManager.LevelId);
        Assert.Equal(2, GameManager.SaveID);
        Assert.False(TestBoot.IsOpen(UIPanelType.KeepOutPanel));

        GameManager.LevelId = GameScene.maxlevel;
        UIAPI.NextLevel();
        Engine.Run(1.2f);
        Assert.Equal(GameScene.maxlevel, GameManager.LevelId);
        Assert.Equal(1, GameManager.SaveID);
    }
}

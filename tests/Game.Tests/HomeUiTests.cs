/*
 * Each test boots the game with TestBoot, drives UIAPI, MyDotween and Root, and advances time with
 * Engine.Run. The checks cover scene texts, the coin counter, the home chapter's level markers and
 * the tips panel.
 */
using System.Linq;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class HomeUiTests
{
    /// <summary>
    /// Inactive children are included, so hidden scene texts still count when checking reuse.
    /// </summary>
    static TextItemBase[] SceneTexts() =>
        SingletonTemplate<UIManager>.Instance.GetUIPanel(UIPanelType.SceneTextPanel).GetComponentsInChildren<TextItemBase>(true);

    [Fact]
    public void SceneTextShowsFadesAndIsReused()
    {
        TestBoot.Start();
        UIAPI.ShowSceneText(TextType.SavePointText, Vector3.up);
        // One call makes exactly one item, named after its TextType, with text from
        // Common.GetString.
        TextItemBase item = SceneTexts().Single();
        Assert.Equal("SavePointText", item.name);
        Assert.Equal(Common.GetString("@1037"), item.GetComponent<Text>().text);
        Assert.True(item.gameObject.activeSelf);
        // After 1.1 simulated seconds the item is hidden but kept, and the next show reuses the
        // same object.
        Engine.Run(1.1f);
        Assert.False(item.gameObject.activeSelf);
        UIAPI.ShowSceneText(TextType.SavePointText, Vector3.zero);
        Assert.Same(item, SceneTexts().Single());
        Assert.True(item.gameObject.activeSelf);
    }

    [Fact]
    public void HostageTextStaysUntilTheHostageIsKilledOrTheLevelChanges()
    {
        TestBoot.Start();
        UIAPI.ShowSceneText(TextType.HostageImageText, Vector3.up);
        UIAPI.ShowSceneText(TextType.EnemyHostagText, Vector3.up);
        // After the same 1.1 s the hostage text is still shown; only HideHelpTips or
        // DestroyHostageImage hides it.
        Engine.Run(1.1f);
        TextItemBase hostage = SceneTexts().Single(t => t.textType == TextType.HostageImageText);
        Assert.True(hostage.gameObject.activeSelf);
        UIAPI.HideHelpTips();
        Assert.False(hostage.gameObject.activeSelf);
        UIAPI.ShowSceneText(TextType.HostageImageText, Vector3.right);
        // Showing it again moves the existing item to the new world point instead of adding one.
        Assert.Equal(Vector3.right, hostage.worldPoint);
        UIAPI.DestroyHostageImage();
        Assert.False(hostage.gameObject.activeSelf);
        // Both items still exist, so hiding the hostage text does not remove it.
        Assert.Equal(2, SceneTexts().Length);
    }

    [Fact]
    public void CoinCounterShowsGoldAndCountsToANewValue()
    {
        TestBoot.Start(() => UserData.Gold.SetValue(120));
        Text coins = MoneyPanel.instance.ccMoneyText_Text;
        Assert.Equal("120", coins.text);
        Tweener tweener = null;
        bool done = false;
        // The count goes from 120 to 200 over 0.5 s. At 0.25 s the text must lie strictly between,
        // and after 0.55 s it reads 200 and the completion callback has run.
        MyDotween.GoldChange(ref tweener, 200, 0.5f, () => done = true);
        Engine.Run(0.25f);
        Assert.InRange(int.Parse(coins.text), 121, 199);
        Engine.Run(0.3f);
        Assert.Equal("200", coins.text);
        Assert.True(done);
    }

    [Fact]
    public void HomeMarksTheLevelsOfTheChapterAndGoesOnTap()
    {
        // With MaxPassLevel 1006, the first five items show level_01 and the sixth, level 1006,
        // shows level_doing; item i maps to level 1001 + i.
        TestBoot.Start(() => UserData.MaxPassLevel.SetValue(1006));
        HomeDisItem[] items = HomePanel.instance.GetComponentsInChildren<HomeDisItem>();
        Assert.Equal(LevelTemplate.Lis().Count(t => t.chapter == 1), items.Length);
        string[] sprites = items.Select(i => i.GetComponent<Image>().sprite.name).ToArray();
        Assert.Equal(new[] { "level_01", "level_01", "level_01", "level_01", "level_01", "level_doing" }, sprites.Take(6));
        for (int i = 6; i < items.Length; i++)
            Assert.Equal(LevelTemplate.Tem(1001 + i).IsBoss ? "level_boss00" : "level_00", sprites[i]);
        string[] signs = items.Select(i => i.transform.GetChild(0).GetComponent<Image>().sprite.name).ToArray();
        Assert.All(signs.Take(5), s => Assert.Equal("sign_passed", s));
        // Every item after the first five carries sign_boss on its first child.
        Assert.All(signs.Skip(5), s => Assert.Equal("sign_boss", s));
        Assert.False(HomePanel.instance.ccNoNewLevelText_Text.gameObject.activeSelf);
        UIAPI.TapTostart();
        // Tapping to start closes the home panel.
        Assert.False(TestBoot.IsOpen(UIPanelType.HomePanel));
    }

    [Fact]
    public void HomeShowsTheNextChapterAndNoNewLevelsOnceAllArePassed()
    {
        // Every level is passed and the best level is one past the last, so the final chapter is
        // shown with its last item as the current one.
        TestBoot.Start(() => { UserData.MaxPassLevel.SetValue(GameScene.maxlevel); UserData.BestLevel.SetValue(GameScene.maxlevel + 1); });
        HomeDisItem[] items = HomePanel.instance.GetComponentsInChildren<HomeDisItem>();
        int chapter = LevelTemplate.Tem(GameScene.maxlevel).chapter;
        Assert.Equal(LevelTemplate.Lis().Count(t => t.chapter == chapter), items.Length);
        Assert.Equal("level_doing", items.Last().GetComponent<Image>().sprite.name);
        Assert.True(HomePanel.instance.NoNewLevelTips);
        Assert.True(HomePanel.instance.ccNoNewLevelText_Text.gameObject.activeSelf);
    }

    [Fact]
    public void TipsShowOnceAtATimeAndClose()
    {
        TestBoot.Start();
        Root.TipsDisplay("first");
        // A second tip while one is open is dropped, so the text stays "first".
        Root.TipsDisplay("second");
        Assert.True(TestBoot.IsOpen(UIPanelType.TipsPanel));
        Assert.Equal("first", TipsPanel.instance.ccTipsText_Text.text);
        Root.Instance.CloseTipsPanel();
        Assert.False(TestBoot.IsOpen(UIPanelType.TipsPanel));
        Root.TipsDisplay("third");
        Assert.Equal("third", TipsPanel.instance.ccTipsText_Text.text);
        // After 2.1 s the panel has closed by itself.
        Engine.Run(2.1f);
        Assert.False(TestBoot.IsOpen(UIPanelType.TipsPanel));
    }
}

/*
 * Drives the BestRaisePanel chest screen and the DoublePrizePanel with taps, then checks gold,
 * owned guns and skins, UI flags and the role's equipment. Panel and Tap come from ShopTests, and
 * Load and Begin come from LevelFixture, through static imports. BestRaisePanel keeps its state in
 * static fields. The tests set these fields directly to choose the best prize and read them back
 * after each tap. OpenBestPrize lets the opened panel run one frame before its PrizeItem children
 * are read, so chests are tapped in the order the panel lays them out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using static LevelFixture;
using static ShopTests;

public class PrizeTests
{
    static PrizeItem[] OpenBestPrize(int gold)
    {
        Load(1001);
        UserData.Gold.SetValue(gold);
        Begin();
        UIAPI.OpenBestPrizePanel();
        Engine.Step();
        return Panel<BestRaisePanel>(UIPanelType.BestRaisePanel).GetComponentsInChildren<PrizeItem>();
    }

    /// <summary>
    /// Makes the best prize 500 gold rather than a gun or a skin. The first chest's amount may
    /// therefore come from the range list or be this 500.
    /// </summary>
    static void BestPrizeIsMoney()
    {
        BestRaisePanel.Ismoney = true;
        BestRaisePanel.Isgun = BestRaisePanel.isskin = false;
        BestRaisePanel.bestMoney = 500;
    }

    // Job 19: the first chest is free, the next one by reward ad; the box animation shows the prize and closes.
    [Fact]
    public void OpenTheFreeChestThenAPaidOne()
    {
        var items = OpenBestPrize(40);
        // These static flags are set after the panel opens but before any chest is tapped.
        BestPrizeIsMoney();
        Assert.False(Panel<BestRaisePanel>(UIPanelType.BestRaisePanel).ccNextButton_ParticleButton.gameObject.activeSelf);
        Tap(items[4]);
        Assert.Equal(1, BestRaisePanel.clickNum);
        Assert.Equal(4, BestRaisePanel.ClickIndex);
        int first = items[4].prizeMoney;
        // For example, if the chest pays 120 on top of the starting 40, both UserData.Gold and
        // Root.LastLevelGold read 160.
        Assert.Contains(first, Root.BestPrizePanelRangeMoney.Append(500));
        Assert.Equal(40 + first, UserData.Gold.GetInt());
        Assert.Equal(40 + first, Root.LastLevelGold);
        Assert.True(Panel<BestRaisePanel>(UIPanelType.BestRaisePanel).ccNextButton_ParticleButton.gameObject.activeSelf);
        Engine.Run(0.6f);
        Assert.Contains("BoxOpen", items[4].ccBoxImage_Animator.triggers);
        Assert.True(items[0].ccFreeImage.activeSelf && !items[4].ccFreeImage.activeSelf);
        // ShowPrize and CloseBox are sent as messages on the box object, in that order. The
        // following 0.7 s brings the gold icon to scale one, hides the box and lets the money text
        // catch up with the gold.
        items[4].ccBoxImage.SendMessage("ShowPrize");
        items[4].ccBoxImage.SendMessage("CloseBox");
        Engine.Run(0.7f);
        Assert.Equal(Vector3.one, items[4].ccGoldImageTransform.localScale);
        Assert.False(items[4].ccBoxImage.activeSelf);
        Assert.Equal((40 + first).ToString(), MoneyPanel.instance.ccMoneyText_Text.text);

        // The second tap, on chest 0, is counted and its prize is added to the gold straight away.
        Tap(items[0]);
        Assert.Equal(2, BestRaisePanel.clickNum);
        Assert.Contains("BoxOpen", items[0].ccBoxImage_Animator.triggers);
        Assert.Equal(40 + first + items[0].prizeMoney, UserData.Gold.GetInt());
        // Tapping an already opened chest again changes nothing: clickNum stays at 2.
        Tap(items[0]);
        Assert.Equal(2, BestRaisePanel.clickNum);
        Assert.Empty(Engine.Exceptions);
    }

    // The best prize may come with the first chests and surely comes by the third, once only.
    [Fact]
    public void BestPrizeComesOnceByTheThirdChest()
    {
        var items = OpenBestPrize(0);
        // Makes gun 1010 the best prize, so the single item flagged isGun shows which chest held
        // it.
        BestRaisePanel.Isgun = true;
        BestRaisePanel.Ismoney = BestRaisePanel.isskin = false;
        BestRaisePanel.ClothOrGunLevel = 1010;
        for (int i = 0; i < 5; i++) Tap(items[i]);
        Assert.True(BestRaisePanel.isBestPrizeOut);
        Assert.Single(items, i => i.isGun);
        Assert.True(Array.IndexOf(items, items.Single(i => i.isGun)) < 3);
        Assert.True(UserData.IsGetThisGun(1010));
        // Starting from 0 gold, the gold after five taps equals the sum of prizeMoney over all
        // five chests.
        Assert.Equal(items.Sum(i => i.prizeMoney), UserData.Gold.GetInt());
        Engine.Steps(2);
        Assert.Equal(1010, Role.Inst.rightGun.Key);

        // Closing to DefultPanel and reopening must reset the static state. The best prize is no
        // longer out, the click count is 0, and the same chest objects show closed again and can
        // be tapped.
        Root.ChangePanel(UIPanelType.DefultPanel, UIParentLayer.High, UIPanelType.BestRaisePanel);
        UIAPI.OpenBestPrizePanel();
        Assert.False(BestRaisePanel.isBestPrizeOut);
        Assert.Equal(0, BestRaisePanel.clickNum);
        Assert.True(items[0].ccBoxImage.activeSelf);
        Tap(items[0]);
        Assert.Equal(1, BestRaisePanel.clickNum);
        Assert.Empty(Engine.Exceptions);
    }

    // Job 20: three chests hold money, a gun not owned and a skin not owned; all are granted.
    [Fact]
    public void DoublePrizeGrantsMoneyGunAndSkin()
    {
        Load(1001);
        Begin();
        UIAPI.OpenDoublePanel();
        Engine.Step();
        var panel = Panel<DoublePrizePanel>(UIPanelType.DoublePrizePanel);
        var items = panel.GetComponentsInChildren<DoublePrizeItem>();
        // The freshly opened panel fills Prize with the keys IsMoney, Gun and Cloth, in that
        // order.
        Assert.Equal(new[] { "IsMoney", "Gun", "Cloth" }, DoublePrizePanel.Prize.Keys);
        // The values are replaced with known ones so that each grant can be checked: 100 gold, gun
        // 1010 and skin 1005.
        DoublePrizePanel.Prize = new Dictionary<string, int> { { "IsMoney", 100 }, { "Gun", 1010 }, { "Cloth", 1005 } };
        foreach (var item in items)
        {
            Tap(item);
            Engine.Steps(2);
        }
        // Each tap removes its key, so after all three items Prize is empty.
        Assert.Empty(DoublePrizePanel.Prize);
        Assert.Equal(100, UserData.Gold.GetInt());
        Assert.True(UserData.IsGetThisGun(1010) && UserData.IsGetThisSkin(1005));
        Assert.True(panel.ccGetGunImage.activeSelf && panel.ccGetClothImage.activeSelf && !panel.ccNoGetGunImage.activeSelf);
        var gunItem = items.Single(i => i.isGun);
        gunItem.ccBoxImage.SendMessage("ShowPrize");
        Engine.Run(1.1f);
        Assert.Equal(Vector3.one, gunItem.ccBestBgImageTransform.localScale);
        // The skin grant rebuilds the role, whose name then starts with the skin key.
        Assert.StartsWith("role1005", Role.Inst.name);
        Assert.True(panel.ccNextButton_ParticleButton.gameObject.activeSelf);
        Assert.Empty(Engine.Exceptions);
    }

    // With every gun and skin owned the chests hold gold instead.
    [Fact]
    public void DoublePrizeGivesGoldWhenNothingIsLeft()
    {
        Load(1001);
        // Owning every key of both templates leaves no gun or skin to give, so the gun and cloth
        // slots become NotGun and NotCloth.
        UserData.OwnGun.SetValue(string.Join("+", GunTemplate.Dic().Keys));
        UserData.OwnSkin.SetValue(string.Join("+", SkinTemplate.Dic().Keys));
        Begin();
        UIAPI.OpenDoublePanel();
        Engine.Step();
        Assert.Equal(new[] { "IsMoney", "NotGun", "NotCloth" }, DoublePrizePanel.Prize.Keys);
        // Every slot then pays gold, so after all three taps the gold equals the sum of Prize's
        // values.
        int total = DoublePrizePanel.Prize.Values.Sum();
        foreach (var item in Panel<DoublePrizePanel>(UIPanelType.DoublePrizePanel).GetComponentsInChildren<DoublePrizeItem>()) Tap(item);
        Assert.Equal(total, UserData.Gold.GetInt());
        var panel = Panel<DoublePrizePanel>(UIPanelType.DoublePrizePanel);
        Assert.True(panel.ccNoGetGunImage.activeSelf && panel.ccNoGetClothImage.activeSelf);
        Assert.Empty(Engine.Exceptions);
    }
}

/*
 * Drives the in-level gun shop and the Home gun and skin panels, and provides the Panel and Tap
 * helpers that PrizeTests also uses. Panel fetches a panel by type from the UIManager singleton
 * and casts it. Tap sends a pointer click straight to an object's click handlers. ReachShop sets
 * the gold and the owned guns after loading level 1002, then starts the level and enters the
 * second checkpoint so the gun shop opens. Each test then taps items and checks UserData, the
 * labels and which panels are open.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;
using static LevelFixture;

public class ShopTests
{
    /// <summary>
    /// If the panel stored under that type is of another class, the cast throws
    /// InvalidCastException.
    /// </summary>
    internal static T Panel<T>(UIPanelType type) where T : UIBase =>
        (T)SingletonTemplate<UIManager>.Instance.GetUIPanel(type);

    /// <summary>Taps the item's toggle as a finger would.</summary>
    internal static void Tap(Component item) =>
        ExecuteEvents.Execute(item.gameObject, new PointerEventData(EventSystem.current), ExecuteEvents.pointerClickHandler);

    /// <summary>Level 1002 with its shop at the second checkpoint, the given gold, the role reaching the shop.</summary>
    static GunShopItem[] ReachShop(int gold, string ownGun = "1001")
    {
        Load(1002, 1, 2);
        UserData.Gold.SetValue(gold);
        UserData.OwnGun.SetValue(ownGun);
        Begin();
        Enter(Saves[1]);
        Engine.Step();
        return Panel<GunShopPanel>(UIPanelType.GunShopPanel).GetComponentsInChildren<GunShopItem>();
    }

    /// <summary>
    /// Joins with "+" the keys of all guns whose guntype is not 3, leaving out the given keys. This
    /// is the format OwnGun stores, so passing the result as owned guns leaves only the listed
    /// normal guns unowned.
    /// </summary>
    static string NormalGunsBut(params int[] but) => string.Join("+",
        GunTemplate.Dic().Keys.Select(int.Parse).Where(k => GunTemplate.Tem(k).guntype != 3 && !but.Contains(k)));

    // Job 15: buy at the ladder price when the gold suffices, else "@1031"; leave to SuccsessPanel.
    [Theory]
    [InlineData(1000, true)]
    [InlineData(100, false)]
    public void BuyingAGunNeedsEnoughGold(int gold, bool bought)
    {
        var items = ReachShop(gold);
        Assert.True(IsOpen(UIPanelType.GunShopPanel));
        Assert.False(IsOpen(UIPanelType.SuccsessPanel));
        Assert.Equal(1002, items[0].getGunLevel);
        // With no gun bought yet, the first slot offers gun 1002 at the bottom rung of the price
        // ladder, 250.
        Assert.Equal(250, items[0].cost);
        Assert.Equal("250", items[0].ccCostText_Text.text);
        Tap(items[0]);
        Assert.Equal(bought, UserData.IsGetThisGun(1002));
        // With 1000 gold the purchase goes through and leaves 750. With 100 gold nothing is bought
        // and 100 stays. BuyGunTime counts only real purchases.
        Assert.Equal(bought ? gold - 250 : gold, UserData.Gold.GetInt());
        Assert.Equal(bought ? 1 : 0, UserData.BuyGunTime.GetInt());
        // The tip label is shown only after a failed purchase, but its text holds the @1031 string
        // in both cases.
        Assert.Equal(!bought, items[0].ccViewTipsText.activeSelf);
        Assert.Equal(Common.GetString("@1031"), items[0].ccViewTipsText_Text.text);
        Engine.Run(0.6f);
        Assert.Equal(UserData.Gold.GetValue(), MoneyPanel.instance.ccMoneyText_Text.text);   // the coins follow the purchase
        // Leaving the shop replaces it with SuccsessPanel.
        Tap(Panel<GunShopPanel>(UIPanelType.GunShopPanel).ccLeaveButton_ParticleButton);
        Assert.True(IsOpen(UIPanelType.SuccsessPanel));
        Assert.False(IsOpen(UIPanelType.GunShopPanel));
        Assert.Empty(Engine.Exceptions);
    }

    // Job 15: the free gun through a reward ad; with no gun left to give, +300 gold through the ad.
    [Fact]
    public void AdGivesAFreeGunThenGold()
    {
        // Owning every normal gun except 1044 and 1045 puts those two in the first slots. The
        // middle slot, holding 1045, is the free one.
        var items = ReachShop(0, NormalGunsBut(1044, 1045));
        Assert.Equal(1044, items[0].getGunLevel);
        Assert.Equal(1045, items[1].getGunLevel);
        Assert.True(items[1].ccFreeImage.activeSelf);
        Tap(items[1]);
        Assert.True(UserData.IsGetThisGun(1045));
        Assert.Equal(1045, UserData.NowGun.GetInt());
        // Closing and reopening the shop once the free gun is taken leaves no gun to give. The
        // middle slot then shows gold, which pays 300 on top of the starting 0.
        Root.ChangePanel(UIPanelType.DefultPanel, UIParentLayer.High, UIPanelType.GunShopPanel);
        UIAPI.OpenGunshopPanel();
        Assert.True(items[1].ccGoldImage.activeSelf);
        Tap(items[1]);
        Assert.Equal(300, UserData.Gold.GetInt());
        Assert.Equal(300, Root.LastLevelGold);
        Engine.Run(0.6f);
        Assert.Equal("300", MoneyPanel.instance.ccMoneyText_Text.text);
        Assert.Empty(Engine.Exceptions);
    }

    // Prices climb one step per gun bought; a slot with no gun or no price left is sold out.
    [Theory]
    [InlineData(3, 2, 1500, 15000)]
    [InlineData(0, 10, 250, 0)]
    [InlineData(30, 0, 0, 3000)]
    public void PricesClimbTheLadderAndRunOut(int bought, int superBought, int price, int superPrice)
    {
        Load(1002, 1, 2);
        // The buy counts pick each ladder's rung: 3 normal buys give 1500, and 2 super buys give
        // 15000. 30 normal buys or 10 super buys run past the ladder, and a price of 0 in the data
        // marks that slot as sold out.
        UserData.BuyGunTime.SetValue(bought);
        UserData.BuySuperGunTime.SetValue(superBought);
        Begin();
        UIAPI.OpenGunshopPanel();
        var items = Panel<GunShopPanel>(UIPanelType.GunShopPanel).GetComponentsInChildren<GunShopItem>();
        Assert.Equal(price == 0, items[0].ccTipsImage.activeSelf);
        Assert.Equal(superPrice == 0, items[2].ccTipsImage.activeSelf);
        if (price != 0) Assert.Equal(price, items[0].cost);
        if (superPrice != 0) Assert.Equal(superPrice, items[2].cost);
        // BoardWaverTran is true only while the super slot, the third item, still has a price.
        Assert.Equal(superPrice != 0, GunShopPanel.BoardWaverTran);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void EveryGunOwnedLeavesOnlyTheGoldAd()
    {
        // Owning every gun empties both sale slots, which show the @1018 tip instead of a gun. The
        // middle slot still offers gold.
        var items = ReachShop(0, string.Join("+", GunTemplate.Dic().Keys));
        Assert.True(items[0].ccTipsImage.activeSelf && items[2].ccTipsImage.activeSelf);
        Assert.False(items[0].ccGunImage.activeSelf);
        Assert.Equal(Common.GetString("@1018"), items[0].ccTipsText_Text.text);
        Assert.True(items[1].ccGoldImage.activeSelf);
        Assert.Empty(Engine.Exceptions);
    }

    // Job 16: equip an owned gun from Home; the role changes gun.
    [Fact]
    public void EquipAnOwnedGun()
    {
        Load(1001);
        UserData.OwnGun.SetValue("1001+1005");
        var role = Begin();
        Tap(Panel<HomePanel>(UIPanelType.HomePanel).ccGunButton_Button);
        Assert.True(IsOpen(UIPanelType.GunPanel));
        Assert.False(IsOpen(UIPanelType.HomePanel));
        var items = Panel<GunPanel>(UIPanelType.GunPanel).GetComponentsInChildren<GunItem>();
        // With 1001 and 1005 owned the panel lists exactly these two, in that order, and the
        // equipped 1001 starts as chosen.
        Assert.Equal(new[] { 1001, 1005 }, items.Select(i => i.gunData.gunLevel));
        Assert.True(items[0].IsChoose);
        // Tapping an item that is not chosen equips it. It becomes GunPanel.ClickItem, NowGun is
        // saved, and two frames later the role holds the gun. The two items then swap the equipt
        // and show sprites.
        Tap(items[1]);
        Assert.True(items[1].IsChoose && !items[0].IsChoose);
        Assert.Equal(GunPanel.ClickItem, items[1].gameObject);
        Assert.Equal(1005, UserData.NowGun.GetInt());
        Engine.Steps(2);
        Assert.Equal(1005, role.rightGun.Key);
        Assert.Equal("changegun_equipt", items[1].SelfImage.sprite.name);
        Assert.Equal("changegun_show", items[0].SelfImage.sprite.name);
        // Tapping the item that is already chosen closes GunPanel and returns to HomePanel.
        Tap(items[1]);
        Assert.True(IsOpen(UIPanelType.HomePanel) && !IsOpen(UIPanelType.GunPanel));
        Assert.Empty(Engine.Exceptions);
    }

    // Job 17: put on an owned skin from Home; the role is rebuilt in it.
    [Fact]
    public void PutOnAnOwnedSkin()
    {
        Load(1001);
        UserData.OwnSkin.SetValue("1001+1005");
        Begin();
        Tap(Panel<HomePanel>(UIPanelType.HomePanel).ccClothButton_Button);
        Assert.True(IsOpen(UIPanelType.ClothPanel));
        var items = Panel<ClothPanel>(UIPanelType.ClothPanel).GetComponentsInChildren<ClothItem>();
        Assert.Equal(new[] { 1001, 1005 }, items.Select(i => i.clothLevel));
        Assert.True(items[0].IsChoose);
        Tap(items[1]);
        Assert.Equal(1005, UserData.NowSkin.GetInt());
        // Two frames after NowSkin changes, the role has been rebuilt in the new skin.
        Engine.Steps(2);
        Assert.StartsWith("role1005", Role.Inst.name);
        Assert.Equal("changeskin_show", items[0].ChildImage.sprite.name);
        // As with guns, tapping the skin that is already chosen goes back to Home.
        Tap(items[1]);
        Assert.True(IsOpen(UIPanelType.HomePanel) && !IsOpen(UIPanelType.ClothPanel));
        Assert.Empty(Engine.Exceptions);
    }
}

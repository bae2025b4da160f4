/*
 * Checks Root's ownership and level helpers against UserData: what a new player owns, how
 * GetNewGun and GetNewSkin record and equip items, how the current level follows from the saved
 * progress, and how interface models are built.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class StoreTests
{
    [Fact]
    public void NewPlayerOwnsTheFirstGunAndSkinAndGainsMore()
    {
        TestBoot.Start();
        Assert.Equal(GunTemplate.Dic().Keys.Select(int.Parse).Where(k => k != 1001), Root.NotOwnGuns());
        Assert.Equal(SkinTemplate.Dic().Count - 1, Root.NotGetClothLevelMethod().Count);
        Root.GetNewGun(1002);
        Root.GetNewSkin(1005);
        // Getting skin 1005 twice stores it once, so OwnSkin reads "1001+1005".
        Root.GetNewSkin(1005);
        Assert.DoesNotContain(1002, Root.NotOwnGuns());
        Assert.DoesNotContain(1005, Root.NotGetClothLevelMethod());
        Assert.Equal("1001+1005", UserData.OwnSkin.GetValue());
        Assert.Equal(1002, UserData.NowGun.GetInt());
        Assert.Equal(1005, UserData.NowSkin.GetInt());
    }

    [Theory]
    [InlineData(1004, "", 1004)]
    [InlineData(1004, "3/3", 1005)]
    [InlineData(1004, "2/3", 1004)]
    [InlineData(2000, "1/1", -1)]
    public void CurrentLevelFollowsTheSavedNodeUpToTheLast(int max, string node, int level)
    {
        TestBoot.Start(() => { UserData.MaxPassLevel.SetValue(max); UserData.NowLevelNode.SetValue(node); });
        // With max 1004 and no node the level is 1004. Node "3/3" moves on to 1005, while "2/3"
        // stays on 1004. A max of 2000 caps at GameScene.maxlevel. GetLevel gives the same number
        // less 1000.
        Assert.Equal(level < 0 ? GameScene.maxlevel : level, Root.CurentLevel());
        Assert.Equal(Root.CurentLevel() - 1000, Root.GetLevel());
    }

    [Fact]
    public void ModelsForTheInterface()
    {
        TestBoot.Start();
        var parent = new GameObject("show");
        Role role = Root.CreateRole(parent.transform);
        Assert.True(role.IsModelShow);
        Assert.False(role.GetComponent<CharacterController>().enabled);
        Engine.Run(0.1f);
        Assert.Equal(14, role.gameObject.layer);
        Transform gun = Root.CreateGunModel(1005, parent, 2f);
        Assert.Equal(new Vector3(2, 2, 2), gun.localScale);
        Assert.Equal(5, gun.GetComponentInChildren<MeshRenderer>().gameObject.layer);
        Assert.Empty(Engine.Exceptions);
    }
}

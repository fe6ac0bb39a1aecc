using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The heroes and items jobs: GUIPackageHero from GUIMain's heroes button, and the city's
// hotel, smith, trainer and merchant windows, reached by a tap on the NPC in the first castle's city.
// The seed player's package, as the window sorts it: 1 exp scroll x5, 2 break crystal x10,
// 3 sword plan, 4 medal x12, 5 fire stone, 6 chain mail, 7 steel blade Lv.10, 8 iron sword,
// 9 leather armor, 10 wooden sword.
public class HeroJobTests : PlayerSession
{
    const string Email = "hero@example.com";

    static GUIManager Gui { get { return Singleton<Globals>.Instance.MGUIManager; } }

    static bool Open<T>() where T : GUIWindow
    {
        return Until(() => Gui.GetGUIWindow<T>() != null && Gui.GetGUIWindow<T>().gameObject.activeInHierarchy);
    }

    void OpenHeroes()
    {
        Register(Email);
        Do("tap HerosBtn");
        Assert.True(Open<GUIPackageHero>(), Player.Show());
        Player.Frames(3);
    }

    // Into the city of the first castle (its menu's city button), then a tap on the NPC.
    void OpenNpc(int _npcId)
    {
        if (!m_server.Accounts.ContainsKey(Email)) Register(Email);
        else Login(Email);
        TalkTo(_npcId);
    }

    // Taps the Nth package item (numbered as in the class comment) and then the buttons.
    static void Taps(params string[] _names)
    {
        foreach (string t_name in _names)
        {
            Do("tap " + (t_name == "1" ? "HeroItemSlotPrefab(Clone)" : char.IsDigit(t_name[0]) ? "HeroItemSlotPrefab(Clone)#" + t_name : t_name));
            Player.Frames(3);
        }
    }

    // Confirms the dialog on screen.
    static void Confirm()
    {
        Assert.True(Open<GUIDialog>(), Player.Show());
        Do("tap m_confirmBtn");
    }

    // Runs frames until the server's player passes _done.
    bool Server(Func<proto.PlayerEntry, bool> _done)
    {
        return Until(() => { lock (m_server.Sync) return _done(m_server.Accounts[Email].Player); });
    }

    static pdata.PlayerEntry Client { get { return Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>(); } }

    [Fact]
    public void EquipASpareWeaponMovesItFromThePackageToTheHero()
    {
        OpenHeroes();
        Taps("8", "OperationBtn");
        Assert.True(Server(p => p.Heroes[0].ItemList.Any(i => i.Id == "i2") && !p.PackageList.Any(i => i.Id == "i2")), Player.Show());
        Assert.True(Until(() => Client.Heroes[0].ItemList.Any(i => i.Id == "i2") && !Client.PackageList.Any(i => i.Id == "i2")));
    }

    [Fact]
    public void UnequipAWornItemPutsItBackInThePackage()
    {
        OpenHeroes();
        Taps("PackageItemSlot0");
        Assert.Contains("label UILabel0: " + LocalText.GetString(2202), Player.Show());
        Taps("OperationBtn");
        Assert.True(Server(p => p.Heroes[0].ItemList.Count == 0 && p.PackageList.Any(i => i.Id == "i1")), Player.Show());
        Assert.True(Until(() => Client.PackageList.Any(i => i.Id == "i1") && Client.Heroes[0].ItemList.Count == 0));
    }

    [Fact]
    public void UnequipAllAsksFirstThenEmptiesTheHero()
    {
        OpenHeroes();
        Taps("8", "OperationBtn");
        Assert.True(Until(() => Client.Heroes[0].ItemList.Count == 2));
        Taps("RemoveAllEquBtn");
        Assert.True(Open<GUIDialog>());
        Assert.Contains(LocalText.GetString(2292, HeroConfig.GetHeroName(Client.Heroes[0])), Player.Show());
        Confirm();
        Assert.True(Server(p => p.Heroes[0].ItemList.Count == 0 && p.PackageList.Count(i => i.Id == "i1" || i.Id == "i2") == 2), Player.Show());
        Assert.True(Until(() => Client.Heroes[0].ItemList.Count == 0));
    }

    [Fact]
    public void FeedingThreeExpScrollsWithTheSliderRaisesTheHeroByExpConfig()
    {
        OpenHeroes();
        Taps("1", "ReinforceBtn");
        Assert.True(Open<GUIDialog>(), Player.Show());
        Taps("SliderDecBtn", "SliderDecBtn");
        Do("tap m_confirmBtn");
        // 3 x 100 exp: level 1 needs 120, so level 2 with 180.
        Assert.True(Server(p => p.Heroes[0].Attrs.Level == 2 && p.Heroes[0].Exp == 180 && p.PackageList.Find(i => i.Id == "i5").OverlayNum == 2), Player.Show());
        Assert.True(Until(() => Player.Show().Contains("label Level: Lv 2")), Player.Show());
    }

    [Fact]
    public void FeedingFiveExpScrollsRaisesTheHeroTwoLevelsWithASkillPointEach()
    {
        OpenHeroes();
        Taps("1", "ReinforceBtn");
        Confirm();
        // 5 x 100 exp: 120 for level 2 and 280 for level 3, 100 left; a point a level.
        Assert.True(Server(p => p.Heroes[0].Attrs.Level == 3 && p.Heroes[0].Exp == 100 && p.Heroes[0].SkillPoint == 3), Player.Show());
        Taps("RadioBtns1");
        Assert.True(Until(() => Player.Show().Contains("label HeroSkillPoint: " + LocalText.GetString(400, "[E6E6E6]3"))), Player.Show());
    }

    // The medal badge on GUIMain's heroes button, shown while some medals are enough for a step.
    static bool MedalBadge()
    {
        return Host.Peek(() => Gui.GetGUIWindow<GUIMain>().HerosBtn.GetComponentInChildren<MedalPoint>()) != null;
    }

    [Fact]
    public void MedalsStepTheHeroUpAndShowTheUpstepWindow()
    {
        OpenHeroes();
        Assert.True(MedalBadge());
        Taps("4", "OperationBtn");
        Assert.True(Open<GUIUpstep>(), Player.Show());
        // The first step takes 10 of the 12 medals (ItemConfig 6001: 1001|10,20,40,80).
        Assert.True(Server(p => p.Heroes[0].Step == 1 && p.PackageList.Find(i => i.Id == "i6").OverlayNum == 2));
        Assert.Equal(1, Client.Heroes[0].Step);
        Assert.False(MedalBadge());
    }

    [Fact]
    public void EquipmentAboveTheHerosLevelIsRefusedWithItsPromptAndNothingSent()
    {
        OpenHeroes();
        Taps("7");
        string t_lines = ServerLines(() => Do("tap OperationBtn"), 15);
        Assert.Contains("prompt " + LocalText.GetString(2226), Player.Show());
        Assert.DoesNotContain("C2GS_Equipment", t_lines);
    }

    [Fact]
    public void ReinforceWithABlueMaterialAsksThenRaisesTheItem()
    {
        OpenHeroes();
        Taps("8", "ReinforceBtn");
        // The package now offers the other weapons, the chain mail first.
        Taps("1", "ReinforceConfirmBtn");
        Assert.True(Open<GUIDialog>(), Player.Show());
        Assert.Contains(LocalText.GetString(2261), Player.Show());
        Do("tap m_confirmBtn");
        // 150 exp over the 100 that level 1 needs: level 2 with 50.
        Assert.True(Server(p => p.PackageList.Find(i => i.Id == "i2") is proto.ItemAttr t_item && t_item.Level == 2 && t_item.HaveExp == 50
            && !p.PackageList.Any(i => i.Id == "i9")), Player.Show());
        Assert.True(Until(() => Client.PackageList.Find(i => i.Id == "i2").Level == 2));
    }

    [Fact]
    public void BreakingThroughAMaxLevelItemTakesCrystalsAndRaisesItsStage()
    {
        OpenHeroes();
        Taps("7", "ReinforceBtn");
        Confirm();
        Assert.True(Open<GUIComposeSucc>(), Player.Show());
        Assert.True(Server(p => p.PackageList.Find(i => i.Id == "i10").Stage == 1 && p.PackageList.Find(i => i.Id == "i7").OverlayNum == 9));
    }

    [Fact]
    public void ComposingABlueprintTakesItsMaterialsAndGoldAndGivesTheProduct()
    {
        OpenHeroes();
        Taps("3", "OperationBtn");
        Confirm();
        Assert.True(Open<GUIComposeSucc>(), Player.Show());
        Assert.True(Server(p => p.Gold == 1000 && !p.PackageList.Any(i => i.Id == "i8" || i.Id == "i11") && p.PackageList.Count(i => i.LogicID == 2002) == 2));
        Assert.True(Until(() => Client.Gold == 1000));
    }

    [Fact]
    public void AComposedItemReinforcesAsTheSeedsDoes()
    {
        OpenHeroes();
        // The seed's iron sword goes on the hero, so that the package's iron sword is the composed one.
        Taps("8", "OperationBtn");
        Assert.True(Until(() => Client.Heroes[0].ItemList.Count == 2));
        Taps("3", "OperationBtn");
        Confirm();
        Assert.True(Until(() => Player.Show().Contains("button ReturnBtn")), Player.Show());
        Taps("ReturnBtn", "7", "ReinforceBtn", "1", "ReinforceConfirmBtn");
        Confirm();
        // As the seed's: 150 exp over the 100 that level 1 needs, level 2 with 50.
        Assert.True(Server(p => p.PackageList.Single(i => i.LogicID == 2002) is proto.ItemAttr t_item && t_item.Id != "i2" && t_item.Level == 2
            && t_item.HaveExp == 50), Player.Show());
    }

    [Fact]
    public void UpgradingASkillSpendsTheHerosPoint()
    {
        OpenHeroes();
        Taps("RadioBtns1", "SkillIconPrefab(Clone)", "UpdateSkillUpdateBtn", "UpdateSkillConfirmBtn");
        Assert.True(Server(p => p.Heroes[0].SkillPoint == 0 && p.Heroes[0].Skill[0].Level == 2), Player.Show());
        Assert.True(Until(() => Client.Heroes[0].Skill[0].Level == 2));
    }

    [Fact]
    public void HiringAHeroAtTheHotelAddsItToTheRoster()
    {
        OpenNpc(200);
        Assert.True(Open<GUIHeroHotel>(), Player.Show());
        Taps("HireHeroBtn");
        Confirm();
        Assert.True(Server(p => p.Heroes.Count == 4 && p.Gold == 1000), Player.Show());
        // After the hero's movie, the heroes window opens on the new hero.
        Assert.True(Open<GUIPackageHero>(), Player.Show());
        Assert.True(Until(() => Gui.GetGUIWindow<GUIPackageHero>().SelectedHeroItem?.HeroData.Attrs.BaseAttr.LogicID == 1004), Player.Show());
    }

    [Fact]
    public void ResettingSkillPointsGivesThemBackForGold()
    {
        // A player whose priest reached level 3 and spent two points on its skill.
        lock (m_server.Sync)
        {
            proto.Hero t_priest = m_server.AddAccount(Email, "secret1").Player.Heroes[1];
            t_priest.Attrs.Level = 3;
            t_priest.Skill[0].Level = 3;
        }
        OpenNpc(400);
        Assert.True(Open<GUIResetSkill>(), Player.Show());
        Taps("HeroListItemPrefab(Clone)#2", "ResetConfirmBtn");
        Confirm();
        // The level 3 priest spent 2 points; at 100 gold a point.
        Assert.True(Server(p => p.Heroes[1].SkillPoint == 3 && p.Heroes[1].Skill[0].Level == 1 && p.Gold == 1800), Player.Show());
    }

    [Fact]
    public void RenamingAHeroShowsTheNewName()
    {
        OpenNpc(400);
        Assert.True(Open<GUIResetSkill>(), Player.Show());
        Taps("RenameBtn");
        Assert.True(Open<GUIDialog>(), Player.Show());
        Do("type InputText Bran");
        Do("tap m_confirmBtn");
        Assert.True(Until(() => Player.Show().Contains("prompt " + LocalText.GetString(3115))), Player.Show());
        Assert.True(Server(p => p.Heroes[0].Name == "Bran" && p.Gold == 1950));
        Assert.Equal("Bran", Client.Heroes[0].Name);
    }

    [Fact]
    public void AnEmptyHeroNameSendsNothing()
    {
        OpenNpc(400);
        Assert.True(Open<GUIResetSkill>(), Player.Show());
        Taps("RenameBtn");
        Assert.True(Open<GUIDialog>(), Player.Show());
        Assert.Contains(LocalText.GetString(3114, HeroConfig.GetHeroName(Client.Heroes[0]), 50), Player.Show());
        Assert.DoesNotContain("C2GS_ChangeHeroName", ServerLines(() => Do("tap m_confirmBtn"), 15));
    }

    [Fact]
    public void EmbeddingASkillItemAtTheSmithPutsItInTheEquipment()
    {
        OpenNpc(300);
        Assert.True(Open<ZALROVIA.GUI.GUISmith>(), Player.Show());
        // The package offers equipment first (the chain mail), then the skill items.
        // The weapons tab, the chain mail as the main item; the package turns to skill stones.
        Taps("UIRadioButton4", "1", "1", "EmbedConfirmBtn");
        Assert.True(Server(p => p.PackageList.Find(i => i.Id == "i9").SkillList.Any(s => s.SkillID == 3001) && !p.PackageList.Any(i => i.Id == "i4")
            && p.Gold == 1900), Player.Show());
    }

    [Fact]
    public void SellingAnItemToTheMerchantRaisesTheGold()
    {
        OpenNpc(100);
        Assert.True(Until(() => Player.Show().Contains("button SellItemBtn")), Player.Show());
        Taps("SellItemBtn");
        // The package slides in over 0.7 s.
        Player.Frames(25);
        // The merchant's 8 goods come first, then the package: its 8th item, the iron sword.
        Taps("16", "SellItemBtn");
        Confirm();
        Assert.True(Server(p => p.Gold == 2010 && !p.PackageList.Any(i => i.Id == "i2")), Player.Show());
        Assert.True(Until(() => Client.Gold == 2010));
    }
}

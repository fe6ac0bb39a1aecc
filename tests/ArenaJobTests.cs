/*
 * Drives the rank, arena, city guard/grab and duel screens of the player program against opponents
 * set up on m_server. Account builds each rival with a chosen hero count and power, and Duelist
 * and Guarded add duel or city-guard state on top of it. Tests log in or register, open a screen
 * through helpers such as OpenRank, OpenDuel and OpenCityGuard, and pick list items with TapItem.
 * Fights run by the game's own code through Fight until GUIGrabResult appears. Results are then
 * checked on the client's pdata entry, on the server data the client received, and on the server
 * account under m_server.Sync.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The rank, arena, guard/grab and duel jobs. Opponents are other accounts of the server
// stand-in, made here with AddAccount.
public class ArenaJobTests : PlayerSession
{
    // An account of the stand-in with _heroes heroes (the seed's, copied under new ids) and
    // _combat power each.
    GameServer.Account Account(string _name, int _heroes, int _combat = 100)
    {
        // Every account made here uses the password secret1, which Login types.
        GameServer.Account t_account = m_server.AddAccount(_name, "secret1");
        lock (m_server.Sync)
        {
            proto.PlayerEntry p = t_account.Player;
            // Starts at the existing hero count and cycles the first three heroes as templates, so
            // the seed is taken to have at least three; for example _heroes 6 on three seed heroes
            // clones heroes 0, 1 and 2 as h4, h5 and h6. A count at or below the existing one adds
            // nothing.
            for (int i = p.Heroes.Count; i < _heroes; i++)
            {
                proto.Hero t_hero = ProtoBuf.Serializer.DeepClone(p.Heroes[i % 3]);
                t_hero.Id = "h" + (i + 1);
                p.Heroes.Add(t_hero);
            }
            // Power is set on every hero, seed heroes included, so all of a player's heroes are
            // equal.
            foreach (proto.Hero t_hero in p.Heroes) t_hero.Combat = _combat;
        }
        return t_account;
    }

    void Login(string _name)
    {
        Do("type LoginUsername " + _name);
        Do("type LoginPwd secret1");
        Do("tap LoginGame");
        Assert.True(Until(() => Window<GUIMain>() != null), Player.Show());
        // A few frames after GUIMain appears let the main screen settle before the next tap.
        Player.Frames(5);
    }

    static T Window<T>() where T : GUIWindow
    {
        // Returns the window or null; unlike a visibility check, a window that exists counts even
        // if it is hidden.
        return Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<T>();
    }

    static pdata.PlayerEntry Entry()
    {
        return Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>();
    }

    // Taps the first active item of type T under the window W that _which picks.
    static void TapItem<W, T>(Func<T, bool> _which) where W : GUIWindow where T : Component
    {
        // GetComponentsInChildren without includeInactive skips inactive children, so only visible
        // items are candidates; the lookup runs inside Host.Peek.
        T t_item = Host.Peek(() => Window<W>().GetComponentsInChildren<T>().FirstOrDefault(_which));
        Assert.True(t_item != null, Player.Show());
        // Sends OnClick straight to the item's object instead of tapping by name, because list
        // items share names; DontRequireReceiver keeps a missing handler from raising an error.
        t_item.gameObject.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
    }

    void OpenRank()
    {
        Do("tap FindFriendsBtn");
        // The window alone is not enough: the wait lasts until a Rank label shows that the list
        // has been filled.
        Assert.True(Until(() => Window<GUIRank>() != null && Player.Show().Contains("label Rank: ")), Player.Show());
    }

    [Fact]
    public void TheRankTabsListTheStandInsPlayersByTheirMeasureAndKeepEachList()
    {
        Account("strong@example.com", 6, 150);
        Account("weak@example.com", 3, 50);
        Register("me@example.com");
        string lines = ServerLines(OpenRank, 0);
        Assert.Contains("C2GS_Rank", lines);
        // Team arena: the players of the own group (B: top-4 power under 400), ladder order.
        Assert.Equal(new[] { "weak@example.com", "me" }, Host.Peek(() => Window<GUIRank>().GetComponentsInChildren<ArenaListItem>().Select(i => i.Name.text).ToArray()));

        Do("tap PageBtns2");
        // Waits for all three rows, since the combat list arrives after the tab is tapped.
        Assert.True(Until(() => Host.Peek(() => Window<GUIRank>().GetComponentsInChildren<RankListItem>().Length) == 3), Player.Show());
        // Combat: everyone by total power; the own row shows it.
        Assert.Equal(new[] { "strong@example.com", "me", "weak@example.com" }, Host.Peek(() => Window<GUIRank>().GetComponentsInChildren<RankListItem>().Select(i => i.Name.text).ToArray()));
        Assert.Contains("label Value: 900", Player.Show());

        // Back on the arena tab the kept list is drawn again without a request.
        Assert.DoesNotContain("C2GS_Rank", ServerLines(() => Do("tap PageBtns0"), 15));
        Assert.Contains("label Name: weak@example.com", Player.Show());
    }

    [Fact]
    public void TheFirstLineupChangeIsFreeAndTheNextCostsGold()
    {
        Register("lineup@example.com");
        OpenRank();
        Do("tap ArenaLineupBtn");
        Assert.True(Until(() => Window<GUIArena>() != null), Player.Show());
        // The title is formatted with the lineup's hero count, three here.
        Assert.Contains("label TitleLabel: " + LocalText.GetString(7004, 3), Player.Show());

        // Tapping a lineup hero takes it out; saving asks first, for free.
        TapItem<GUIArena, HeroListItem>(i => i.HeroData.Id == "h1");
        // The change button appears only once the lineup differs from the saved one.
        Assert.True(Until(() => Player.Show().Contains("button LineupChangeBtn")), Player.Show());
        Do("tap LineupChangeBtn");
        Assert.True(Until(() => Player.Show().Contains(LocalText.GetString(7009))), Player.Show());
        Do("tap m_confirmBtn");
        Assert.True(Until(() => Entry().ArenaData.ChangeNum == 1), Player.Show());
        GameServer.Account account;
        lock (m_server.Sync) account = m_server.Accounts["lineup@example.com"];
        lock (m_server.Sync) Assert.Equal(new[] { "h2", "h3" }, account.Player.ArenaData.Hero.OrderBy(h => h));
        // Gold stays the same because the first change is free.
        Assert.Equal(2000, Entry().Gold);

        TapItem<GUIArena, HeroListItem>(i => i.HeroData.Id == "h1");
        Assert.True(Until(() => Player.Show().Contains("button LineupChangeBtn")), Player.Show());
        Do("tap LineupChangeBtn");
        // The second change asks for 20 gold, and 2000 − 20 gives the 1980 awaited below.
        Assert.True(Until(() => Player.Show().Contains(LocalText.GetString(7010, 20))), Player.Show());
        Do("tap m_confirmBtn");
        Assert.True(Until(() => Entry().ArenaData.ChangeNum == 2 && Entry().Gold == 1980), Player.Show());
        // Tapping h1 again puts it back, so the saved lineup has three heroes once more.
        lock (m_server.Sync) Assert.Equal(3, account.Player.ArenaData.Hero.Count);
    }

    [Fact]
    public void LockingTheLineupIsKeptByTheServer()
    {
        Register("lock@example.com");
        OpenRank();
        Do("tap ArenaLineupBtn");
        Assert.True(Until(() => Window<GUIArena>() != null), Player.Show());
        // The click goes to LockHeroesBtn's parent object, and the lock dialog 7018 follows.
        Host.Peek(() => Window<GUIArena>().LockHeroesBtn.transform.parent.gameObject).SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        Assert.True(Until(() => Player.Show().Contains(LocalText.GetString(7018))), Player.Show());
        Do("tap m_confirmBtn");
        Assert.True(Until(() => Entry().ArenaData.LockedHeroes), Player.Show());
        lock (m_server.Sync) Assert.True(m_server.Accounts["lock@example.com"].Player.ArenaData.LockedHeroes);
        Assert.True(Host.Peek(() => Window<GUIArena>().LockHeroesBtn.gameObject.activeSelf));
    }

    // Runs frames without the network's wait until _done holds, for at most _frames of them.
    static bool Fight(Func<bool> _done, int _frames)
    {
        // Checks _done before each frame and once more at the end, so a condition met on the last
        // of _frames frames still counts.
        for (int i = 0; i < _frames && !_done(); i++) Host.RunFrame();
        return _done();
    }

    // The arena window in challenge mode against the rival, opened from its row on the arena tab.
    void CheckRival(string _rival)
    {
        OpenRank();
        // Rows are picked by RankValue.Pid, which here equals the rival's account name.
        TapItem<GUIRank, ArenaListItem>(i => i.RankValue.Pid == _rival);
        Do("tap ChallengeBtn");
        Assert.True(Until(() => Window<GUIArena>() != null), Player.Show());
    }

    [Fact]
    public void AnArenaChallengeFightsTheRivalsLineupAndAWinTakesItsPlace()
    {
        GameServer.Account rival = Account("rival@example.com", 4, 60);
        // With 5 HP per hero the rival's lineup falls quickly, which keeps the fight within
        // Fight's frame limit.
        lock (m_server.Sync) foreach (proto.Hero t_hero in rival.Player.Heroes) t_hero.Attrs.BaseAttr.HP = 5;
        Account("champ@example.com", 4, 90);
        Login("champ@example.com");
        CheckRival("rival@example.com");
        // Tapping picks each hero into the challenge team, and the title then counts four.
        foreach (string t_id in new[] { "h1", "h2", "h3", "h4" }) TapItem<GUIArena, HeroListItem>(i => i.HeroData.Id == t_id);
        Assert.Contains("label TitleLabel: " + LocalText.GetString(7006, 4), Player.Show());
        Do("tap ChallengeBtn");
        Assert.True(Until(() => AbsScene.GetInstance<ArenaScene>() != null), Player.Show());
        // The fight runs by the game's own code until its result comes back.
        Assert.True(Fight(() => Window<GUIGrabResult>() != null, 6000), Player.Show());
        Assert.Equal(proto.EndCopyResult.ECOPY_RESULT_VICTORY, Singleton<GameDataManager>.Instance.GetServerData<proto.GS2C_ArenaChallengeDone>().Result);
        // The win is awaited through the arena coins, after which honor, the arena task's progress
        // and one arena mail each for the rival and the winner are checked.
        Assert.True(Until(() => Entry().ArenaCoin == 10), Player.Show());
        Assert.Equal(490, Entry().Honor);
        Assert.Equal(1, Entry().TaskProgress[(int)proto.TaskType.ArenaTask]);
        lock (m_server.Sync) Assert.Single(rival.Player.Mails, m => m.Type == proto.MailType.ArenaMail);
        Assert.Single(Entry().Mails, m => m.Type == proto.MailType.ArenaMail);

        Assert.True(Until(() => Host.Peek(() => GameObject.Find("GUIGrabResult/ReturnMainBtn")) != null), Player.Show());
        Do("tap GUIGrabResult/ReturnMainBtn");
        Assert.True(Until(() => AbsScene.GetInstance<MainScene>() != null && Window<GUIArena>() != null), Player.Show());
        // Returning closes the fight window and reopens GUIArena in the main scene.
        Assert.Null(Window<GUIGrabFight>());
        // Closing the arena window shows the rank window's kept list; opened again, it is asked anew.
        Do("tap GUIArena/FormCloseButton");
        Assert.True(Until(() => Window<GUIArena>() == null), Player.Show());
        Do("tap GUIRank/FormCloseButton");
        Assert.True(Until(() => Window<GUIRank>() == null), Player.Show());
        OpenRank();
        // On a fresh request the winner's row now comes before the rival's.
        Assert.Equal(new[] { "champ", "rival@example.com" }, Host.Peek(() => Window<GUIRank>().GetComponentsInChildren<ArenaListItem>().Select(i => i.RankValue.Name).ToArray()));
    }

    [Fact]
    public void AChallengeWithFewerThanFourHeroesShowsThePromptAndSendsNothing()
    {
        Account("other@example.com", 4);
        Account("few@example.com", 4);
        Login("few@example.com");
        CheckRival("other@example.com");
        foreach (string t_id in new[] { "h1", "h2", "h3" }) TapItem<GUIArena, HeroListItem>(i => i.HeroData.Id == t_id);
        // Only three heroes are picked, so the client refuses the challenge with prompt 7027 and
        // never enters ArenaScene.
        string lines = ServerLines(() => Do("tap ChallengeBtn"), 15);
        Assert.Contains("prompt " + LocalText.GetString(7027), Player.Show());
        Assert.DoesNotContain("C2GS_ArenaChallenge", lines);
        Assert.Null(AbsScene.GetInstance<ArenaScene>());
    }

    static int Now()
    {
        // Unix seconds as an int, the unit the server's time fields are set in.
        return (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
    }

    // A player past copy 8 (the duel field shows on the map) with twelve heroes; _enteredAgo >= 0
    // puts it on the duel field that many seconds ago.
    GameServer.Account Duelist(string _name, int _enteredAgo = -1)
    {
        GameServer.Account t_account = Account(_name, 12);
        lock (m_server.Sync)
        {
            // A successful copy 8 makes DuelField appear on the map; dEntered is set only when
            // _enteredAgo is zero or more.
            t_account.Player.CopyList.Add(new proto.CopyCompleteAttr { Id = 8, CompleteStyle = proto.CopyComplete.result_success });
            t_account.Player.dEntered = _enteredAgo >= 0;
            t_account.Player.dEnterTime = Now() - _enteredAgo;
        }
        return t_account;
    }

    void OpenDuel()
    {
        // Waits for DuelField to be listed as an object before tapping it.
        Assert.True(Until(() => Player.Show().Contains("object DuelField")), Player.Show());
        Do("tap DuelField");
        Assert.True(Until(() => Window<GUIDuel>() != null), Player.Show());
        Player.Frames(3);
    }

    [Fact]
    public void TheDuelFieldListsThePlayersOnIt()
    {
        // Entry times 1200, 300 and 60 seconds ago give the order viewer, late, early; the account
        // that never entered is not listed.
        Duelist("early@example.com", 1200);
        Duelist("late@example.com", 300);
        Duelist("away@example.com");
        Duelist("viewer@example.com", 60);
        Login("viewer@example.com");
        OpenDuel();
        // Latest entry first, each with its teams' lives and the coins it holds.
        Assert.Equal(new[] { "viewer", "late@example.com", "early@example.com" },
            Host.Peek(() => Window<GUIDuel>().GetComponentsInChildren<DuelListItem>().Select(i => i.PlayerData.Name).ToArray()));
        string screen = Player.Show();
        Assert.Contains("label GuardRemain: 9/9", screen);
        Assert.Contains("label GrabableCoin: 20", screen);
    }

    [Fact]
    public void EnteringTheDuelPlacesTwelveHeroesForGold()
    {
        Duelist("entrant@example.com");
        Login("entrant@example.com");
        OpenDuel();
        Do("tap OperationBtn");
        Assert.True(Until(() => Window<GUIDuelHero>() != null), Player.Show());
        // Duelist gives twelve heroes, h1 to h12, and all of them are picked.
        for (int i = 1; i <= 12; i++) TapItem<GUIDuelHero, HeroListItem>(h => h.HeroData.Id == "h" + i);
        // The enter button must be enabled once twelve heroes are placed.
        Assert.True(Host.Peek(() => Window<GUIDuelHero>().EnterDuelBtn.isEnabled), Player.Show());
        Do("tap EnterDuelBtn");
        Assert.True(Until(() => Player.Show().Contains(LocalText.GetString(7108))), Player.Show());
        Do("tap m_confirmBtn");
        Assert.True(Until(() => Entry().dEntered && Window<GUIDuelHero>() == null), Player.Show());
        // Entering costs 100 gold: 2000 before, 1900 after.
        Assert.Equal(1900, Entry().Gold);
        // The player's own row appears under its VIP-colored name.
        Assert.True(Until(() => Player.Show().Contains("label Name: " + Utils.GetVipColorName(0, "entrant"))), Player.Show());
        lock (m_server.Sync) Assert.True(m_server.Accounts["entrant@example.com"].Player.dEntered);
    }

    [Fact]
    public void TheDuelCooldownIsResetForGold()
    {
        GameServer.Account account = Duelist("cooling@example.com");
        // A cooldown set 60 seconds ago is still running, so OperationBtn offers the reset.
        lock (m_server.Sync) account.Player.dCDTime = Now() - 60;
        Login("cooling@example.com");
        OpenDuel();
        Assert.Contains("button OperationBtn", Player.Show());
        Do("tap OperationBtn");
        Assert.True(Until(() => Player.Show().Contains(LocalText.GetString(7118, 10))), Player.Show());
        Do("tap m_confirmBtn");
        Assert.True(Until(() => Entry().dCDTime == 0 && Entry().dResetCDNum == 1), Player.Show());
        // The reset costs the 10 gold named in prompt 7118: 2000 − 10 gives 1990, and the server's
        // cooldown is cleared too.
        Assert.True(Until(() => Entry().Gold == 1990), Player.Show());
        lock (m_server.Sync) Assert.Equal(0, account.Player.dCDTime);
    }

    [Fact]
    public void ADuelChallengeFightsATeamAndAWinTakesCoinsAndALife()
    {
        GameServer.Account rival = Duelist("guard@example.com", 1800);
        lock (m_server.Sync) foreach (proto.Hero t_hero in rival.Player.Heroes) t_hero.Attrs.BaseAttr.HP = 5;
        Duelist("raider@example.com", 1200);
        Login("raider@example.com");
        OpenDuel();
        TapItem<GUIDuel, DuelListItem>(i => i.PlayerData.Pid == "guard@example.com");
        Do("tap ChallengeBtn");
        Assert.True(Until(() => Window<GUIDuelHero>() != null), Player.Show());
        // The second team of the guard's formation is challenged through its own OperationBtn.
        Host.Peek(() => Window<GUIDuelHero>().Formation[1].OperationBtn.gameObject).SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        Assert.True(Until(() => Player.Show().Contains(LocalText.GetString(7112, 3, 3, 10, Utils.GetVipColorName(0, "guard@example.com"), 2, 30))), Player.Show());
        Do("tap m_confirmBtn");
        Assert.True(Until(() => AbsScene.GetInstance<DuelScene>() != null), Player.Show());
        Assert.True(Fight(() => Window<GUIGrabResult>() != null, 6000), Player.Show());
        proto.GS2C_EndDuel end = Singleton<GameDataManager>.Instance.GetServerData<proto.GS2C_EndDuel>();
        Assert.Equal(proto.EndCopyResult.ECOPY_RESULT_VICTORY, end.Result);
        Assert.Equal(10, end.GrabDuelCoin);
        lock (m_server.Sync) Assert.Single(rival.Player.Mails, m => m.Type == proto.MailType.DuelMail);

        // Back on the duel list, the beaten team has a life less and the raider holds the coins won.
        Assert.True(Until(() => Host.Peek(() => GameObject.Find("GUIGrabResult/ReturnMainBtn")) != null), Player.Show());
        Do("tap GUIGrabResult/ReturnMainBtn");
        // The beaten team drops from 9 to 8 lives on the list after returning.
        Assert.True(Until(() => AbsScene.GetInstance<MainScene>() != null && Window<GUIDuel>() != null && Player.Show().Contains("label GuardRemain: 8/9")), Player.Show());
        Assert.True(Until(() => Player.Show().Contains("Earned: 30")), Player.Show());
    }

    // Into the first copy's city and to its guard officer (NPC 500).
    void OpenCityGuard()
    {
        Assert.True(Until(() => Player.Show().Contains("object Castle0")), Player.Show());
        // Castle0 opens the first copy's menu, from which CopyMenuCity leads into the city.
        Do("tap Castle0");
        // The menu takes taps once it has grown to full size.
        Assert.True(Until(() => Host.Peek(() => Window<GUIMain>().CopyMenuObj.GetComponent<iTween>()) == null
            && Window<GUIMain>().CopyMenuObj.transform.localScale == Vector3.one), Player.Show());
        Do("tap CopyMenuCity");
        Assert.True(Until(() => AbsScene.GetInstance<CityScene>() != null && Player.Show().Contains("object NPC500")), Player.Show());
        Do("tap NPC500");
        Assert.True(Until(() => Window<GUICityGuard>() != null), Player.Show());
        Player.Frames(3);
    }

    // A player guarding the first copy's city with its first two heroes since _ago seconds.
    GameServer.Account Guarded(string _name, int _ago)
    {
        GameServer.Account t_account = Account(_name, 3);
        lock (m_server.Sync)
        {
            // Copy 0 is taken to be in the seed's CopyList; GuardTime and GuardTimeFeat both start
            // _ago seconds back, and 5 HP makes these guards lose quickly.
            proto.CopyCompleteAttr t_city = t_account.Player.CopyList.Find(c => c.Id == 0);
            t_city.GuardHeroes.AddRange(new[] { "h1", "h2" });
            t_city.GuardTime = t_city.GuardTimeFeat = Now() - _ago;
            foreach (proto.Hero t_hero in t_account.Player.Heroes) t_hero.Attrs.BaseAttr.HP = 5;
        }
        return t_account;
    }

    [Fact]
    public void AGuardedHeroStandsInTheCityAndWaitsBeforeItMovesAgain()
    {
        GameServer.Account account = Account("keeper@example.com", 3);
        Login("keeper@example.com");
        OpenCityGuard();
        // Tapping h2 and then GuardBtn sends it to guard, and the title counts one guard of three.
        TapItem<GUICityGuard, HeroListItem>(i => i.HeroData.Id == "h2");
        Assert.True(Until(() => Player.Show().Contains("button GuardBtn")), Player.Show());
        Do("tap GuardBtn");
        Assert.True(Until(() => Player.Show().Contains("label Title: " + LocalText.GetString(3400, 1, 3))), Player.Show());
        lock (m_server.Sync) Assert.Equal(new[] { "h2" }, account.Player.CopyList.Find(c => c.Id == 0).GuardHeroes);
        // The city scene shows exactly the one guarding hero.
        Assert.Single(AbsScene.GetInstance<CityScene>().GetHeroList());

        // Recalling it at once is refused by the cooldown's prompt.
        TapItem<GUICityGuard, HeroListItem>(i => i.HeroData.Id == "h2");
        Assert.True(Until(() => Player.Show().Contains("button GuardBtn")), Player.Show());
        // The cooldown stops the recall on the client: no C2GS_GuardHero is sent, and prompt 3419
        // shows instead.
        Assert.DoesNotContain("C2GS_GuardHero", ServerLines(() => Do("tap GuardBtn"), 10));
        Assert.Contains("prompt " + LocalText.GetString(3419), Player.Show());
    }

    [Fact]
    public void AGrabSearchFindsAnotherPlayersGuardedCityForHonor()
    {
        Guarded("held@example.com", 600);
        GameServer.Account account = Guarded("seeker@example.com", 0);
        Login("seeker@example.com");
        OpenCityGuard();
        // Only the other guarded account counts as another player here.
        Assert.Contains("Other players here: 1", Player.Show());
        Do("tap GuardGrabPlayersBtn");
        // Only the first line of the formatted search result is compared.
        Assert.True(Until(() => Player.Show().Contains(LocalText.GetString(3416, "held@example.com", "--", 200, "--", 0, 3, 10, 0, 10).Split('\n')[0])), Player.Show());
        Assert.Equal(490, Entry().Honor);
        // Both of held's guards, h1 and h2, are listed as opponents.
        Assert.Equal(2, Host.Peek(() => Window<GUICityGuard>().GrabOtherHeroesList.Count));
    }

    // The grab panel against held@example.com with raiders h2 and h3 picked.
    GameServer.Account FindGrab()
    {
        GameServer.Account held = Guarded("held@example.com", 600);
        // Taking h2 off both guard lists leaves held with one guard and frees the raider's h2 to
        // fight beside h3.
        lock (m_server.Sync) held.Player.CopyList.Find(c => c.Id == 0).GuardHeroes.Remove("h2");
        Guarded("raider@example.com", 0);
        lock (m_server.Sync) m_server.Accounts["raider@example.com"].Player.CopyList.Find(c => c.Id == 0).GuardHeroes.Remove("h2");
        Login("raider@example.com");
        OpenCityGuard();
        Do("tap GuardGrabPlayersBtn");
        Assert.True(Until(() => Host.Peek(() => Window<GUICityGuard>().GrabOtherHeroesList.Count) == 1), Player.Show());
        // Frames pass before picking so the search result panel has settled.
        Player.Frames(35);
        foreach (string t_id in new[] { "h2", "h3" }) TapItem<GUICityGuard, HeroListItem>(i => i.HeroData.Id == t_id);
        Assert.True(2 == Host.Peek(() => Window<GUICityGuard>().FightHeroes.Count), Player.Show());
        Do("tap GrabFightBtn");
        Assert.True(Until(() => Window<GUIGrabFight>() != null), Player.Show());
        return held;
    }

    [Fact]
    public void AGrabFightTakesTheCitysHonorAndShieldsIt()
    {
        GameServer.Account held = FindGrab();
        Assert.True(Fight(() => Window<GUIGrabResult>() != null, 6000), Player.Show());
        Assert.Equal(proto.EndCopyResult.ECOPY_RESULT_VICTORY, Singleton<GameDataManager>.Instance.GetServerData<proto.GS2C_GuardGrabEnd>().Result);
        // The search cost 10 honor; the win brings the 5 that one guard gathered in ten minutes.
        Assert.True(Until(() => Entry().Honor == 495), Player.Show());
        Assert.Equal(1, Entry().TaskProgress[(int)proto.TaskType.GrabTask]);
        lock (m_server.Sync)
        {
            // A nonzero GrabETime on held's city is the shield, alongside one success for the
            // raider and one grab mail for held.
            Assert.NotEqual(0, held.Player.CopyList.Find(c => c.Id == 0).GrabETime);
            Assert.Equal(1, m_server.Accounts["raider@example.com"].Player.GrabSucc);
            Assert.Single(held.Player.Mails, m => m.Type == proto.MailType.GrabMail);
        }
        Assert.True(Until(() => Host.Peek(() => GameObject.Find("GUIGrabResult/ReturnMainBtn")) != null), Player.Show());
        Do("tap GUIGrabResult/ReturnMainBtn");
        Assert.True(Until(() => Window<GUIGrabResult>() == null && Window<GUIGrabFight>() == null && Window<GUICityGuard>() == null), Player.Show());
        // After the result the city leaves its grab state.
        Assert.False(AbsScene.GetInstance<CityScene>().IsGrabState);
    }

    [Fact]
    public void QuittingAGrabFightGoesBackToTheCityWithoutAResult()
    {
        FindGrab();
        // Leaving the fight goes through its return button and then QuitChallengeBtn, which asks
        // with prompt 7508.
        Do("tap GUIGrabFight/ReturnMainBtn");
        Do("tap QuitChallengeBtn");
        Assert.True(Until(() => Player.Show().Contains(LocalText.GetString(7508))), Player.Show());
        string lines = ServerLines(() => Do("tap m_confirmBtn"), 15);
        Assert.Null(Window<GUIGrabFight>());
        Assert.False(AbsScene.GetInstance<CityScene>().IsGrabState);
        // Quitting ends the fight without a GuardGrabEnd, so no result is counted.
        Assert.DoesNotContain("C2GS_GuardGrabEnd", lines);
    }
}

/*
 * Drives the client through the copy screens by tapping named buttons, then checks what the screen
 * shows against the server's record of the player. Each test seeds the account through Login's
 * callback under m_server.Sync before logging in, so the server already holds the state the test
 * needs. Later reads of that record take the same lock. The helpers build on one another: Login,
 * then OpenCopyOne, then EnterCopyOne, while Fight advances frames and calls waves until a
 * condition holds. The asserts take a fresh account to start with 60 stamina, 2000 gold and 500
 * honor.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The copy jobs: pick a castle on the map, enter its copy, the fight that the game's own
// code runs to its end and the reward that returns to the map, leaving a copy,
// buying stamina; and the team too small for the copy, which is refused before anything is sent.
public class CopyJobTests : PlayerSession
{
    // A player past the tutorials (every teaching step done), and as _further makes it, logs in to the map.
    void Login(Action<proto.PlayerEntry> _further = null)
    {
        // The account is made and edited under the server's lock before any login is sent, so the
        // server answers the login with the seeded player.
        lock (m_server.Sync)
        {
            proto.PlayerEntry p = m_server.AddAccount("fighter@example.com", "secret1").Player;
            p.NewbieIndex = int.MaxValue;
            // _further runs inside the same lock, so callers may edit lists such as CopyList
            // without locking again.
            if (_further != null) _further(p);
        }
        Do("type LoginUsername fighter@example.com");
        Do("type LoginPwd secret1");
        Do("tap LoginGame");
        // Login returns only once the main scene exists and GUIMain is shown; on a timeout the
        // screen dump becomes the failure message.
        Assert.True(Until(() => AbsScene.GetInstance<MainScene>() != null && Player.Show().Contains("window GUIMain")), Player.Show());
    }

    // A player who has won copy 1 with a score that allows sweeping it.
    static void WonCopyOne(proto.PlayerEntry p)
    {
        // The entry is appended to CopyList, so a caller's callback that runs after this can reach
        // it as CopyList[^1].
        p.CopyList.Add(new proto.CopyCompleteAttr { Id = 1, CompleteStyle = proto.CopyComplete.result_success, Score = 18000 });
    }

    // Taps a finished castle (1) and, once its menu has opened, a copy in it (the normal one; 1 hero, 2 elite).
    void OpenFromCastleMenu(int _castle = 1, int _button = 0)
    {
        Do("tap Castle" + _castle);
        // Waits for the chosen fight button to appear in the menu, then lets 15 more frames pass
        // before tapping it.
        Assert.True(Until(() => Player.Show().Contains("button CopyMenuFightBtns" + _button)), Player.Show());
        Player.Frames(15);
        Do("tap CopyMenuFightBtns" + _button);
    }

    // ... with castles 1-3 won, and as _further makes it, taps the chest on the map.
    void OpenChests(Action<proto.PlayerEntry> _further = null)
    {
        Login(p =>
        {
            // Castles 1 to 3 are recorded as won before _further runs, so a callback can still
            // change other fields of the player.
            for (int i = 1; i <= 3; i++) p.CopyList.Add(new proto.CopyCompleteAttr { Id = i, CompleteStyle = proto.CopyComplete.result_success });
            _further?.Invoke(p);
        });
        Do("tap ChestCastle");
        Assert.True(Until(() => Player.Show().Contains("window GUIChest")), Player.Show());
    }

    // ... and taps castle 1.
    void OpenCopyOne()
    {
        Login();
        Do("tap Castle1");
        Assert.True(Until(() => Player.Show().Contains("window GUIFightHero")), Player.Show());
    }

    // ... and enters its copy with the default team.
    void EnterCopyOne()
    {
        OpenCopyOne();
        Do("tap EnterCopyBtn");
        // Entering counts as done only when the fight scene exists and has built at least one
        // hero, not merely when the scene object appears.
        Assert.True(Until(() => AbsScene.GetInstance<FightScene>() != null && AbsScene.GetInstance<FightScene>().GetHeroList().Count > 0), Player.Show());
    }

    // Runs frames until _done holds, calling each wave as soon as its button shows, for at most _frames.
    static bool Fight(Func<bool> _done, int _frames)
    {
        // i counts frames in steps of 10, and each pass taps the wave button and then runs 10
        // frames. With _frames 600 that is at most 60 passes. _done is checked before each pass
        // and once more for the result, so a condition met in the last frames still counts.
        for (int i = 0; i < _frames && !_done(); i += 10)
        {
            Player.Run("tap NextEnemyWaveBtn");
            Player.Frames(10);
        }
        return _done();
    }

    GameServer.Account Account()
    {
        // Looks up the account of the shared test login under the server's lock.
        lock (m_server.Sync) return m_server.Accounts["fighter@example.com"];
    }

    [Fact]
    public void AnUnfinishedCastleOpensItsCopyAndEnterBuildsTheFightFromTheServersReply()
    {
        // The server lines captured while entering must include the enter request.
        string lines = ServerLines(EnterCopyOne, 10);
        Assert.Contains("C2GS_EnterCopy", lines);
        FightScene scene = AbsScene.GetInstance<FightScene>();
        Assert.Contains("window GUICopy", Player.Show());
        Assert.DoesNotContain("window GUIFightHero", Player.Show());
        lock (m_server.Sync)
        {
            // Entering spends the copy's stamina cost from the starting 60 before any fight is
            // won; a cost of 6 would leave 54.
            Assert.Equal(60 - ConfigBase.GetConfig<CopyConfig>(1).TiLi, Account().Player.TiLi);
            // The fight's heroes match the server's FightHeroes ids in the same order, since Equal
            // compares the sequences element by element.
            Assert.Equal(Account().Player.FightHeroes, scene.GetHeroList().Select(h => h.HeroAttr.Id));
        }
        Assert.Equal(2, scene.GetHeroTowerList().Count);
        // No enemy exists at entry; Fight calls waves until the first enemy appears, within 600
        // frames.
        Assert.True(Fight(() => scene.GetEnemyList().Count > 0, 600));
        Assert.Equal(101, scene.GetEnemyList()[0].EnemyAttr.BaseAttr.LogicID);
    }

    [Fact]
    public void TheFightRunsToItsEndAndTheRewardReturnsToTheMapWithTheCastleFinished()
    {
        EnterCopyOne();
        FightScene scene = AbsScene.GetInstance<FightScene>();
        int gold = Account().Player.Gold;
        // The reward window's return button is found through Host.Peek, and up to 4000 frames are
        // allowed for every wave to be called and cleared.
        Assert.True(Fight(() => Host.Peek(() => GameObject.Find("GUIReward/ReturnMainBtn")) != null, 4000), Player.Show());
        Assert.True(scene.EnemiesDeadOver);
        Assert.Empty(scene.GetEnemyList());
        string screen = Player.Show();
        lock (m_server.Sync)
        {
            Assert.Contains(Account().Player.CopyList, c => c.Id == 1);
            // The gold label shows the server's gain since entry: 2000 before and 2150 after would
            // show label EarnGold: +150.
            Assert.Contains("label EarnGold: +" + (Account().Player.Gold - gold), screen);
        }
        Do("tap GUIReward/ReturnMainBtn");
        Assert.True(Until(() => AbsScene.GetInstance<MainScene>() != null && Player.Show().Contains("window GUIMain")), Player.Show());
        // Back on the map, the client's own data marks copy 1 as completed, not only the server's
        // CopyList.
        Assert.True(Singleton<GameDataManager>.Instance.IsCopyCompleted(1));
    }

    [Fact]
    public void ThePauseMenuRestartsTheCopyAndLeavesItForTheMapWithoutEndingIt()
    {
        string lines = ServerLines(() =>
        {
            EnterCopyOne();
            FightScene first = AbsScene.GetInstance<FightScene>();
            // In the fight, ReturnMainBtn opens the pause menu, and its restart asks for
            // confirmation first.
            Do("tap ReturnMainBtn");
            Do("tap PauseMenuRestartCopyBtn");
            Assert.True(Until(() => Player.Show().Contains(LocalText.GetString(312))), Player.Show());
            Do("tap m_confirmBtn");
            // The restart counts as done only when a different FightScene instance exists with
            // three heroes, so the old scene cannot satisfy the wait.
            Assert.True(Until(() => AbsScene.GetInstance<FightScene>() != null && AbsScene.GetInstance<FightScene>() != first
                && AbsScene.GetInstance<FightScene>().GetHeroList().Count == 3), Player.Show());
            Do("tap ReturnMainBtn");
            // The second tap pauses the restarted copy, which the static pause state confirms.
            Assert.True(CopyScene.IsPauseState());
            Do("tap PauseMenuReturnMainBtn");
            Assert.True(Until(() => Player.Show().Contains(LocalText.GetString(105))), Player.Show());
            Do("tap m_confirmBtn");
            Assert.True(Until(() => AbsScene.GetInstance<MainScene>() != null && Player.Show().Contains("window GUIMain")), Player.Show());
        }, 10);
        // Neither the restart nor leaving ends the copy on the server, and the restart sends no
        // second enter request: exactly one line names C2GS_EnterCopy.
        Assert.DoesNotContain("C2GS_EndCopy", lines);
        Assert.Equal(1, lines.Split('\n').Count(l => l.Contains("C2GS_EnterCopy")));
        Assert.False(Singleton<GameDataManager>.Instance.IsCopyCompleted(1));
    }

    [Fact]
    public void ATeamSmallerThanTheCopysMinimumIsRefusedAndNothingIsSent()
    {
        OpenCopyOne();
        // Three taps on the hero item, two frames apart, shrink the team below what the copy
        // allows.
        for (int i = 0; i < 3; i++)
        {
            Do("tap FightHeroItemPrefab(Clone)");
            Player.Frames(2);
        }
        // Only the enter tap is captured, so the assertion below covers just the refusal.
        string lines = ServerLines(() => Do("tap EnterCopyBtn"), 10);
        Assert.Contains("prompt " + LocalText.GetString(203), Player.Show());
        Assert.DoesNotContain("C2GS_EnterCopy", lines);
    }

    [Fact]
    public void AFinishedCastlesMenuOpensTheCopyAndASweepWinsItsTriesForTheirStamina()
    {
        Login(WonCopyOne);
        OpenFromCastleMenu();
        Assert.True(Until(() => Player.Show().Contains("window GUIFightHero")), Player.Show());
        // The sweep asks for confirmation and then plays out; the EarnGold label marks its end.
        Do("tap RaidCopyBtn");
        Assert.True(Until(() => Player.Show().Contains("button m_confirmBtn")), Player.Show());
        Do("tap m_confirmBtn");
        Assert.True(Fight(() => Player.Show().Contains("label EarnGold"), 900), Player.Show());
        lock (m_server.Sync)
        {
            proto.PlayerEntry p = Account().Player;
            // The sweep used three tries at once, giving FightNum 3, and took three times the
            // stamina cost: with a cost of 6 that is 60 - 18 = 42.
            Assert.Equal(3, p.CopyFightNum.Single(c => c.CopyId == 1).FightNum);
            Assert.Equal(60 - 3 * ConfigBase.GetConfig<CopyConfig>(1).TiLi, p.TiLi);
            // no sweeps of the day in the seed's VIP level: each try is paid for in gold
            Assert.Equal(2000 + 3 * (ConfigBase.GetConfig<CopyConfig>(1).reward.gold - p.BuyRaidsNumGold), p.Gold);
        }
    }

    [Fact]
    public void TheEliteCopyOfALaterCastleNamesTheCopyToClearBeforeIt()
    {
        // Only castle 3 is won, and button 2 of its menu is the one tapped.
        Login(p => p.CopyList.Add(new proto.CopyCompleteAttr { Id = 3, CompleteStyle = proto.CopyComplete.result_success }));
        OpenFromCastleMenu(3, 2);
        CopyConfig t_elite = ConfigBase.GetConfig<CopyConfig>(203);
        // The expected prompt names two copies by their full names: the one listed as pre of copy
        // 203, and copy 203 itself.
        string t_prompt = LocalText.GetString(147, ConfigBase.GetConfig<CopyConfig>(t_elite.pre).GetFullName(), t_elite.GetFullName());
        Assert.True(Until(() => Player.Show().Contains("prompt " + t_prompt)), Player.Show());
    }

    [Fact]
    public void WithNoTriesLeftAPaidResetLetsTheCopyBeEnteredAgain()
    {
        // FightNum 3 for copy 1 leaves no tries, so entering first asks to buy a reset.
        Login(p => p.CopyFightNum.Add(new proto.CopyFightData { CopyId = 1, FightNum = 3 }));
        Do("tap Castle1");
        Assert.True(Until(() => Player.Show().Contains("window GUIFightHero")), Player.Show());
        Do("tap EnterCopyBtn");
        Assert.True(Until(() => Player.Show().Contains("button m_confirmBtn")), Player.Show());
        Do("tap m_confirmBtn");
        Assert.True(Until(() => AbsScene.GetInstance<FightScene>() != null), Player.Show());
        lock (m_server.Sync)
        {
            proto.PlayerEntry p = Account().Player;
            // The reset costs the gold of the first CopyResetPrice entry. After it ResetNum is 1,
            // and the entry just made brings FightNum back to 1.
            Assert.Equal(2000 - p.CopyResetPrice[0].Gold, p.Gold);
            Assert.Equal(1, p.CopyFightNum.Single(c => c.CopyId == 1).ResetNum);
            Assert.Equal(1, p.CopyFightNum.Single(c => c.CopyId == 1).FightNum);
        }
    }

    [Fact]
    public void BuyingStaminaTakesTheVipLevelsPriceInGold()
    {
        Login();
        // Tapping the plus beside stamina opens a purchase dialog.
        Do("tap TiLiAddBtn");
        Assert.True(Until(() => Player.Show().Contains("button m_confirmBtn")), Player.Show());
        Do("tap m_confirmBtn");
        // One purchase adds 30 to the starting 60, and the label shows 90/60.
        Assert.True(Until(() => Player.Show().Contains("label TiLiText: 90/60")), Player.Show());
        // The same purchase costs 20 gold at the seeded VIP level.
        lock (m_server.Sync) Assert.Equal(2000 - 20, Account().Player.Gold);
    }

    [Fact]
    public void HoldingTheStaminaIconTellsTheTimeUntilItIsFull()
    {
        // one point short: full with the next point, under 6 minutes away
        Login(p => p.TiLi = 59);
        // The press is sent straight to the icon's GameObject, and the tip is read from the first
        // label under GlobalTips, inactive ones included.
        GUIMain t_main = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIMain>();
        t_main.TiLiIcon.gameObject.SendMessage("OnPress", true);
        Player.Frames(2);
        string t_tip = Singleton<Globals>.Instance.MGUIManager.GlobalTips.GetComponentsInChildren<UILabel>(true)[0].text;
        // GetString gets the literal {0} as its first argument, and only the text after it is
        // compared. The check therefore covers the 00:05 part without depending on what fills the
        // first slot.
        Assert.Contains(LocalText.GetString(151, "{0}", "00:05").Split("{0}")[1], t_tip);
    }

    [Fact]
    public void TheCityOfAFinishedCastleHasItsNpcsAndLeadsBackToTheMap()
    {
        Login(WonCopyOne);
        Do("tap Castle1");
        // A won castle's menu shows the city button, and 15 frames pass before it is tapped.
        Assert.True(Until(() => Player.Show().Contains("button CopyMenuCity")), Player.Show());
        Player.Frames(15);
        Do("tap CopyMenuCity");
        Assert.True(Until(() => AbsScene.GetInstance<CityScene>() != null), Player.Show());
        // Tapping NPC100 in the city sends an NPC click and opens the merchant window.
        string lines = ServerLines(() => Do("tap NPC100"), 10);
        Assert.Contains("C2GS_NPCClick", lines);
        Assert.True(Until(() => Player.Show().Contains("window GUIMerchant")), Player.Show());
        Do("tap FormCloseButton");
        Player.Frames(10);
        // Leaving the city asks for confirmation before returning to the map scene.
        Do("tap CityReturnMainBtn");
        Assert.True(Until(() => Player.Show().Contains("button m_confirmBtn")), Player.Show());
        Do("tap m_confirmBtn");
        Assert.True(Until(() => AbsScene.GetInstance<MainScene>() != null), Player.Show());
    }

    [Fact]
    public void AVipPlayerDoublesTheCopysRewardForTwiceItsStaminaAndTries()
    {
        Login(p => { WonCopyOne(p); p.Vip = 1; });
        OpenFromCastleMenu();
        Assert.True(Until(() => Player.Show().Contains("button FightRatios0")), Player.Show());
        Do("tap FightRatios1");
        // FightRatios1 is refused at VIP 1, and the prompt names VIP3 in its VIP colour.
        Assert.True(Until(() => Player.Show().Contains("prompt " + LocalText.GetString(256, Utils.GetVipColorName(3, "VIP3")))), Player.Show());
        Do("tap FightRatios0");
        Assert.True(Until(() => Player.Show().Contains("button m_confirmBtn")), Player.Show());
        Do("tap m_confirmBtn");
        Player.Frames(5);
        Do("tap EnterCopyBtn");
        Assert.True(Until(() => AbsScene.GetInstance<FightScene>() != null), Player.Show());
        // The server's enter reply carries RewardRatio 2, and cost and tries double: a cost of 6
        // would take 12 stamina, and one entry makes FightNum 2.
        Assert.Equal(2, Singleton<GameDataManager>.Instance.GetServerData<proto.GS2C_EnterCopy>().RewardRatio);
        lock (m_server.Sync)
        {
            Assert.Equal(60 - 2 * ConfigBase.GetConfig<CopyConfig>(1).TiLi, Account().Player.TiLi);
            Assert.Equal(2, Account().Player.CopyFightNum.Single(c => c.CopyId == 1).FightNum);
        }
    }

    [Fact]
    public void AGuardedCastleGivesTheHonorItsGuardsEarnedWhenTapped()
    {
        Login(p =>
        {
            WonCopyOne(p);
            // The guard and the time go on the entry WonCopyOne just appended; GuardTime is an
            // hour before now, in Unix seconds.
            p.CopyList[^1].GuardHeroes.Add("h1");
            p.CopyList[^1].GuardTime = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds() - 3600;
        });
        // Waits until castle 1's guard header on the map reports honor ready to collect.
        Assert.True(Until(() => AbsScene.GetInstance<MainScene>().GetComponentsInChildren<CastleAttr>().Single(c => c.CastleCopyID == 1).GuardHeader.CanCollectHonor()));
        string lines = ServerLines(() => Do("tap Castle1"), 15);
        Assert.Contains("C2GS_GuardCollect", lines);
        // half an honor a minute for the one guard, for an hour
        lock (m_server.Sync) Assert.Equal(500 + 30, Account().Player.Honor);
        // The honor label shows the new total, and the tap collected honor instead of opening the
        // castle's fight menu.
        Assert.Contains("label HonorText: 530", Player.Show());
        Assert.DoesNotContain("button CopyMenuFightBtns0", Player.Show());
    }

    [Fact]
    public void TheChestOnTheMapOpensFreeOnceAndGivesItsItems()
    {
        OpenChests();
        // This opening is counted in the client's ChestOpenNum.Gold.
        Do("tap ChestBtn#2");
        Assert.True(Until(() => Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>().ChestOpenNum.Gold == 1), Player.Show());
        lock (m_server.Sync)
        {
            proto.PlayerEntry p = Account().Player;
            // Every entry of GoldChestGive lands in the package, matched by its SkillID against
            // the item's LogicID, while gold stays at 2000.
            Assert.All(p.GoldChestGive, g => Assert.Contains(p.PackageList, i => i.LogicID == g.SkillID));
            Assert.Equal(2000, p.Gold);
        }
    }

    [Fact]
    public void TheHonorChestOpensForItsCostInHonorOnceItsFreeOpeningIsUsed()
    {
        // ChestOpenNum.Honor 1 marks the free opening as used, so the next one is priced.
        OpenChests(p => p.ChestOpenNum.Honor = 1);
        Do("tap ChestBtn");
        Assert.True(Until(() => Player.Show().Contains(LocalText.GetString(3511, 100, LocalText.GetString(117)))), Player.Show());
        Do("tap m_confirmBtn");
        Assert.True(Until(() => Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>().ChestOpenNum.Honor == 2), Player.Show());
        // The paid opening takes 100 of the 500 honor and raises the count to 2.
        lock (m_server.Sync) Assert.Equal(500 - 100, Account().Player.Honor);
    }

    [Fact]
    public void HeroesDeadInAShortCopyAreRevivedForGoldAndGivingUpLosesIt()
    {
        // Every hero starts with 1 HP, so the first hits that reach them down the team.
        Login(p => p.Heroes.ForEach(h => h.Attrs.BaseAttr.HP = 1));
        Do("tap Castle0");
        Assert.True(Until(() => Player.Show().Contains("button CopyShortBtn")), Player.Show());
        Player.Frames(15);
        Do("tap CopyShortBtn");
        Assert.True(Until(() => Player.Show().Contains("button ShortCopyStartBtn")), Player.Show());
        Do("tap ShortCopyStartBtn");
        Do("tap EnterCopyBtn");
        // on to the next wave whenever the towers clear one, until the heroes are down
        Func<bool> down = () =>
        {
            Player.Run("tap ContinueBtn");
            return Player.Show().Contains("button ReviveBtn");
        };
        // down taps ContinueBtn on every check, moving on whenever that button shows. It is true
        // once the revive button appears.
        Assert.True(Fight(down, 1500), Player.Show());
        FightScene scene = AbsScene.GetInstance<FightScene>();
        Assert.All(scene.GetHeroList(), h => Assert.Equal(GameEntity.ChaState.Die, h.State));
        // Reviving sends C2GS_CopyRevive, brings every hero out of Die and costs 10 gold.
        Assert.Contains("C2GS_CopyRevive", ServerLines(() => Do("tap ReviveBtn"), 10));
        Assert.DoesNotContain(scene.GetHeroList(), h => h.State == GameEntity.ChaState.Die);
        lock (m_server.Sync) Assert.Equal(2000 - 10, Account().Player.Gold);

        Assert.True(Fight(down, 1500), Player.Show());
        // Giving up sends C2GS_EndCopy. The reward window then opens with a lose result, and copy
        // 1000 stays uncompleted.
        Assert.Contains("C2GS_EndCopy", ServerLines(() => Do("tap GUICopy/ReviveMenuObj/GiveupBtn"), 10));
        Assert.True(Until(() => Player.Show().Contains("window GUIReward")), Player.Show());
        Assert.Equal(proto.EndCopyResult.EndCopyResultLose, Singleton<GameDataManager>.Instance.GetServerData<proto.GS2C_EndCopy>().Result);
        Assert.False(Singleton<GameDataManager>.Instance.IsCopyCompleted(1000));
    }

    [Fact]
    public void ASkillWithNoTargetIsRefusedAndAutoFightCastsTheSkillsOnceHeroesFight()
    {
        EnterCopyOne();
        FightScene scene = AbsScene.GetInstance<FightScene>();
        // once the hero has the energy for it, before any enemy is near
        for (int i = 0; i < 400 && !Player.Show().Contains("prompt " + LocalText.GetString(313)); i += 10)
        {
            // For up to 400 frames the skill icon is tapped every 10 frames, until the prompt with
            // text 313 shows.
            Do("tap ActiveSkillIconPrefab(Clone)");
            Player.Frames(10);
        }
        Assert.Contains("prompt " + LocalText.GetString(313), Player.Show());
        Assert.Empty(scene.GetEnemyList());
        // Auto fight then runs until some hero's first skill is in cooldown, after which a hero
        // must be attacking.
        Do("tap AutoFightBtn");
        Assert.True(Fight(() => scene.GetHeroList().Any(h => h.GetSkillByLogicId(h.HeroAttr.Skill[0].SkillID).IsCDTime()), 1500), Player.Show());
        Assert.Contains(scene.GetHeroList(), h => h.State == GameEntity.ChaState.Attack);
    }
}

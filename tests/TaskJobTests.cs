/*
 * Drives the game client through taps and typed text against the in-process game server, checking
 * the task list, the daily reward, the VIP table, sharing, promotion codes, the more-apps list and
 * the newbie guide. Each test either registers a fresh account or uses Enter, which edits the
 * server's player before the login, so the client receives the prepared state when it logs in.
 * Assertions compare three views of the same player: the rendered screen text from Player.Show,
 * the client's cached PlayerEntry from GameDataManager, and the server's own PlayerEntry read
 * under m_server.Sync. Expected text is built with LocalText.GetString, so it matches whatever the
 * loaded text tables hold.
 */
using System;
using UnityEngine;
using Xunit;

// Tasks, daily reward, VIP, share, promotion code, more apps and the newbie guide.
public class TaskJobTests : PlayerSession
{
    // Logs in an account of the server stand-in whose player _change set up first.
    void Enter(string _email, Action<proto.PlayerEntry> _change)
    {
        // The account must exist before _change runs, since _change edits that account's player;
        // every account here uses the same password, which the login steps type.
        GameServer.Account account = m_server.AddAccount(_email, "secret1");
        // The edit takes m_server.Sync, the lock every read and write of server state in these
        // tests takes, and it happens before the login so the server hands out the changed player.
        lock (m_server.Sync) _change(account.Player);
        Do("type LoginUsername " + _email);
        Do("type LoginPwd secret1");
        Do("tap LoginGame");
        // A login counts as done only once the main window shows; on a timeout the failure message
        // is the whole screen dump.
        Assert.True(Until(() => Player.Show().Contains("window GUIMain")), Player.Show());
    }

    /// <summary>
    /// Reads the server's copy of the player rather than the client's, so a test can prove an
    /// action actually reached the server.
    /// </summary>
    proto.PlayerEntry ServerPlayer(string _email)
    {
        lock (m_server.Sync) return m_server.Accounts[_email].Player;
    }

    /// <summary>
    /// The client's cached player, which changes only as server replies are applied; tests poll it
    /// to learn when a reply has arrived.
    /// </summary>
    static pdata.PlayerEntry ClientPlayer()
    {
        return Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>();
    }

    [Fact]
    public void AFinishedTaskGivesItsRewardAndLeavesTheList()
    {
        // Progress 3 on the copy task matches the 3 of 3 in the expected task line below, so the
        // task is shown as done and its DoneBtn can be tapped.
        Enter("tasks@example.com", p => { p.TaskProgress[(int)proto.TaskType.CopyTask] = 3; p.DailyList[0].RecvTime = 0; });
        int gold = ClientPlayer().Gold;
        // The expected line is text 3221 filled with 3, 3 and the reward string; it must match the
        // Desc label exactly as rendered.
        string task = LocalText.GetString(3221, 3, 3, "100 [FFD200]Gold[-]");
        Do("tap TaskBtn");
        Assert.True(Until(() => Player.Show().Contains("label Desc: " + task)), Player.Show());

        Do("tap DoneBtn");
        // The reward arrives asynchronously, so the client's gold is polled first; the server is
        // compared only after the client has caught up.
        Assert.True(Until(() => ClientPlayer().Gold == gold + 100), Player.Show());
        Assert.True(Until(() => !Player.Show().Contains(task)), Player.Show());
        Assert.Equal(gold + 100, ServerPlayer("tasks@example.com").Gold);
        // A taken task's progress becomes -1 on the server, and the check just above shows that
        // the task has also dropped off the list.
        Assert.Equal(-1, ServerPlayer("tasks@example.com").TaskProgress[(int)proto.TaskType.CopyTask]);
    }

    [Fact]
    public void AReinforcedItemCountsTowardTheReinforceTask()
    {
        Register("smith@example.com");
        Do("tap HerosBtn");
        Assert.True(Until(() => Player.Show().Contains("window GUIPackageHero")), Player.Show());
        // The iron sword (8th in the package), fed the chain mail (then the first), yes to 2261.
        foreach (string t_name in new[] { "HeroItemSlotPrefab(Clone)#8", "ReinforceBtn", "HeroItemSlotPrefab(Clone)", "ReinforceConfirmBtn" })
        {
            Do("tap " + t_name);
            // Three frames between taps let each panel opened by a tap appear before the next tap
            // looks for its buttons.
            Player.Frames(3);
        }
        // Reinforcing ends in a prompt with text 2261, which m_confirmBtn accepts.
        Assert.True(Until(() => Player.Show().Contains("label m_promptText: " + LocalText.GetString(2261))), Player.Show());
        Do("tap m_confirmBtn");
        // One reinforce raises the reinforce task from 0 to 1 on the client and the server alike;
        // the task line then reads text 3225 filled with 5, 1 and an empty reward.
        Assert.True(Until(() => ClientPlayer().TaskProgress[(int)proto.TaskType.ReinforceTask] == 1), Player.Show());
        Assert.Equal(1, ServerPlayer("smith@example.com").TaskProgress[(int)proto.TaskType.ReinforceTask]);

        Do("tap TaskBtn");
        Assert.True(Until(() => Player.Show().Contains("label Desc: " + LocalText.GetString(3225, 5, 1, ""))), Player.Show());
    }

    [Fact]
    public void TheDailyRewardIsTakenOnceADay()
    {
        Register("daily@example.com");
        int gold = ClientPlayer().Gold;
        Do("tap TaskBtn");
        // A newly registered player's daily entry reads text 3200 filled with 1 and 100.
        Assert.True(Until(() => Player.Show().Contains("label Desc: " + LocalText.GetString(3200, 1, "100 "))), Player.Show());

        Do("tap DoneBtn");
        Assert.True(Until(() => ClientPlayer().Gold == gold + 100), Player.Show());
        // The gold on screen uses comma grouping: for example, 12345 would be shown as 12,345.
        Assert.Contains(": " + Utils.GetCommaString(gold + 100), Player.Show());
        Assert.Equal(gold + 100, ServerPlayer("daily@example.com").Gold);
        // RecvTime is the next time the reward may be taken; because it now lies in the future, a
        // second claim is refused until then.
        Assert.True(ServerPlayer("daily@example.com").DailyList[0].RecvTime > DateTimeOffset.UtcNow.ToUnixTimeSeconds());
        // The DoneBtn disappearing shows that the client also treats today's reward as taken.
        Assert.True(Until(() => !Player.Show().Contains("button DoneBtn")), Player.Show());
    }

    [Fact]
    public void TheVipTableOpensAtThePlayersLevelAndStepsThroughTheLevels()
    {
        // A Recharge of 1500 is shown as $15 further down, so the stored figure is in hundredths.
        Enter("vip@example.com", p => { p.Vip = 2; p.Recharge = 1500; });
        Do("tap GoldAddBtn");
        Assert.True(Until(() => Player.Show().Contains("window GUIDaily")), Player.Show());
        Do("tap CheckVIPBtn");
        // Two frames let the VIP panel lay itself out before the screen is read once into screen.
        Player.Frames(2);
        string screen = Player.Show();
        // The title wraps the level name in VIP level 2's colour tag, so the panel opens at the
        // player's own level.
        Assert.Contains("label VIPNoteTitle: " + LocalText.GetString(3241, UILabel.GetVipColorTagStr(2) + "VIP2[-]"), screen);
        // TiLiConfig is indexed by VIP level, so index 2 holds the maximum stamina of the level
        // that opened.
        Assert.Contains("Max stamina: " + ClientPlayer().TiLiConfig[2].Max, screen);
        Assert.Contains("Recharged: $15", screen);

        // One step to the right moves from VIP2 to VIP3, and the stamina line then follows
        // TiLiConfig[3].
        Do("tap VIPRightBtn");
        Player.Frames(2);
        Assert.Contains("VIP3[-] benefits", Player.Show());
        Assert.Contains("Max stamina: " + ClientPlayer().TiLiConfig[3].Max, Player.Show());
    }

    [Fact]
    public void AShareOpensItsPageWhenReadyAndOtherwiseSaysNotYet()
    {
        // The first daily entry's RecvTime is set one hour ahead, so tapping DailyRecvItem0 takes
        // the not-ready path.
        Enter("share@example.com", p => p.DailyList[0].RecvTime = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 3600);
        Do("tap GoldAddBtn");
        Assert.True(Until(() => Player.Show().Contains("window GUIDaily")), Player.Show());
        Do("tap RechargeItem5");
        Player.Frames(2);

        // The entry that is not ready only shows prompt 3207, so no [Url] line may appear among
        // the server lines gathered around its tap.
        string lines = ServerLines(() => Do("tap DailyRecvItem0"), 2);
        Assert.Contains("prompt " + LocalText.GetString(3207), Player.Show());
        Assert.DoesNotContain("[Url]", lines);
        // The ready second entry makes the server log a [Url] line whose query carries the account
        // as pid together with t=share and s=tw.
        Assert.Contains("[Url] http://answer.example?pid=share@example.com&t=share&s=tw&plat=", ServerLines(() => Do("tap DailyRecvItem1"), 2));
    }

    [Fact]
    public void AnotherPlayersPromotionCodeIsBoundForItsRewardAndAWrongOneIsRefused()
    {
        // The friend exists only on the server and never logs in; its Pcode is the code the test
        // player binds.
        GameServer.Account friend = m_server.AddAccount("friend@example.com", "secret1");
        Register("promo@example.com");
        int gold = ClientPlayer().Gold;
        Do("tap PromotionBtn");
        // The promotion window shows the player's own Pcode through text 6302.
        Assert.True(Until(() => Player.Show().Contains("label MyPromoCode: " + LocalText.GetString(6302, ClientPlayer().Pcode))), Player.Show());

        // The last RecvPCode reply is kept so that the wait below can tell when a newer reply has
        // replaced it.
        proto.GS2C_RecvPCode before = Singleton<GameDataManager>.Instance.GetServerData<proto.GS2C_RecvPCode>();
        Bind("999");
        Assert.True(Until(() => Singleton<GameDataManager>.Instance.GetServerData<proto.GS2C_RecvPCode>() != before), Player.Show());
        // The code 999 is refused: the reply carries ErrorCode 1 and the server leaves Rpcode
        // empty.
        Assert.Equal(1, Singleton<GameDataManager>.Instance.GetServerData<proto.GS2C_RecvPCode>().ErrorCode);
        Assert.Equal("", ServerPlayer("promo@example.com").Rpcode);

        // Binding the friend's code pays 200 gold and stores the code as Rpcode; the prompt and
        // the label both show the friend's name with VIP 0 colouring.
        Bind(friend.Player.Pcode);
        Assert.True(Until(() => ClientPlayer().Gold == gold + 200), Player.Show());
        Assert.Contains("prompt " + LocalText.GetString(6308, friend.Player.Pcode, Utils.GetVipColorName(0, friend.Player.PlayerName), "200 [FFD200]Gold[-]"), Player.Show());
        Assert.Contains("label BindPromoCodeText: " + LocalText.GetString(6304, friend.Player.Pcode, Utils.GetVipColorName(0, friend.Player.PlayerName)), Player.Show());
        Assert.Equal(gold + 200, ServerPlayer("promo@example.com").Gold);
        Assert.Equal(friend.Player.Pcode, ServerPlayer("promo@example.com").Rpcode);
    }

    // Types the code, binds it and, once the dialog has opened (0.4 s), says yes to 6306.
    void Bind(string _code)
    {
        Do("type InputPromoCode " + _code);
        Do("tap BindBtn");
        // Tapping BindBtn with a code typed first asks through text 6306 before anything is sent.
        Assert.True(Until(() => Player.Show().Contains("label m_promptText: " + LocalText.GetString(6306))), Player.Show());
        Player.Frames(13);
        Do("tap m_confirmBtn");
        // Waiting for the dialog to close makes sure the confirm tap was handled before the caller
        // continues.
        Assert.True(Until(() => !Player.Show().Contains("window GUIDialog")), Player.Show());
    }

    [Fact]
    public void AnEmptyPromotionCodeShowsThePromptAndSendsNothing()
    {
        Register("empty@example.com");
        Do("tap PromotionBtn");
        Assert.True(Until(() => Player.Show().Contains("window GUIPromotion")), Player.Show());
        // An empty code stops at the client with prompt 6309: no confirm dialog opens, and
        // C2GS_RecvPCode never appears among the lines gathered around the tap.
        string lines = ServerLines(() => Do("tap BindBtn"), 15);
        Assert.Contains("prompt " + LocalText.GetString(6309), Player.Show());
        Assert.DoesNotContain("window GUIDialog", Player.Show());
        Assert.DoesNotContain("C2GS_RecvPCode", lines);
    }

    [Fact]
    public void TheTaskWindowsMoreAppsButtonOpensTheList()
    {
        Register("apps@example.com");
        Do("tap TaskBtn");
        Assert.True(Until(() => Player.Show().Contains("window GUITask")), Player.Show());
        // Only the [Ads] line the server logs on the tap is checked; no window is expected.
        Assert.Contains("[Ads] more apps", ServerLines(() => Do("tap MoreAppsBtn"), 1));
    }

    [Fact]
    public void ANewPlayerLeavingTheHeroesIsGuidedToTheCastleAndIntoTheCopy()
    {
        // No extra items, so their lesson does not come first.
        Enter("guide@example.com", p => p.ExItems.Clear());
        Do("tap HerosBtn");
        Assert.True(Until(() => Player.Show().Contains("window GUIPackageHero")), Player.Show());
        // Closing the hero package is what starts the guide step with text 2120.
        Do("tap GUIPackageHero/FormCloseButton");
        Assert.True(Until(() => Player.Show().Contains("label TextPrompt: " + LocalText.GetString(2120))), Player.Show());
        // NewbieIndex is a bit set of saved guide steps: 1 << 4 is 16, meaning only bit 4 is set,
        // and it is saved as soon as the step starts.
        Assert.Equal(1 << 4, ServerPlayer("guide@example.com").NewbieIndex);

        Do("tap Castle1");
        // The castle tap opens GUIFightHero with the next prompt, 2124, over it.
        Assert.True(Until(() => Player.Show().Contains("label TextPrompt: " + LocalText.GetString(2124))), Player.Show());
        Assert.Contains("window GUIFightHero", Player.Show());
        string lines = ServerLines(() =>
        {
            Do("tap EnterCopyBtn");
            // The teaching unit TeachUnit_EnterCopy being destroyed marks the step's end; the
            // gathered lines must then hold both the copy entry and a newbie save.
            Assert.True(Until(() => GameObject.Find("TeachUnit_EnterCopy") == null), Player.Show());
        }, 10);
        Assert.Contains("C2GS_EnterCopy", lines);
        Assert.Contains("C2GS_Newbie", lines);
    }

    [Fact]
    public void ExtraItemsOnTheMapGuideThePlayerToTheCitysMerchant()
    {
        Enter("extra@example.com", p =>
        {
            // ExCopyId 0 plus one extra item worth 10 gold makes the extra-items lesson start on
            // its own right after login, with no tap needed.
            p.ExCopyId = 0;
            p.ExItems.Add(new proto.ExItemsData { Gold = 10 });
        });
        Assert.True(Until(() => Player.Show().Contains("label TextPrompt: " + LocalText.GetString(2162))), Player.Show());
        // 1 << 12 is 4096, meaning only bit 12 is saved.
        Assert.Equal(1 << 12, ServerPlayer("extra@example.com").NewbieIndex);
        // Each tap moves the guide one step, as the next expected text shows: 2157, then 2129,
        // 2163 and 2164, which ends in the merchant's window.
        Do("tap MaskLeft");
        Assert.True(Until(() => Player.Show().Contains("label TextPrompt: " + LocalText.GetString(2157))), Player.Show());
        Do("tap Castle0");
        Assert.True(Until(() => Player.Show().Contains("label TextPrompt: " + LocalText.GetString(2129))), Player.Show());
        Do("tap CopyMenuCity");
        Assert.True(Until(() => Player.Show().Contains("label TextPrompt: " + LocalText.GetString(2163))), Player.Show());
        Do("tap NPC600");
        Assert.True(Until(() => Player.Show().Contains("label TextPrompt: " + LocalText.GetString(2164))), Player.Show());
        Assert.Contains("window GUIExMerchant", Player.Show());
        string lines = ServerLines(() =>
        {
            Do("tap MaskLeft");
            // Leaving the last step closes GUINewbie and sends a C2GS_Newbie.
            Assert.True(Until(() => !Player.Show().Contains("window GUINewbie")), Player.Show());
        }, 10);
        Assert.Contains("C2GS_Newbie", lines);
    }

    [Fact]
    public void AGuideStepAlreadySavedDoesNotRunAgain()
    {
        Enter("guided@example.com", p =>
        {
            // Bit 4 is already set, which is the value the first guide test expects after the hero
            // lesson, so closing the package must neither show the guide nor send a save.
            p.NewbieIndex = 1 << 4;
            p.ExItems.Clear();
        });
        Do("tap HerosBtn");
        Assert.True(Until(() => Player.Show().Contains("window GUIPackageHero")), Player.Show());
        string lines = ServerLines(() => Do("tap GUIPackageHero/FormCloseButton"), 15);
        Assert.DoesNotContain("window GUINewbie", Player.Show());
        Assert.DoesNotContain("C2GS_Newbie", lines);
    }

    [Fact]
    public void TheFightGuideGoesOnWhenTheHeroIsSentOverTheGroundAndANewLoginKnowsTheStep()
    {
        // Every lesson but the first fight's is behind the player.
        Enter("steps@example.com", p => p.NewbieIndex = int.MaxValue & ~1);
        // int.MaxValue & ~1 keeps bits 1 to 30 set and clears only bit 0, so entering the copy
        // starts that one remaining lesson.
        Assert.True(Until(() => Player.Show().Contains("object Castle1")), Player.Show());
        Do("tap Castle1");
        Assert.True(Until(() => Player.Show().Contains("window GUIFightHero")), Player.Show());
        Do("tap EnterCopyBtn");
        Assert.True(Until(() => Player.Show().Contains("label TextPrompt: " + LocalText.GetString(2100))), Player.Show());
        // Starting the fight lesson saves bit 0 as well, which makes the server's value exactly
        // int.MaxValue.
        Assert.Equal(int.MaxValue, ServerPlayer("steps@example.com").NewbieIndex);

        // the first hero picked and sent where the tap meets the ground: the next step
        Do("tap FightHeroItems0");
        Do("tap Ground");
        Assert.True(Until(() => Player.Show().Contains("label TextPrompt: " + LocalText.GetString(2101))), Player.Show());
        // SkipBtn ends the guide, and the GUINewbie window must then close.
        Do("tap SkipBtn");
        Assert.True(Until(() => !Player.Show().Contains("window GUINewbie")), Player.Show());

        // the next start logs the remembered player in again, with the saved step
        Singleton<Globals>.Instance.QuitGame();
        Host.Reset();
        Player.Boot(Application.persistentDataPath);
        Assert.True(Until(() => Player.Show().Contains("window GUIMain")), Player.Show());
        // The client's NewbieIndex is filled from the server at this login, so int.MaxValue shows
        // that the step saved before the restart is known.
        Assert.Equal(int.MaxValue, ClientPlayer().NewbieIndex);
    }
}

/*
 * Drives the running game client through a PlayerSession with scripted taps and typing, and checks
 * the resulting screen text, GUI windows, statics and settings file. Settings tests open the
 * settings window, change one option and close it, because the file is written on close. Other
 * tests register a player and walk into the hero, item, enemy, movie and mail views. Until and
 * ServerLines wait on client and server, while Played only runs frames. Dispose restores the
 * static settings that a test may change.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The settings and views: music, vibrate, UI language, the chat language tab and
// panel, help pages, hero, item and enemy info, the story movie and its skip, the
// replay of a fight report.
public class SettingsJobTests : PlayerSession, IDisposable
{
    /// <summary>
    /// Looked up on every use, since after a restart the manager can be absent for a while, as the
    /// language test waits for.
    /// </summary>
    static GUIManager Gui { get { return Singleton<Globals>.Instance.MGUIManager; } }

    // The settings live in statics that the next start reads only from its own file: put them back.
    public new void Dispose()
    {
        // Because the class lists IDisposable again, this public Dispose, not the base one, is
        // what the test runner calls, so it must end with base.Dispose. It puts music and vibrate
        // back on, both indices back to -1 and the text back to English.
        GameConst.EnableMusic = GameConst.EnableVibrate = true;
        GameConst.SelectedLocalCode = GameConst.SelectedWorldChannelTabIdx = -1;
        LocalText.SetLocal(LocalText.Local.en_us);
        base.Dispose();
    }

    void OpenSettings()
    {
        Register("settings@example.com");
        Do("tap SettingBtn");
        // Player.Show() is the screen dump used as the failure message if the wait gives up.
        Assert.True(Until(() => Gui.GetGUIWindow<GUISetting>() != null), Player.Show());
        // it scales in for 0.4 s, and a tap on its backdrop closes it only after that
        Player.Frames(15);
    }

    void CloseSettings()
    {
        // Tapping the backdrop is how the window closes, and closing is what writes the settings
        // file.
        Do("tap GUISetting/Background");
        Assert.True(Until(() => Gui.GetGUIWindow<GUISetting>() == null), Player.Show());
    }

    // Frames of what plays on this machine alone (a replay): no reply to wait for, so no pause between them.
    static bool Played(Func<bool> _done)
    {
        // Runs at most 1800 frames, then makes one last check, so a replay that never ends fails
        // instead of hanging.
        for (int i = 0; i < 1800 && !_done(); i++) Host.RunFrame();
        return _done();
    }

    /// <summary>
    /// Read fresh on each call, so it shows what was last saved in the client's persistent data
    /// path.
    /// </summary>
    string[] SettingsFile() { return File.ReadAllLines(Host.PersistentDataPath + "/settings.txt"); }

    [Fact]
    public void MusicOffMutesAtOnceIsSavedOnCloseAndStaysOffAtTheNextStart()
    {
        OpenSettings();
        Do("tap MusicBtn");
        Assert.Contains("button MusicBtn sprite music_stop", Player.Show());
        // The mute takes effect on the audio manager at once, before the window closes.
        Assert.False(Singleton<Globals>.Instance.MAudioManager.EnableAudio);
        CloseSettings();

        // Forcing the static back on before the reboot means that a muted game afterwards can only
        // come from the settings file.
        GameConst.EnableMusic = true;
        Host.Reset();
        // Boots a new client on the same data path, so it finds the saved file.
        Player.Boot(Host.PersistentDataPath);
        Assert.True(Until(() => Player.Show().Contains("window GUIMain")), Player.Show());
        Assert.False(Singleton<Globals>.Instance.MAudioManager.EnableAudio);
        Do("tap SettingBtn");
        // The button sprite must match the loaded setting, not the default.
        Assert.True(Until(() => Player.Show().Contains("button MusicBtn sprite music_stop")), Player.Show());
    }

    [Fact]
    public void VibrateOffIsWrittenToTheSettingsFileOnClose()
    {
        OpenSettings();
        Do("tap VibrateBtn");
        Assert.Contains("button VibrateBtn sprite vibrate_stop", Player.Show());
        CloseSettings();
        // These are the first three lines of the file; the third turns False once vibrate is off.
        Assert.Equal(new[] { "6", "True", "False" }, SettingsFile()[0..3]);
    }

    [Fact]
    public void AnotherLanguageAsksToRestartAndTheGameComesBackInIt()
    {
        OpenSettings();
        // Languages3 picks a language other than the current one, so closing brings up the restart
        // prompt.
        Do("tap GUISetting/Languages3");
        CloseSettings();
        Assert.True(Until(() => Player.Show().Contains("m_promptText: " + LocalText.GetString(182))), Player.Show());
        Do("tap m_confirmBtn");
        // The restart swaps the locale and rebuilds the GUI, so the wait also needs the manager
        // and the main window to exist again.
        Assert.True(Until(() => LocalText.CurrLocale == LocalText.Local.vi && Gui != null && Gui.GetGUIWindow<GUIMain>() != null), Player.Show());

        Do("tap SettingBtn");
        Assert.True(Until(() => Gui.GetGUIWindow<GUISetting>() != null), Player.Show());
        // A label of the settings window must now be in the new language.
        Assert.Contains(": Đổi mật khẩu", Player.Show());
        // The chosen language is kept in the file's fourth line.
        Assert.Equal("4", SettingsFile()[3]);
    }

    [Fact]
    public void ClosingWithTheSameLanguageAsksNothingAndDoesNotRestart()
    {
        OpenSettings();
        // The lines ServerLines gathers while the actions run must hold no C2LS_ message, the kind
        // used by login and register.
        string lines = ServerLines(() =>
        {
            // Languages1 is the language already in use, so closing has nothing to ask.
            Do("tap GUISetting/Languages1");
            CloseSettings();
        }, 30);
        Assert.DoesNotContain(LocalText.GetString(182), Player.Show());
        Assert.DoesNotContain("C2LS_", lines);
        Assert.Equal(LocalText.Local.en_us, LocalText.CurrLocale);
    }

    [Fact]
    public void AWorldChatLanguageTabShowsThatLanguagesLinesAndIsKept()
    {
        Register("tabs@example.com");
        GUIMain main = Gui.GetGUIWindow<GUIMain>();
        // Choosing a tab shows only that tab's area and saves its index as the file's last line.
        Do("tap GUIMain/Languages2");
        Assert.True(main.WorldChatChannelArea[2].gameObject.activeSelf);
        Assert.False(main.WorldChatChannelArea[0].gameObject.activeSelf);
        Assert.Equal("2", SettingsFile()[^1]);

        // A line sent from tab two shows there and must vanish once tab zero is chosen.
        Do("type ChatInputText hello in tab two");
        Do("tap ChatSendBtn");
        Assert.True(Until(() => Player.Show().Contains("hello in tab two")), Player.Show());
        Do("tap GUIMain/Languages0");
        Assert.DoesNotContain("hello in tab two", Player.Show());
    }

    [Fact]
    public void TheChatPanelOpensOnTheTabWithNewLinesAndEachTabShowsItsChannel()
    {
        Register("panel@example.com");
        GUIMain main = Gui.GetGUIWindow<GUIMain>();
        Do("tap ChatChannelTabs2");
        // The line goes out while the chat panel is shut, so the badge on the switch button counts
        // it.
        Do("type ChatInputText anyone here");
        Do("tap ChatSendBtn");
        UILabel badge = NotifyPoint.GetNotifyPoint(main.ChatAreaSwitchBtn).Number;
        Assert.True(Until(() => badge.gameObject.activeInHierarchy && badge.text == "1"), Player.Show());

        Do("tap ChatAreaSwitchBtn");
        // The panel slides with an iTween; with the tween component gone and x past -504, it has
        // finished opening.
        Assert.True(Until(() => main.ChatAreaParentPanel.GetComponent<iTween>() == null && main.ChatAreaParentPanel.localPosition.x < -504), Player.Show());
        // After opening, parent 0 and the language row show and parent 2 does not, and the badge
        // no longer reads 1.
        Assert.True(main.ChatChannelParent[0].activeSelf && main.LanguageParent.activeSelf);
        Assert.False(main.ChatChannelParent[2].activeSelf);
        Assert.False(badge.gameObject.activeInHierarchy && badge.text == "1");

        // Channel tab 1 has no language row and no input line.
        Do("tap ChatChannelTabs1");
        Assert.True(main.ChatChannelParent[1].activeSelf);
        Assert.False(main.ChatChannelParent[0].activeSelf || main.LanguageParent.activeSelf || main.ChatInputParent.activeSelf);
        Do("tap ChatAreaSwitchBtn");
        // Tapping the switch again slides the panel back until x is above -1.
        Assert.True(Until(() => main.ChatAreaParentPanel.GetComponent<iTween>() == null && main.ChatAreaParentPanel.localPosition.x > -1), Player.Show());
    }

    [Fact]
    public void TheHelpButtonsOpenTheAnswerPageForThisPlayer()
    {
        Register("help@example.com");
        string pid = Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>().Pid;
        // The main help button and the rank window's help button must both leave the answer page
        // address with this player's pid among the server lines.
        Assert.Contains("http://answer.example?pid=" + pid, ServerLines(() => Do("tap HelpBtn"), 1));
        Do("tap FindFriendsBtn");
        Assert.True(Until(() => Gui.GetGUIWindow<GUIRank>() != null), Player.Show());
        Assert.Contains("http://answer.example?pid=" + pid, ServerLines(() => Do("tap FormHelpButton"), 1));
    }

    [Fact]
    public void ADoubleTapOnAHeroOrAnItemShowsItsConfigValues()
    {
        Register("info@example.com");
        pdata.PlayerEntry player = Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>();
        Do("tap HerosBtn");
        Assert.True(Until(() => Player.Show().Contains("button HeroListItemPrefab(Clone)")), Player.Show());
        HeroListItem first = Gui.GetGUIWindow<GUIPackageHero>().GetComponentInChildren<HeroListItem>();
        HeroConfig hero = ConfigBase.GetConfig<HeroConfig>(first.HeroData.Attrs.BaseAttr.LogicID);
        // Two taps in a row are the double tap that opens the info window.
        Do("tap HeroListItemPrefab(Clone)");
        Do("tap HeroListItemPrefab(Clone)");
        Assert.True(Until(() => Player.Show().Contains("window GUIChaInfo")), Player.Show());
        string screen = Player.Show();
        Assert.Contains(LocalText.GetString(hero.Name), screen);
        Assert.Contains(LocalText.GetString(hero.Desc), screen);
        // The HP line is the text of id 1124 followed by the hero's own HP value.
        Assert.Contains(LocalText.GetString(1124) + first.HeroData.Attrs.BaseAttr.HP, screen);

        Do("tap BigBg");
        Assert.True(Until(() => Gui.GetGUIWindow<GUIChaInfo>() == null), Player.Show());
        // Picks the first slot that holds an item, since empty slots have no ItemData.
        PackageItemSlot slot = Array.Find(Gui.GetGUIWindow<GUIPackageHero>().GetComponentsInChildren<PackageItemSlot>(),
            s => s.ItemData != null && s.name == "HeroItemSlotPrefab(Clone)");
        // The item window shows the name and description of the skill its ItemConfig points to,
        // not of the item itself.
        SkillConfig item = ConfigBase.GetConfig<SkillConfig>(ConfigBase.GetConfig<ItemConfig>(slot.ItemData.LogicID).Skill);
        Do("tap HeroItemSlotPrefab(Clone)");
        Do("tap HeroItemSlotPrefab(Clone)");
        Assert.True(Until(() => Player.Show().Contains("window GUIItemInfo")), Player.Show());
        Assert.Contains(LocalText.GetString(item.Name), Player.Show());
        Assert.Contains(LocalText.GetString(item.Desc), Player.Show());
    }

    [Fact]
    public void AnEnemyOfTheStageShowsItsMonsterValues()
    {
        Register("enemy@example.com");
        Do("tap Castle1");
        Assert.True(Until(() => Player.Show().Contains("button EnemyHeaderPrefab(Clone)")), Player.Show());
        UIListItem header = Array.Find(Gui.GetGUIWindow<GUIFightHero>().GetComponentsInChildren<UIListItem>(), i => i.name == "EnemyHeaderPrefab(Clone)");
        // The header's Data holds the monster config id, so that config's values are what the
        // window must show.
        MonsterConfig monster = ConfigBase.GetConfig<MonsterConfig>((int)header.Data);
        Do("tap EnemyHeaderPrefab(Clone)");
        Assert.True(Until(() => Player.Show().Contains("window GUIChaInfo")), Player.Show());
        string screen = Player.Show();
        Assert.Contains("label NameLabel: " + LocalText.GetString(monster.Name), screen);
        Assert.Contains(LocalText.GetString(monster.Desc), screen);
        Assert.Contains(LocalText.GetString(1124) + monster.HP, screen);
    }

    [Fact]
    public void TheFirstStagesOpeningMoviePlaysItsLinesAndSkipStartsTheFight()
    {
        Register("movie@example.com");
        Do("tap Castle0");
        Player.Frames(15);
        Do("tap CopyMenuFightBtns0");
        Assert.True(Until(() => Player.Show().Contains("button EnterCopyBtn")), Player.Show());
        Do("tap EnterCopyBtn");
        // The opening movie is the CopyStart entry of stage 0's movie list; its first two script
        // steps carry the text ids of the two lines.
        MovieConfig movie = ConfigBase.GetConfig<MovieConfig>(ConfigBase.GetConfig<CopyConfig>(0).movie.Find(m => m.name == "CopyStart").movieId);
        string first = LocalText.GetString(System.Convert.ToInt32(movie.script[0].param["text"]));
        string second = LocalText.GetString(System.Convert.ToInt32(movie.script[1].param["text"]));
        // a line is typed out, ten letters a second; a touch of the screen shows all of it, the next one goes on
        Assert.True(Until(() => Player.Show().Contains("label DialogText: " + first.Substring(0, 10))), Player.Show());
        // The fight window stays hidden while the movie plays.
        Assert.False(Gui.GetGUIWindow<GUICopy>().IsVisible);
        // The first press completes the line being typed, which then shows in full with a trailing
        // newline; the second press moves on to the next line.
        Do("press");
        Player.Frames(1);
        Assert.Contains("label DialogText: " + first + "\n", Player.Show());
        Do("press");
        Assert.True(Until(() => Player.Show().Contains("label DialogText: " + second.Substring(0, 3))), Player.Show());
        // No heroes are placed before the movie ends.
        Assert.Empty(AbsScene.GetInstance<FightScene>().GetHeroList());

        Do("tap EscapeBtn");
        // Skip closes the movie window at once, shows the fight window and places the heroes.
        Assert.True(Until(() => Gui.GetGUIWindow<GUISceneMovie>() == null && Gui.GetGUIWindow<GUICopy>().IsVisible), Player.Show());
        Assert.NotEmpty(AbsScene.GetInstance<FightScene>().GetHeroList());
    }

    [Fact]
    public void AFightReportMailReplaysTheFightAndShowsItsResult()
    {
        GameServer.Account rival = m_server.AddAccount("rival@example.com", "secret1");
        GameServer.Account mine = m_server.AddAccount("replay@example.com", "secret1");
        // The mail is built and added while holding m_server.Sync, before the player logs in and
        // the mail list is sent.
        lock (m_server.Sync)
        {
            // the report an arena fight leaves: our three heroes attacked the rival's first one
            proto.Mail mail = new proto.Mail { MailID = "m_report", From = rival.Player.Pid, FromName = rival.Player.PlayerName,
                To = mine.Player.Pid, Date = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds(), Type = proto.MailType.ArenaMail,
                Title = new proto.LocalText { Text = new proto.LocalTextParam { TextCode = 2024 } },
                Message = new proto.LocalText { Text = new proto.LocalTextParam { Text = rival.Player.PlayerName } } };
            mail.GrabEnemies.AddRange(mine.Player.Heroes);
            mail.GuardHeroes.Add(rival.Player.Heroes[0]);
            mine.Player.Mails.Add(mail);
        }
        Do("type LoginUsername replay@example.com");
        Do("type LoginPwd secret1");
        Do("tap LoginGame");
        Assert.True(Until(() => Player.Show().Contains("window GUIMain")), Player.Show());
        Do("tap MailBtn");
        Assert.True(Until(() => Player.Show().Contains("button MailListItemPrefab(Clone)")), Player.Show());
        // the seed's welcome mails are unread on the system tab, which opens first
        Do("tap MailTypeRadioBtn" + (int)proto.MailType.ArenaMail);
        Do("tap MailListItemPrefab(Clone)");
        // The arena report opens with the text of id 7412 in its first label.
        Assert.Contains("label UILabel0: " + LocalText.GetString(7412), Player.Show());
        Do("tap OperationBtn");
        Assert.True(Until(() => Player.Show().Contains("m_promptText: " + LocalText.GetString(260))), Player.Show());
        // Confirming the prompt of text 260 starts the replay, which runs on the client alone, so
        // the waits below use Played rather than Until.
        Do("tap m_confirmBtn");
        Assert.True(Played(() => Player.Show().Contains("label GrabPlayerName: " + LocalText.GetString(259))), Player.Show());
        Assert.True(Played(() => Gui.GetGUIWindow<GUIGrabResult>() != null), Player.Show());
        Assert.Equal(3, Gui.GetGUIWindow<GUIGrabResult>().GrabType);
        // The replay's recorded result is read from FakePKLevel, not from a server reply, and must
        // be a victory.
        Assert.Equal(proto.EndCopyResult.ECOPY_RESULT_VICTORY, FakePKLevel.GetFakePKData().result);
        Assert.True(Played(() => Player.Show().Contains("label HPText: 0%")), Player.Show());
    }
}

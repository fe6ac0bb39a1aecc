/*
 * Exercises the union features end to end: creating, browsing and applying, accepting and
 * refusing, quitting, kicking, elders, chat, the union war and its queue, city occupation, mail
 * invites and the union copy. Most tests build server state directly with Account and Made under
 * m_server.Sync, then play through the UI with Login, which reboots the client into an empty data
 * folder whenever someone is already logged in. The helpers build on one another: Enter is Login
 * plus OpenUnion, Create and Apply build on Enter, Preparing builds on WarPanel and Queue, and
 * Helped builds on Publish. Results are checked on the server objects, the client's cached data
 * and the screen text.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using GameServer;
using UnityEngine;
using Xunit;

// The union jobs: unions made by the server stand-in's accounts; a second account made
// by the test applies, is invited, is kicked. Another account's turn starts the game anew.
public class UnionJobTests : PlayerSession
{
    // A test-made account that has cleared the copy that creating a union asks for (GUIUnionList).
    Account Account(string _name)
    {
        // Every helper account shares one password, so Login can always type it.
        Account t_account = m_server.AddAccount(_name, "secret1");
        lock (m_server.Sync)
        {
            t_account.Player.CopyList.Add(new proto.CopyCompleteAttr { Id = 3 });
            t_account.Player.PlayerName = _name.Split('@')[0];
        }
        // The account is returned so a test can later read its Player under the lock.
        return t_account;
    }

    // Taps the member of that name in the union window's member list.
    static void TapMember(string _name)
    {
        // Only lines that start with two spaces and label Name count, in screen order; the index
        // found picks the clone to tap. For example, second at index 1 becomes
        // MemberListItemPrefab(Clone)#2, while index 0 taps the clone with no suffix.
        int t_idx = Player.Show().Split('\n').Where(l => l.StartsWith("  label Name: ")).ToList().FindIndex(l => l.Contains(_name));
        Do("tap MemberListItemPrefab(Clone)" + (t_idx > 0 ? "#" + (t_idx + 1) : ""));
        // Five frames let the member's popup open before its buttons are tapped.
        Player.Frames(5);
    }

    // Logs out and starts the game anew (unless at the login window), then logs _name in.
    void Login(string _name)
    {
        // Being at the login window means nobody is logged in, so no reboot is needed.
        if (!Player.Show().Contains("window GUILogin"))
        {
            // The client logs out through the native proxy before the host is reset; it then boots
            // into a new temp folder named by a fresh GUID, so no account is remembered and the
            // login window comes up.
            Singleton<Globals>.Instance.MNativeProxy.Logout();
            Host.Reset();
            Player.Boot(Path.Combine(Path.GetTempPath(), "zalrovia-" + Guid.NewGuid().ToString("N")));
            Assert.True(Until(() => Player.Show().Contains("window GUILogin")), Player.Show());
        }
        Do("type LoginUsername " + _name);
        Do("type LoginPwd secret1");
        Do("tap LoginGame");
        Assert.True(Until(() => Player.Show().Contains("window GUIMain")), Player.Show());
    }

    /// <summary>
    /// Waits for the dialog, gives it 15 frames to finish opening, taps confirm and then waits
    /// until the dialog is gone, so the next step always starts with no dialog open.
    /// </summary>
    static void Confirm()
    {
        Assert.True(Until(() => Player.Show().Contains("window GUIDialog")), Player.Show());
        Player.Frames(15);
        Do("tap m_confirmBtn");
        Assert.True(Until(() => !Player.Show().Contains("window GUIDialog")), Player.Show());
    }

    // A tap on _btn asks with _prompt; yes.
    static void Asked(string _btn, string _prompt)
    {
        Do("tap " + _btn);
        Assert.True(Until(() => Player.Show().Contains("label m_promptText: " + _prompt)), Player.Show());
        Confirm();
    }

    /// <summary>
    /// Polls until the text appears and returns whether it did, for use inside Assert.True.
    /// </summary>
    static bool Shows(string _text) { return Until(() => Player.Show().Contains(_text)); }

    // The union window of the logged-in member (or the list without one).
    static void OpenUnion(string _window)
    {
        Do("tap UnionBtn");
        // Without a union, the tap opens GUIUnionList instead of GUIUnionInfo, so the caller names
        // the window it expects.
        Assert.True(Shows("window " + _window), Player.Show());
        // Five frames let the window fill its lists before anything in them is tapped.
        Player.Frames(5);
    }

    // _name logs in and opens its union window.
    void Enter(string _name, string _window = "GUIUnionInfo")
    {
        Login(_name);
        OpenUnion(_window);
    }

    // _creator makes the union through the create form.
    void Create(string _creator, string _name)
    {
        // The creator has no union yet, so the union list, which holds the create button, is what
        // opens.
        Enter(_creator, "GUIUnionList");
        Do("tap CreateBtn");
        Player.Frames(15);
        Do("type UnionName " + _name);
        Do("type UnionPub Fly high");
        Do("tap UnionCreateBtn");
        // Creating asks for a confirmation first, and only the confirmed dialog sends the request.
        Confirm();
        // After creating, the member list shows the leader's line, which is text 6073 followed by
        // a dash and the name.
        Assert.True(Shows("label Name: " + LocalText.GetString(6073) + "-"), Player.Show());
    }

    // _name applies to the first union of the list.
    void Apply(string _name)
    {
        Enter(_name, "GUIUnionList");
        // The first list entry is checked and then joined; prompt 6019 is the answer the client
        // shows once the application has been made.
        Do("tap UnionListItemPrefab(Clone)");
        Player.Frames(5);
        Do("tap CheckBtn");
        Player.Frames(15);
        Do("tap UnionJoinBtn");
        Assert.True(Shows("prompt " + LocalText.GetString(6019)), Player.Show());
    }

    // A union of _creator and the other members, as the server would hold it.
    Union Made(Account _creator, params Account[] _members) { return Made("Falcons", _creator, _members); }
    Union Made(string _name, Account _creator, params Account[] _members)
    {
        lock (m_server.Sync)
        {
            // Data mirrors the proto list entry: UnionId is u_ plus the name, for example
            // u_Falcons, which the invite test expects. MemberNum and MemberNum1 both count the
            // creator plus the members, so one extra member gives 2. TotalAct starts at 150, the
            // figure the war and copy tests count from.
            Union t_union = new Union { Data = new proto.UnionListData { UnionId = "u_" + _name, Name = _name, PubNote = "", ViceCreator = "",
                CreatorPid = _creator.Player.Pid, CreatorName = _creator.Player.PlayerName, CreateTime = 1, MemberNum = 1 + _members.Length,
                MemberNum1 = 1 + _members.Length, TotalAct = 150 } };
            m_server.Unions.Add(t_union);
            // Prepend puts the creator first; setting each player's UnionId to the new union is
            // what makes that player a member.
            foreach (Account t_member in _members.Prepend(_creator)) t_member.Player.UnionId = t_union.Data.UnionId;
            return t_union;
        }
    }

    // _n more accounts named _prefix1.._prefixN.
    Account[] Accounts(string _prefix, int _n)
    {
        // The range starts at 1, so Accounts("m", 4) makes m1 through m4 @example.com; an m5
        // exists only when five are asked for, as Preparing does.
        return Enumerable.Range(1, _n).Select(i => Account(_prefix + i + "@example.com")).ToArray();
    }

    // The leader of a union of five (the small war's size) opens the war panel from its building.
    Union WarPanel(Account _lead, int _members = 4)
    {
        // With the default four members, the union holds five players counting the leader.
        Union t_union = Made(_lead, Accounts("m", _members));
        // The login types the Pid, so these tests rely on a Pid being the account's address, as
        // the later Pid comparisons also show.
        Login(_lead.Player.Pid);
        Assert.True(Shows("object UnionFight"), Player.Show());
        Do("tap UnionFight");
        Assert.True(Shows("window GUIUnionFight"), Player.Show());
        // Fifteen frames let the war panel open fully before its buttons are tapped.
        Player.Frames(15);
        return t_union;
    }

    // Queues for the small war (and meets the union of five queued before).
    void Queue(Union _other)
    {
        // Setting the other union to UnionFQueue makes it a waiting opponent; with no opponent the
        // expected prompt is 6126, and with one it is 6127.
        if (_other != null) lock (m_server.Sync) _other.Data.State = proto.UnionFState.UnionFQueue;
        Do("tap Queue10Btn");
        Confirm();
        Assert.True(Shows("prompt " + LocalText.GetString(_other == null ? 6126 : 6127)), Player.Show());
    }

    [Fact]
    public void CreateAUnionWithTheTypedName()
    {
        Account t_lead = Account("lead@example.com");
        Create("lead@example.com", "Falcons");
        lock (m_server.Sync)
        {
            Assert.Equal("Falcons", m_server.Unions.Single().Data.Name);
            Assert.Equal(m_server.Unions.Single().Data.UnionId, t_lead.Player.UnionId);
            // The leader's gold is expected to be 1500: the 2000 it starts with, less 500 for the
            // union.
            Assert.Equal(2000 - 500, t_lead.Player.Gold);
        }
        // The client's cached player carries the same UnionId as the server, so the client was
        // told about the new union.
        Assert.Equal(t_lead.Player.UnionId, Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>().UnionId);
    }

    [Fact]
    public void AnEmptyUnionNameShowsThePromptAndSendsNothing()
    {
        Account("lead@example.com");
        Enter("lead@example.com", "GUIUnionList");
        Do("tap CreateBtn");
        Player.Frames(15);
        string t_lines = ServerLines(() => Do("tap UnionCreateBtn"), 15);
        // An empty name is refused on the client with text 6013 filled with 4 and 15, and no
        // C2GS_UnionCreate appears among the gathered lines.
        Assert.Contains("prompt " + LocalText.GetString(6013, 4, 15), Player.Show());
        Assert.DoesNotContain("C2GS_UnionCreate", t_lines);
    }

    [Fact]
    public void BrowseTheUnionsAndApplyToOne()
    {
        Account("lead@example.com");
        Account t_second = Account("second@example.com");
        Create("lead@example.com", "Falcons");
        Apply("second@example.com");
        Assert.Contains("label Name: Falcons", Player.Show());
        lock (m_server.Sync)
        {
            // The application waits in Joins, and the applicant's UnionId stays empty until the
            // leader agrees.
            Assert.Equal(t_second.Player.Pid, m_server.Unions.Single().Data.Joins.Single().Pid);
            Assert.Equal("", t_second.Player.UnionId);
        }
    }

    // _name has applied; the leader opens the union window, where the application waits.
    void Applied(string _name)
    {
        Apply(_name);
        // The leader's login reboots the client, because the applicant is still logged in.
        Enter("lead@example.com");
    }

    [Fact]
    public void APlayerAppliesFromTheRanksUnionTab()
    {
        Account t_second = Account("second@example.com");
        Union t_union = Made(Account("lead@example.com"));
        Login("second@example.com");
        Do("tap FindFriendsBtn");
        Assert.True(Shows("button PageBtns3"), Player.Show());
        // PageBtns3 is the tab where the ranks list unions, and Falcons must appear there.
        Do("tap PageBtns3");
        Assert.True(Shows("label Name: Falcons"), Player.Show());
        Do("tap UnionRankItemPrefab(Clone)");
        Player.Frames(15);
        // ChallengeBtn on a union row opens that union's details, which offer UnionJoinBtn.
        Do("tap ChallengeBtn");
        Assert.True(Shows("button UnionJoinBtn"), Player.Show());
        Do("tap UnionJoinBtn");
        Assert.True(Shows("prompt " + LocalText.GetString(6019)), Player.Show());
        lock (m_server.Sync) Assert.Equal(t_second.Player.Pid, t_union.Data.Joins.Single().Pid);
    }

    [Fact]
    public void AMemberFindsItsOwnUnionOnTheRanksUnionTab()
    {
        Made(Account("lead@example.com"));
        Login("lead@example.com");
        Do("tap FindFriendsBtn");
        Assert.True(Shows("button PageBtns3"), Player.Show());
        Do("tap PageBtns3");
        Assert.True(Shows("label Name: Falcons"), Player.Show());
        Player.Frames(15);
        // For the player's own union, opening the tab must not raise prompt 2011.
        Assert.DoesNotContain("prompt " + LocalText.GetString(2011), Player.Show());
    }

    [Fact]
    public void TheLeaderAcceptsAnApplicantFromTheUnionChat()
    {
        Account("lead@example.com");
        Account t_second = Account("second@example.com");
        Create("lead@example.com", "Falcons");
        Applied("second@example.com");
        Do("tap AgreeBtn");
        Confirm();
        // Agreeing adds the applicant to the member list in white, and the server sets the
        // applicant's UnionId.
        Assert.True(Shows("label Name: [FFFFFF]second[-]"), Player.Show());
        lock (m_server.Sync) Assert.Equal(m_server.Unions.Single().Data.UnionId, t_second.Player.UnionId);
    }

    [Fact]
    public void TheLeaderRefusesAnApplicant()
    {
        Account t_second = Account("second@example.com");
        Union t_union = Made(Account("lead@example.com"));
        Applied("second@example.com");
        // The waiting application is shown as the name followed by its power.
        Assert.Contains("[FFFFFF]second[-] (power", Player.Show());
        Do("tap DisagreeBtn");
        Confirm();
        Assert.True(Until(() => !Player.Show().Contains("[FFFFFF]second[-] (power")), Player.Show());
        // After a refusal, Joins is empty, the applicant has no union and MemberNum stays 1.
        lock (m_server.Sync) Assert.Equal((0, "", 1), (t_union.Data.Joins.Count, t_second.Player.UnionId, t_union.Data.MemberNum));
    }

    [Fact]
    public void AMemberSeesTheUnionsInfoAndMembers()
    {
        Account t_lead = Account("lead@example.com");
        Made(t_lead, Account("second@example.com"));
        Enter("second@example.com");
        string t_screen = Player.Show();
        // A member sees the leader's line, text 6073 plus a dash and the name, as well as its own
        // line.
        Assert.Contains("label Name: " + LocalText.GetString(6073) + "-[FFFFFF]lead[-]", t_screen);
        Assert.Contains("label Name: [FFFFFF]second[-]", t_screen);
        Assert.Contains("label UnionCombatText: 600(10p)/600(20p)", t_screen);
    }

    [Fact]
    public void TheLeaderEditsTheNotice()
    {
        Union t_union = Made(Account("lead@example.com"));
        Enter("lead@example.com");
        Do("tap MemberEditNoteBtn");
        Player.Frames(15);
        Do("type InputText Meet at nine");
        Confirm();
        // The notice typed in the dialog is checked on the second radio tab, and also in the
        // union's PubNote on the server.
        Do("tap RadioBtns1");
        Assert.True(Shows("Meet at nine"), Player.Show());
        lock (m_server.Sync) Assert.Equal("Meet at nine", t_union.Data.PubNote);
    }

    [Fact]
    public void AMemberQuitsAndTheWindowCloses()
    {
        Account t_second = Account("second@example.com");
        Union t_union = Made(Account("lead@example.com"), t_second);
        Enter("second@example.com");
        // A member leaving is asked with text 6052, whereas a leader alone is asked with 6053 in
        // the test below.
        Asked("MemberQuitBtn", LocalText.GetString(6052));
        Assert.True(Until(() => !Player.Show().Contains("window GUIUnionInfo")), Player.Show());
        lock (m_server.Sync)
        {
            Assert.Equal("", t_second.Player.UnionId);
            // The union keeps existing with one member fewer: MemberNum goes from 2 to 1.
            Assert.Equal(1, t_union.Data.MemberNum);
        }
    }

    [Fact]
    public void ALeaderAloneDisbandsTheUnion()
    {
        Account t_lead = Account("lead@example.com");
        Made(t_lead);
        Enter("lead@example.com");
        Asked("MemberQuitBtn", LocalText.GetString(6053));
        Assert.True(Until(() => !Player.Show().Contains("window GUIUnionInfo")), Player.Show());
        // A leader who is alone removes the union itself: the server's Unions list becomes empty.
        lock (m_server.Sync) Assert.Equal(("", 0), (t_lead.Player.UnionId, m_server.Unions.Count));
    }

    [Fact]
    public void TheLeaderKicksAMember()
    {
        Account t_second = Account("second@example.com");
        Made(Account("lead@example.com"), t_second);
        Enter("lead@example.com");
        TapMember("second");
        // The kick prompt is text 6043 filled with the member's coloured name.
        Asked("KickBtn", LocalText.GetString(6043, "[FFFFFF]second[-]"));
        Assert.True(Until(() => !Player.Show().Contains("[FFFFFF]second[-]")), Player.Show());
        lock (m_server.Sync) Assert.Equal("", t_second.Player.UnionId);
    }

    [Fact]
    public void TheLeaderMakesAMemberElder()
    {
        Account t_second = Account("second@example.com");
        Union t_union = Made(Account("lead@example.com"), t_second);
        Enter("lead@example.com");
        TapMember("second");
        Do("tap OperationBtn");
        Player.Frames(15);
        Do("tap AssignElderBtn");
        // The elder's line then starts with text 6075, and Elders holds exactly the member's Pid.
        Assert.True(Shows("label Name: " + LocalText.GetString(6075) + "-[FFFFFF]second[-]"), Player.Show());
        lock (m_server.Sync) Assert.Equal(new[] { t_second.Player.Pid }, t_union.Data.Elders);
    }

    [Fact]
    public void UnionChatReachesTheOtherMember()
    {
        Made(Account("lead@example.com"), Account("second@example.com"));
        Enter("second@example.com");
        Do("type PubChatInput Hello lead");
        Do("tap PubChatSendBtn");
        Assert.True(Shows("Hello lead"), Player.Show());
        // The message sent by second is still shown to the leader after a reboot and a fresh
        // login, so it was stored on the server.
        Enter("lead@example.com");
        Assert.Contains("Hello lead", Player.Show());
    }

    [Fact]
    public void TheWarBuildingOpensTheUnionWarPanel()
    {
        WarPanel(Account("lead@example.com"));
        Assert.Contains("button Queue10Btn", Player.Show());
        // Merely opening the panel leaves the union's war state at UnionFEmpty.
        Assert.Equal(proto.UnionFState.UnionFEmpty, Singleton<GameDataManager>.Instance.GetClientData<pdata.UnionListData>().State);
    }

    [Fact]
    public void WithoutAUnionTheWarBuildingShowsThePromptAndSendsNothing()
    {
        Account("lone@example.com");
        Login("lone@example.com");
        Assert.True(Shows("object UnionFight"), Player.Show());
        // Without a union, the tap stops at prompt 6119 and no panel request is sent.
        string t_lines = ServerLines(() => Do("tap UnionFight"), 15);
        Assert.Contains("prompt " + LocalText.GetString(6119), Player.Show());
        Assert.DoesNotContain("C2GS_UnionFightPanel", t_lines);
    }

    [Fact]
    public void TheLeaderQueuesForTheWarAndLeavesTheQueue()
    {
        Union t_union = WarPanel(Account("lead@example.com"));
        Queue(null);
        // Queueing costs activity: TotalAct goes from 150 to 50.
        lock (m_server.Sync) Assert.Equal((proto.UnionFState.UnionFQueue, 50), (t_union.Data.State, t_union.Data.TotalAct));
        Assert.True(Shows("button CancelBtn"), Player.Show());
        Do("tap CancelBtn");
        Confirm();
        Assert.True(Shows("prompt " + LocalText.GetString(6128)), Player.Show());
        // Leaving the queue returns 80 of that: TotalAct ends at 130, not back at 150.
        lock (m_server.Sync) Assert.Equal((proto.UnionFState.UnionFEmpty, 130), (t_union.Data.State, t_union.Data.TotalAct));
    }

    [Fact]
    public void QueueingBesideAQueuedUnionStartsTheWar()
    {
        Union t_other = Made("Ravens", Account("raven@example.com"), Accounts("r", 4));
        Union t_union = WarPanel(Account("lead@example.com"));
        Queue(t_other);
        lock (m_server.Sync)
        {
            Assert.Equal(proto.UnionFState.UnionFPrepare, t_union.Data.State);
            // Pair holds the other union object itself, and each side's Fighters list has five
            // entries.
            Assert.Same(t_other, t_union.Pair);
            Assert.Equal(5, t_union.Data.Fighters.Count);
        }
        Assert.Equal("Ravens", Singleton<GameDataManager>.Instance.GetClientData<pdata.UnionListData>().PairUnion.Name);
        // The client knows the opponent's name, and the tower starts at level 0.
        Assert.Contains("label TowerLevel: Lv.0", Player.Show());
    }

    [Fact]
    public void TheLeaderSetsTheAutoQueue()
    {
        Union t_union = WarPanel(Account("lead@example.com"));
        Do("tap AutoQueueBtn");
        Player.Frames(15);
        Do("tap AutoOpts1");
        // Several panels have a Background: the tap goes to this panel's, as the player sees it.
        GameObject t_background = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIUnionFight>().QueuePage.AutoQueuePanel.Background;
        // SendMessage with DontRequireReceiver delivers OnClick straight to that object, without a
        // lookup by name.
        t_background.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        // Picking AutoOpts1 is stored as AutoQueue 2 on both the server and the client.
        Assert.True(Until(() => { lock (m_server.Sync) return t_union.Data.AutoQueue == 2; }), Player.Show());
        Assert.True(Until(() => Singleton<GameDataManager>.Instance.GetClientData<pdata.UnionListData>().AutoQueue == 2));
    }

    [Fact]
    public void AMemberDonatesAWeaponToTheTower()
    {
        Union t_other = Made("Ravens", Account("raven@example.com"), Accounts("r", 4));
        Account t_lead = Account("lead@example.com");
        Union t_union = WarPanel(t_lead);
        Queue(t_other);
        Do("tap HeroItemSlotPrefab(Clone)");
        Assert.True(Shows("button BuildBtn"), Player.Show());
        Do("tap BuildBtn");
        Confirm();
        // A donation answers with text 6130 filled with 5, matching the 5 points of contribution
        // checked below.
        Assert.True(Shows("prompt " + LocalText.GetString(6130, 5)), Player.Show());
        lock (m_server.Sync)
        {
            // One donation gives TowerExp 10, UnionContribution 5 and UnionTowerNum 1, and no
            // package item with LogicID 2012 may remain.
            Assert.Equal((10, 5, 1), (t_union.Data.TowerExp, t_lead.Player.UnionContribution, t_lead.Player.UnionTowerNum));
            Assert.DoesNotContain(t_lead.Player.PackageList, i => i.LogicID == 2012);
        }
    }

    // _name opens the first city's occupation from its menu on the map.
    void Occupation(string _name)
    {
        Login(_name);
        Assert.True(Shows("object Castle0"), Player.Show());
        Do("tap Castle0");
        Assert.True(Shows("button CityOccupationBtn"), Player.Show());
        // Twenty frames let the city menu finish opening before its occupation button is tapped.
        Player.Frames(20);
        Do("tap CityOccupationBtn");
        Assert.True(Shows("window GUIOccupation"), Player.Show());
    }

    [Fact]
    public void TheCityMenuShowsTheCitysOccupation()
    {
        Made(Account("lead@example.com"));
        Occupation("lead@example.com");
        // A free city shows -- as its holder.
        Assert.Contains("label OccupationUnion: " + LocalText.GetString(6169, "--"), Player.Show());
        Assert.Contains("Union: Falcons  Members: 1", Player.Show());
    }

    [Fact]
    public void TheLeaderOccupiesAFreeCity()
    {
        Union t_union = Made(Account("lead@example.com"));
        Occupation("lead@example.com");
        Do("tap OccupyBtn");
        Confirm();
        Assert.True(Shows("label OccupationUnion: " + LocalText.GetString(6169, "Falcons")), Player.Show());
        // The occupation reaches the player's CitiesOccupationUnions list on the server, naming
        // the union.
        lock (m_server.Sync) Assert.Equal("Falcons", m_server.Accounts["lead@example.com"].Player.CitiesOccupationUnions.Single().UnionName);
    }

    [Fact]
    public void TheLeaderDeclaresWarOnTheCitysHolder()
    {
        Union t_other = Made("Ravens", Account("raven@example.com"), Accounts("r", 4));
        // Occupy puts city 0 under Ravens before the leader logs in, so the occupation window
        // shows Ravens as the holder.
        lock (m_server.Sync) m_server.Occupy(t_other, 0);
        Union t_union = Made(Account("lead@example.com"), Accounts("m", 4));
        Occupation("lead@example.com");
        Assert.Contains("label OccupationUnion: " + LocalText.GetString(6169, "Ravens"), Player.Show());
        Do("tap Declare10BattleBtn");
        Confirm();
        Assert.True(Shows("prompt " + LocalText.GetString(6181, "Ravens")), Player.Show());
        lock (m_server.Sync)
        {
            // Declaring pairs the two unions in UnionFPrepare, marks city 0 as the war city and
            // costs activity, 150 down to 50, just as queueing does.
            Assert.Equal((proto.UnionFState.UnionFPrepare, 0, 50), (t_union.Data.State, t_other.WarCity, t_union.Data.TotalAct));
            Assert.Same(t_other, t_union.Pair);
        }
    }

    // The leader of a union of six pairs with a union of five: five fight, one is a candidate.
    Union Preparing(Account _lead)
    {
        Union t_other = Made("Ravens", Account("raven@example.com"), Accounts("r", 4));
        // Five members plus the leader make six, one more than the five fighters, so one player is
        // left as the candidate.
        Union t_union = WarPanel(_lead, 5);
        Queue(t_other);
        Do("tap RadioPages2");
        // RadioPages2 switches to the fighter list, whose fifth row #5 shows that all five
        // fighters are listed.
        Assert.True(Shows("button FightListItemPrefab(Clone)#5"), Player.Show());
        return t_union;
    }

    [Fact]
    public void TheLeaderSwapsAFighterWithTheCandidate()
    {
        Union t_union = Preparing(Account("lead@example.com"));
        // Row #2 is the second fighter; the checks below show it was m1 and that m5 takes its
        // place.
        Do("tap FightListItemPrefab(Clone)#2");
        Player.Frames(15);
        Do("tap OpBtn");
        Assert.True(Shows("button UnionFCandItemPrefab(Clone)"), Player.Show());
        Player.Frames(15);
        Do("tap UnionFCandItemPrefab(Clone)");
        Do("tap OKBtn");
        Assert.True(Until(() => { lock (m_server.Sync) return t_union.Data.Fighters[1].Pid == "m5@example.com"; }), Player.Show());
        // After the swap, the client's candidate list holds only m1.
        Assert.True(Until(() => Singleton<GameDataManager>.Instance.GetClientData<pdata.UnionListData>().UnionCandidate.Single().Pid == "m1@example.com"));
    }

    [Fact]
    public void AFighterLeavesTheWarList()
    {
        Union t_union = Preparing(Account("lead@example.com"));
        Asked("QuitBtn", LocalText.GetString(6149));
        // Quitting the war list with prompt 6149 makes the leader the only candidate, and its
        // QuitBtn disappears.
        Assert.True(Until(() => { lock (m_server.Sync) return t_union.Data.UnionCandidate.Single().Pid == "lead@example.com"; }), Player.Show());
        Assert.True(Until(() => !Player.Show().Contains("button QuitBtn")), Player.Show());
    }

    // The server's hero for hire, as if _account had hired it: one the others of a union copy's team lack.
    void FourthHero(Account _account)
    {
        // Populate lets the serializer fill collections that have only getters, and the
        // string-enum converter reads enum names written as text.
        JsonSerializerOptions t_json = new JsonSerializerOptions { PreferredObjectCreationHandling = JsonObjectCreationHandling.Populate,
            Converters = { new JsonStringEnumConverter() } };
        // hire.json is read from the test output folder, and only its first hero is used.
        proto.Hero t_hero = JsonSerializer.Deserialize<proto.Hero[]>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "hire.json")), t_json)[0];
        // The Id h4 is what the copy-start test later looks for among the copy's heroes.
        t_hero.Id = "h4";
        lock (m_server.Sync) _account.Player.Heroes.Add(t_hero);
    }

    // _name publishes the union copy with its three heroes and the typed note.
    void Publish(string _name)
    {
        Enter(_name);
        Do("tap CopyHeroes0");
        Player.Frames(20);
        Do("tap HeroListItemPrefab(Clone)");
        Do("tap HeroListItemPrefab(Clone)#2");
        Do("tap HeroListItemPrefab(Clone)#3");
        Player.Frames(5);
        // The three heroes are picked in list order before confirming, which opens the note
        // dialog.
        Do("tap HeroListConfirmBtn");
        Assert.True(Shows("window GUIDialog"), Player.Show());
        Player.Frames(15);
        Do("type InputText Need a hand");
        Confirm();
    }

    [Fact]
    public void AMemberPublishesAUnionCopyWithANote()
    {
        Account t_lead = Account("lead@example.com");
        Made(t_lead);
        Publish("lead@example.com");
        Assert.True(Until(() => Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>().UnionCopy.Count == 1), Player.Show());
        lock (m_server.Sync)
        {
            proto.UnionCopyData t_copy = t_lead.Player.UnionCopy.Single();
            // The published copy is copy 2000, with the typed note and three heroes.
            Assert.Equal((2000, "Need a hand", 3), (t_copy.CopyId, t_copy.Note, t_copy.FightHeroes.Count));
        }
        // The client also keeps the note by copy id, so GetUnionCopyNote(2000) returns it.
        Assert.Equal("Need a hand", GameConst.GetUnionCopyNote(2000));
    }

    [Fact]
    public void AUnionMateLendsAHeroToTheCopy()
    {
        Account t_lead = Account("lead@example.com"), t_second = Account("second@example.com");
        FourthHero(t_second);
        Made(t_lead, t_second);
        Publish("lead@example.com");
        Enter("second@example.com");
        // The fourth place of the copy's team is the empty slot, and the fourth list entry is the
        // hero FourthHero added.
        Do("tap FightHeroItemPrefab(Clone)#4");
        Player.Frames(20);
        Do("tap HeroListItemPrefab(Clone)#4");
        Do("tap HeroListConfirmBtn");
        Confirm();
        Assert.True(Shows("prompt " + LocalText.GetString(6065, 60)), Player.Show());
        lock (m_server.Sync)
        {
            Assert.Equal(new[] { "lead@example.com", "lead@example.com", "lead@example.com", "second@example.com" },
                t_lead.Player.UnionCopy.Single().FightHeroes.Select(h => h.Pid));
            // Lending is answered with text 6065 filled with 60; the helper's honor is then 560
            // and its contribution 5.
            Assert.Equal((560, 5), (t_second.Player.Honor, t_second.Player.UnionContribution));
        }
    }

    [Fact]
    public void TheHelpListShowsAMatesNewCopy()
    {
        Account t_lead = Account("lead@example.com");
        Made(t_lead, Account("second@example.com"));
        Enter("second@example.com");
        // Before the copy exists, no help entry may show.
        Assert.DoesNotContain("HelpListItemPrefab", Player.Show());
        lock (m_server.Sync)
        {
            proto.UnionCopyData t_copy = new proto.UnionCopyData { CopyId = 2000, PublisherPid = t_lead.Player.Pid, PublisherName = "lead", Note = "Hold the gate" };
            t_copy.FightHeroes.Add(t_lead.Player.Heroes[0]);
            t_lead.Player.UnionCopy.Add(t_copy);
        }
        // The copy is added on the server only, so it appears only after the refresh button
        // fetches the list again.
        Do("tap HelpListRefreshBtn");
        Assert.True(Shows("label Note: [FFFFFF]lead[-]: Hold the gate"), Player.Show());
    }

    [Fact]
    public void ThePublisherCancelsTheCopy()
    {
        Account t_lead = Account("lead@example.com");
        Made(t_lead);
        Publish("lead@example.com");
        Assert.True(Shows("button CopyCancellBtn"), Player.Show());
        Do("tap CopyCancellBtn");
        Confirm();
        Assert.True(Until(() => Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>().UnionCopy.Count == 0), Player.Show());
        lock (m_server.Sync) Assert.Empty(t_lead.Player.UnionCopy);
    }

    // The lead's union copy, its fourth place filled by second's hero as a lend leaves it on the
    // server; the lead opens the union window.
    Account Helped()
    {
        Account t_lead = Account("lead@example.com"), t_second = Account("second@example.com");
        FourthHero(t_second);
        Made(t_lead, t_second);
        Publish("lead@example.com");
        lock (m_server.Sync)
        {
            // Heroes[3] is the hero FourthHero added after the account's first three; its Pid and
            // OwnerName are set the way a lend leaves them.
            proto.Hero t_lent = t_second.Player.Heroes[3];
            t_lent.Pid = t_second.Player.Pid;
            t_lent.OwnerName = "second";
            t_lead.Player.UnionCopy.Single().FightHeroes.Add(t_lent);
        }
        Enter("lead@example.com");
        return t_lead;
    }

    [Fact]
    public void ACopyWithAHelpersHeroIsNotCancelled()
    {
        Helped();
        // A copy that holds a helper's hero is refused with prompt 6101, and no kick request
        // appears among the gathered lines.
        string t_lines = ServerLines(() => Do("tap CopyCancellBtn"), 15);
        Assert.Contains("prompt " + LocalText.GetString(6101), Player.Show());
        Assert.DoesNotContain("C2GS_UnionCopyKickHero", t_lines);
    }

    [Fact]
    public void ThePublisherSendsAHelperHome()
    {
        Account t_lead = Helped();
        Do("tap CloseBtn");
        Confirm();
        // The prompt is text 6072 with the helper's coloured name and hero 1004's name from
        // HeroConfig.
        Assert.True(Shows("prompt " + LocalText.GetString(6072, "[FFFFFF]second[-]", HeroConfig.GetHeroName(0, "", 1004))), Player.Show());
        lock (m_server.Sync)
        {
            Assert.Equal(3, t_lead.Player.UnionCopy.Single().FightHeroes.Count);
            // Sending a helper home removes the fourth hero and costs the publisher 10 honor: 500
            // becomes 490.
            Assert.Equal(500 - 10, t_lead.Player.Honor);
        }
    }

    // _leader, having seen its union window, picks _name's world chat line and invites it.
    void Invite(string _leader, string _name)
    {
        Login(_name);
        Do("type ChatInputText Looking for a union");
        Do("tap ChatSendBtn");
        // The invited player writes in world chat first, so the leader has a line to pick.
        Assert.True(Shows("Looking for a union"), Player.Show());
        Enter(_leader);
        // Closing the union window uncovers the main screen's chat, where the line must show.
        Do("tap FormCloseButton");
        Assert.True(Shows("Looking for a union"), Player.Show());
        Player.Frames(15);
        // Tapping the chat contents picks the line and offers InviteBtn; prompt 6224 confirms that
        // the invite was sent.
        Do("tap DraggablePanelContents");
        Assert.True(Shows("button InviteBtn"), Player.Show());
        Do("tap InviteBtn");
        Assert.True(Shows("prompt " + LocalText.GetString(6224)), Player.Show());
    }

    [Theory]
    [InlineData(0)]
    [InlineData(1 << (int)proto.MailType.UnionMail)]
    public void TheLeaderInvitesAPlayerFromTheWorldChatUnlessItMasksUnionMail(int _mailMask)
    {
        Account t_second = Account("second@example.com");
        lock (m_server.Sync) t_second.Player.MailMask = _mailMask;
        Made(Account("lead@example.com"));
        Invite("lead@example.com", "second@example.com");
        // With a mask of 0, one union mail carries invite u_Falcons; with the UnionMail bit set,
        // there is no such mail, so SingleOrDefault yields null.
        lock (m_server.Sync) Assert.Equal(_mailMask == 0 ? "u_Falcons" : null, t_second.Player.Mails.SingleOrDefault(m => m.Type == proto.MailType.UnionMail)?.UnionInviteId);
    }

    [Fact]
    public void TheInvitedPlayerJoinsFromTheMail()
    {
        Account t_second = Account("second@example.com");
        Union t_union = Made(Account("lead@example.com"));
        Invite("lead@example.com", "second@example.com");
        Login("second@example.com");
        Do("tap MailBtn");
        Assert.True(Shows("window GUIMail"), Player.Show());
        Player.Frames(15);
        // The mail tab's button is named by the integer value of MailType.UnionMail.
        Do("tap MailTypeRadioBtn" + (int)proto.MailType.UnionMail);
        Assert.True(Shows("label UILabel0: " + LocalText.GetString(7416)), Player.Show());
        Do("tap OperationBtn");
        Confirm();
        Assert.True(Until(() => Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>().UnionId == "u_Falcons"), Player.Show());
        lock (m_server.Sync)
        {
            Assert.DoesNotContain(t_second.Player.Mails, m => m.Type == proto.MailType.UnionMail);
            // Accepting from the mail deletes that mail and raises MemberNum from 1 to 2.
            Assert.Equal(2, t_union.Data.MemberNum);
        }
    }

    [Fact]
    public void AFighterSavesAWarLineupOfFour()
    {
        Account t_lead = Account("lead@example.com");
        FourthHero(t_lead);
        Union t_union = Preparing(t_lead);
        Do("tap ChangeMyLineupBtn");
        Assert.True(Shows("window GUIUnionFHero"), Player.Show());
        Player.Frames(15);
        Do("tap HeroListItemPrefab(Clone)#4");
        Assert.True(Shows("button LineupChangeBtn"), Player.Show());
        Do("tap LineupChangeBtn");
        Assert.True(Shows("prompt " + LocalText.GetString(6202)), Player.Show());
        lock (m_server.Sync)
        {
            // Lineups are keyed by Pid, and both the lineup and the first fighter's hero list hold
            // four heroes.
            Assert.Equal(4, t_union.Lineups[t_lead.Player.Pid].Count);
            Assert.Equal(4, t_union.Data.Fighters[0].Heroes.Count);
        }
    }

    [Fact]
    public void AFighterChallengesAnOpponentInTheWar()
    {
        Account t_lead = Account("lead@example.com");
        FourthHero(t_lead);
        Union t_union = Preparing(t_lead);
        // paired UnionFTower.PrepareDayTime (86100 s) before today's reset: the war is fought today
        lock (m_server.Sync) t_union.Data.QTime = t_union.Pair.Data.QTime = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds() / 86400 * 86400 - 86100;
        Do("tap FormCloseButton");
        Player.Frames(20);
        Do("tap UnionFight");
        // Row #6 follows the five own rows #1 to #5, and it is the one challenged.
        Assert.True(Shows("button FightListItemPrefab(Clone)#6"), Player.Show());
        Player.Frames(15);
        Do("tap FightListItemPrefab(Clone)#6");
        Player.Frames(15);
        Do("tap OpBtn");
        Assert.True(Shows("window GUIUnionFHero"), Player.Show());
        Player.Frames(15);
        // All four heroes, including h4, are picked for the challenge.
        foreach (string t_hero in new[] { "", "#2", "#3", "#4" }) Do("tap HeroListItemPrefab(Clone)" + t_hero);
        Do("tap ChallengeBtn");
        Confirm();
        // UnionFScene fights it out by the game's own code, then reports the result.
        // Its frames run without waiting for the clock (the fight's timers count frames), up to
        // five minutes of fight, a second's frames at a time.
        for (int i = 0; i < 300 && !Player.Show().Contains("window GUIGrabResult"); i++)
        {
            // Each round runs 29 host frames plus one Player frame, 30 in all, so 300 rounds allow
            // 9000 frames before the wait gives up.
            for (int f = 0; f < 29; f++) Host.RunFrame();
            Player.Frames(1);
        }
        Assert.True(Shows("window GUIGrabResult"), Player.Show());
        // GrabType 2 is the result window shown for this war fight.
        Assert.Equal(2, Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIGrabResult>().GrabType);
        lock (m_server.Sync)
        {
            proto.UnionFightLog t_log = t_union.Data.FightLog.Single();
            Assert.Equal(("lead@example.com", "raven@example.com"), (t_log.AttackerPid, t_log.DefenderPid));
            Assert.Equal(1, t_union.Data.Fighters[0].Attacks);
            // One fight log entry names the attacker and the defender, and FScore is 1 only when
            // that fight was a victory.
            Assert.Equal(t_log.Result == proto.EndCopyResult.ECOPY_RESULT_VICTORY ? 1 : 0, t_union.Data.FScore);
        }
        Assert.Single(Singleton<GameDataManager>.Instance.GetClientData<pdata.UnionListData>().FightLog);
    }

    [Fact]
    public void ThePublisherStartsTheFullUnionCopy()
    {
        Account t_lead = Helped();
        Assert.True(Shows("button CopyStartBtn"), Player.Show());
        Do("tap CopyStartBtn");
        Assert.True(Shows("window GUICopy"), Player.Show());
        lock (m_server.Sync)
        {
            // Fights holds the single started copy, whose first value is copy id 2000.
            Assert.Equal(2000, t_lead.Fights.Values.Single()[0]);
            // the stamina the copy costs is the union's activity
            Assert.Equal((50, 160), (t_lead.Player.TiLi, m_server.Unions.Single().Data.TotalAct));
        }
        // The EnterCopy reply lists the hired hero h4, which shows that the lent hero goes into
        // the fight.
        Assert.Contains("h4", Singleton<GameDataManager>.Instance.GetServerData<proto.GS2C_EnterCopy>().Heroes);
    }
}

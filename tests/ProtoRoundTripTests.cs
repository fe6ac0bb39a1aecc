/*
 * Writes protocol messages with one shared FadeSerializer and reads them back. It checks that
 * required fields are always written, optional ones travel only when their Specified flag is set,
 * and nested messages, repeated messages and enums keep their values. Fields that a type doesn't
 * know must pass through it unchanged. Bytes, Read and RoundTrip are the helpers every test builds
 * on.
 */
using System.IO;
using proto;
using Xunit;

// Messages written by the precompiled FadeSerializer must read back as they were written.
public class ProtoRoundTripTests
{
    static readonly FadeSerializer Model = new FadeSerializer();
    /// <summary>
    /// Returns the whole written buffer as a new array, so each call starts from an empty stream.
    /// </summary>
    static byte[] Bytes(object m) { var ms = new MemoryStream(); Model.Serialize(ms, m); return ms.ToArray(); }
    /// <summary>
    /// Reads the bytes from the start as type T and casts the result.
    /// </summary>
    static T Read<T>(byte[] b) { return (T)Model.Deserialize(new MemoryStream(b), null, typeof(T)); }
    static T RoundTrip<T>(T m) { return Read<T>(Bytes(m)); }

    [Fact]
    public void RequiredScalarsAreWrittenEvenWhenZero()
    {
        // A new PriceData sets nothing, yet both of its fields appear in the output, each with a
        // zero value.
        Assert.Equal(new byte[] { 0x08, 0x00, 0x10, 0x00 }, Bytes(new PriceData()));
        // A negative Gold must come back as -5.
        var p = RoundTrip(new PriceData { Honor = 7, Gold = -5 });
        Assert.Equal((7, -5), (p.Honor, p.Gold));
        var c = RoundTrip(new proto.CastleAttr { HP = 1.5f, Defence = 0.25f });
        Assert.Equal((1.5f, 0.25f), (c.HP, c.Defence));
        var d = RoundTrip(new DailyRecv { Idx = 3, RecvTime = 100, Repeat = true });
        Assert.Equal((3, 100, true), (d.Idx, d.RecvTime, d.Repeat));
        var r = RoundTrip(new C2LS_Register { username = "u", pwd = "p", platform = "pc", uid = "id" });
        Assert.Equal(("u", "p", "pc", "id"), (r.username, r.pwd, r.platform, r.uid));
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void OptionalFieldsAreSentOnlyWhenSpecified(bool set)
    {
        var login = new C2LS_Login { platform = "pc", uid = "id", clientVersion = "1.0", localization = 2 };
        var duel = new GS2C_DuelResetCD { ErrorCode = 4 };
        var mail = new Mail { MailID = "m" };
        // Assigning a property marks it specified even when the value is empty or zero, as email
        // gets "" and dResetCDNum gets 0; GrabFailedSpecified is set on its own, with no value.
        if (set) { login.email = ""; login.pid = "p"; duel.dResetCDNum = 0; mail.GrabFailedSpecified = true; }
        var l = RoundTrip(login);
        // username is never assigned, so its flag stays false in both runs.
        Assert.Equal((set, set, false), (l.emailSpecified, l.pidSpecified, l.usernameSpecified));
        // An unsent pid reads back as an empty string, and the required fields keep their values
        // either way.
        Assert.Equal((set ? "p" : "", 2, "1.0"), (l.pid, l.localization, l.clientVersion));
        var g = RoundTrip(duel);
        Assert.Equal((4, set, false), (g.ErrorCode, g.dResetCDNumSpecified, g.dCDTimeSpecified));
        var m = RoundTrip(mail);
        // Only the flag travels for GrabFailed; its value stays false.
        Assert.Equal((set, false), (m.GrabFailedSpecified, m.GrabFailed));
    }

    [Fact]
    public void NestedAndRepeatedMessagesReadBack()
    {
        var tower = new CastleTower { TowerAttr = new CharAttr { LogicID = 9, HP = 50f, AttackType = AttackTypeEnum.ATTACK_PUNCTURE } };
        var castle = new proto.CastleAttr { HP = 100f, Wizard = new WizardAttr { LogicID = 3, SkyfireInterval = 2f } };
        castle.Towers.Add(tower);
        var data = new EnemyData { ComeOutTime = 1.5f };
        data.List.Add(new EnemyAttr { BaseAttr = new CharAttr { LogicID = 11 }, EarnExp = 5 });
        var wave = new EnemyWave { HoldTime = 3f };
        wave.Enemies.Add(data);
        var enter = new GS2C_EnterCopy { ErrorCode = 0, CopyID = 101, HeroCastle = castle };
        enter.Heroes.AddRange(new[] { "h1", "h2" });
        enter.Attackers.Add(wave);
        var e = RoundTrip(enter);
        // EnemyCastle is never set, so nothing is written for it and it reads back as null.
        Assert.Null(e.EnemyCastle);
        Assert.Equal(new[] { "h1", "h2" }, e.Heroes);
        Assert.Equal((101, 100f, 3, 2f), (e.CopyID, e.HeroCastle.HP, e.HeroCastle.Wizard.LogicID, e.HeroCastle.Wizard.SkyfireInterval));
        Assert.Equal((9, 50f, AttackTypeEnum.ATTACK_PUNCTURE), (e.HeroCastle.Towers[0].TowerAttr.LogicID, e.HeroCastle.Towers[0].TowerAttr.HP, e.HeroCastle.Towers[0].TowerAttr.AttackType));
        Assert.Equal((3f, 1.5f, 11, 5), (e.Attackers[0].HoldTime, e.Attackers[0].Enemies[0].ComeOutTime, e.Attackers[0].Enemies[0].List[0].BaseAttr.LogicID, e.Attackers[0].Enemies[0].List[0].EarnExp));

        var panel = new GS2C_UnionFightPanel { UnionTitleFlag = 1 };
        panel.QueueList.Add(new GS2C_UnionFightPanel.UnionQueueData { UnionId = "u1", UnionName = "A", FWins = 2 });
        panel.Chats.Add(new GS2C_Chat { Channel = ChatChannel.Union, Message = "hi", Name = "n" });
        var p = RoundTrip(new GS2C_UnionFQueue { FightPanelInfo = panel }).FightPanelInfo;
        Assert.Equal(("u1", "A", 2, 1), (p.QueueList[0].UnionId, p.QueueList[0].UnionName, p.QueueList[0].FWins, p.UnionTitleFlag));
        Assert.Equal((ChatChannel.Union, "hi"), (p.Chats[0].Channel, p.Chats[0].Message));

        var end = new C2GS_EndCopy { FightCopyRecord = "r", CastleHPPercent = 0.5f };
        // The zero in the middle must not be dropped from the repeated field.
        end.FoundNewEnemies.AddRange(new[] { 4, 0, 300 });
        end.FightHeroes.Add(new EndCopyHero { Id = "h", FightExp = 7 });
        var c = RoundTrip(end);
        Assert.Equal(new[] { 4, 0, 300 }, c.FoundNewEnemies);
        Assert.Equal(("h", 7, 0.5f), (c.FightHeroes[0].Id, c.FightHeroes[0].FightExp, c.CastleHPPercent));
        // Repeated ints are written unpacked but a packed block (field 6, 2 bytes: 5, 7) reads too.
        Assert.Equal(new[] { 5, 7 }, Read<TiLiData>(new byte[] { 0x32, 0x02, 0x05, 0x07 }).CopyLimit);
    }

    [Fact]
    public void EnumsKeepTheirValues()
    {
        var mail = RoundTrip(new Mail { MailID = "m", Flag = MailReadFlag.Read, Result = EndCopyResult.EndCopyResultLose, Type = MailType.DuelMail });
        // Setting Type also sets TypeSpecified, so the flag reads back true.
        Assert.Equal((MailReadFlag.Read, EndCopyResult.EndCopyResultLose, MailType.DuelMail, true), (mail.Flag, mail.Result, mail.Type, mail.TypeSpecified));
        var chat = RoundTrip(new C2GS_Chat { Channel = ChatChannel.Private, Message = "x", Lang = ChatLanguage.Korean });
        Assert.Equal((ChatChannel.Private, ChatLanguage.Korean), (chat.Channel, chat.Lang));
        Assert.Equal(LoginStatus.Blocked, RoundTrip(new LS2C_Login { status = LoginStatus.Blocked, note = "", ad = "" }).status);
        Assert.Equal(PlayerCamp.East, RoundTrip(new C2GS_SelectCamp { Camp = PlayerCamp.East, Name = "n" }).Camp);
        Assert.Equal(CopyComplete.result_failure, RoundTrip(new CopyCompleteAttr { CompleteStyle = CopyComplete.result_failure }).CompleteStyle);
        Assert.Equal(TaskType.ArenaTask, RoundTrip(new Task { Type = TaskType.ArenaTask }).Type);
        Assert.Equal(HeroType.Bandit, RoundTrip(new HeroAttr { BaseAttr = new CharAttr(), Type = HeroType.Bandit }).Type);
    }

    [Fact]
    public void UnknownFieldsAreKeptAsExtensionData()
    {
        // C2LS_FindPwd knows only field 1; fields 2-4 of C2LS_Register must survive a pass through it.
        var reg = new C2LS_Register { username = "u", pwd = "secret", platform = "pc", uid = "id" };
        // username lands in the only field FindPwd has; pwd, platform and uid are held as
        // extension data of the object.
        var find = Read<C2LS_FindPwd>(Bytes(reg));
        Assert.Equal("u", find.username);
        // Writing find emits the held fields after username, so the register message reads back
        // whole.
        var back = Read<C2LS_Register>(Bytes(find));
        Assert.Equal(("u", "secret", "pc", "id"), (back.username, back.pwd, back.platform, back.uid));
    }
}

/*
 * Tests mail, world chat, shops and exchanges through the client's windows, checking
 * GameDataManager's client data against the server's player record. Accounts come from Register,
 * or from AddAccount plus Login, and any seeding edits the server record under its lock before the
 * login. One chat test opens raw TCP connections of its own, framed by Write and Read, to play a
 * second account beside the client. The asserts take a new account to hold two mails, 2000 gold
 * and 500 honor.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using UnityEngine;
using Xunit;

// Mail and world chat, shops and exchanges.
public class MailShopJobTests : PlayerSession
{
    /// <summary>
    /// Fetched anew on each use, so asserts see the current client data rather than a copy captured
    /// earlier.
    /// </summary>
    static pdata.PlayerEntry Client { get { return Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>(); } }

    proto.PlayerEntry Server(string _name)
    {
        // The lookup takes the server's lock, but the returned record is read outside it by the
        // asserts.
        lock (m_server.Sync) return m_server.Accounts[_name].Player;
    }

    void OpenMail()
    {
        Do("tap MailBtn");
        Assert.True(Until(() => Player.Show().Contains("window GUIMail")), Player.Show());
        Player.Frames(5);
    }

    static proto.Mail NewMail(proto.MailType _type, string _title)
    {
        // Builds a mail of the given type whose title and body are both _title.
        return new proto.Mail { Type = _type, Title = new proto.LocalText { Text = new proto.LocalTextParam { Text = _title } },
            Message = new proto.LocalText { Text = new proto.LocalTextParam { Text = _title } } };
    }

    static string MailBadge()
    {
        GUIMain main = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIMain>();
        NotifyPoint point = NotifyPoint.GetNotifyPoint(main.MailBtn);
        // An empty string stands for a hidden badge; otherwise the number the badge shows is
        // returned.
        return point.gameObject.activeSelf ? point.Number.text : "";
    }

    [Fact]
    public void OpeningTheMailBoxReadsTheNewestMailAndTheBadgeFollows()
    {
        Register("reader@example.com");
        // A new account has two unread mails, shown as 2 on the badge.
        Assert.Equal("2", MailBadge());
        OpenMail();
        Assert.Contains("label Title: Welcome", Player.Show());
        // Opening the box marks only Mails[0] read, so the badge falls to 1 once the window
        // closes.
        Assert.True(Until(() => Server("reader@example.com").Mails[0].Flag == proto.MailReadFlag.Read));
        Assert.Equal(proto.MailReadFlag.Unread, Server("reader@example.com").Mails[1].Flag);
        Do("tap FormCloseButton");
        Player.Frames(5);
        Assert.Equal("1", MailBadge());
    }

    [Fact]
    public void MoreFetchesTheOlderPageAndANewMailArrivesWhileTheBoxIsOpen()
    {
        // NoMoreMail is static and an earlier test may leave it true, so it is cleared first.
        GUIMail.NoMoreMail = false;
        GameServer.Account account = m_server.AddAccount("keeper@example.com", "secret1");
        // These 21 mails plus the account's own two make 23 on the server.
        for (int i = 0; i < 21; i++) m_server.SendMail(account.Player, NewMail(proto.MailType.ArenaMail, "Report " + i));
        // Each mail's Date is moved back by 100 plus its index, so index 0 loses 100 and index 22
        // loses 122, giving every mail a distinct date ordered by index.
        lock (m_server.Sync) foreach (proto.Mail mail in account.Player.Mails) mail.Date -= 100 + account.Player.Mails.IndexOf(mail);
        Login("keeper@example.com");
        // Login loads one page of 20; More fetches the remaining 3 and sets NoMoreMail.
        Assert.Equal(20, Client.Mails.Count);
        OpenMail();
        Do("tap MoreMailBtn");
        Assert.True(Until(() => Client.Mails.Count == 23), Client.Mails.Count.ToString());
        Assert.True(GUIMail.NoMoreMail);

        m_server.SendMail(account.Player, NewMail(proto.MailType.ArenaMail, "Fresh news"));
        // A mail sent while the box is open shows in it and brings the count to 24.
        Assert.True(Until(() => Player.Show().Contains("label Title: Fresh news")), Player.Show());
        Assert.Equal(24, Client.Mails.Count);
    }

    [Fact]
    public void ClaimingTheAttachmentGivesGoldAndItemsOnce()
    {
        Register("claimer@example.com");
        int scrolls = Client.PackageList.Find(i => i.LogicID == 1061).OverlayNum;
        OpenMail();
        Do("tap OperationBtn");
        // The attachment raises gold by 300 over 2000 and adds two of item 1061.
        Assert.True(Until(() => Client.Gold == 2300), Client.Gold.ToString());
        Assert.True(Until(() => Player.Show().Contains("prompt " + LocalText.GetString(1019, GUIManager.ComposeItemsString(Client.Mails[0].Attachments)))), Player.Show());
        Assert.Equal(scrolls + 2, Client.PackageList.Find(i => i.LogicID == 1061).OverlayNum);
        Assert.True(Server("claimer@example.com").Mails[0].RecvAttach);
        // The claimed mail no longer offers the claim button.
        Assert.DoesNotContain("button OperationBtn", Player.Show());
    }

    [Fact]
    public void AMailWithItsAttachmentIsKeptThenDeletedOnceClaimed()
    {
        Register("deleter@example.com");
        OpenMail();
        // Deleting a mail whose attachment is unclaimed sends no clear request and shows a prompt
        // instead.
        string lines = ServerLines(() => Do("tap DeleteBtn"), 5);
        Assert.DoesNotContain("C2GS_MailClear", lines);
        Assert.Contains("prompt " + LocalText.GetString(eTextCommon.CANT_DEL_WITHOUT_ATTACH), Player.Show());

        Do("tap OperationBtn");
        Assert.True(Until(() => Client.Mails[0].RecvAttach));
        Do("tap DeleteBtn");
        Assert.True(Until(() => Player.Show().Contains("window GUIDialog")));
        Do("tap m_confirmBtn");
        Assert.True(Until(() => Client.Mails.Count == 1));
        // Only the second mail, m2, remains, on both the client and the server.
        Assert.Equal("m2", Client.Mails[0].MailID);
        Assert.DoesNotContain("label Title: Welcome", Player.Show());
        Assert.Equal("m2", Server("deleter@example.com").Mails.Single().MailID);
    }

    [Fact]
    public void ClearAllEmptiesTheBoxAndItsReadingPane()
    {
        Register("clearer@example.com");
        OpenMail();
        Do("tap ClearMailBtn");
        Assert.True(Until(() => Player.Show().Contains("window GUIDialog")));
        Do("tap m_confirmBtn");
        Assert.True(Until(() => Client.Mails.Count == 0));
        Assert.Empty(Server("clearer@example.com").Mails);
        // With no mails left the clear button is gone.
        Assert.DoesNotContain("button ClearMailBtn", Player.Show());
        // the pane of the mail that was read is hidden with what it holds
        Assert.DoesNotContain("button DeleteBtn", Player.Show());
    }

    [Fact]
    public void AMaskedKindOfMailStopsArriving()
    {
        GameServer.Account account = m_server.AddAccount("masker@example.com", "secret1");
        Login("masker@example.com");
        OpenMail();
        Do("tap MaskMailBtn");
        Player.Frames(5);
        Do("tap GUIMail/MaskMailPopupPanel/MailMasks1");
        Do("tap GUIMail/MaskMailPopupPanel/Background");
        // MailMasks1 sets the GrabMail bit, 1 << GrabMail, in MailMask; tapping the popup's
        // background closes the popup.
        Assert.True(Until(() => Server("masker@example.com").MailMask == 1 << (int)proto.MailType.GrabMail), Server("masker@example.com").MailMask + " " + Client.MailMask + Player.Show());

        // SendMail reports false for a masked type and true otherwise, so the client ends with its
        // two mails plus the arena one: 3.
        Assert.False(m_server.SendMail(account.Player, NewMail(proto.MailType.GrabMail, "Grabbed")));
        Assert.True(m_server.SendMail(account.Player, NewMail(proto.MailType.ArenaMail, "Arena")));
        Assert.True(Until(() => Client.Mails.Count == 3));
        Assert.DoesNotContain(Client.Mails, m => m.Type == proto.MailType.GrabMail);
    }

    [Fact]
    public void TheFeedbackMailOpensTheAnswerPage()
    {
        GameServer.Account account = m_server.AddAccount("writer@example.com", "secret1");
        // The first default mail is removed, so the mail opened is the feedback one.
        lock (m_server.Sync) account.Player.Mails.RemoveAt(0);
        Login("writer@example.com");
        OpenMail();
        string lines = ServerLines(() => Do("tap OperationBtn"), 3);
        // The operation opens the answer page URL with &t=feedback, logged with an [Url] prefix.
        Assert.Contains("[Url] " + GameConst.AnswerWebURL + "&t=feedback", lines);
    }

    // Another account's game, on its own connection: logs in, enters and sends one world line.
    void ChatFromAnotherGame(string _name, string _line)
    {
        m_server.AddAccount(_name, "secret1");
        string session;
        using (TcpClient login = new TcpClient("127.0.0.1", m_server.LoginPort))
        {
            Write(login, new proto.C2LS_Login { username = _name, pwd = "secret1" });
            // The login reply's note is split on |, and its third field is the session handed to
            // the game port.
            session = ((proto.LS2C_Login)Read(login)).note.Split('|')[2];
        }
        using (TcpClient game = new TcpClient("127.0.0.1", m_server.GamePort))
        {
            Write(game, new proto.C2GS_EnterGame { Session = session });
            // The game port must answer the enter with GS2C_EnterGame before the chat goes out,
            // and the chat line comes back to this connection.
            Assert.IsType<proto.GS2C_EnterGame>(Read(game));
            Write(game, new proto.C2GS_Chat { Channel = proto.ChatChannel.World, Message = _line, Lang = proto.ChatLanguage.English });
            Assert.Equal(_line, ((proto.GS2C_Chat)Read(game)).Message);
        }
    }

    static void Write(TcpClient _client, object _msg)
    {
        // Frames a message as a 4-byte length, then the 4-byte opcode, then the serialized body.
        // The length counts opcode and body but not itself, so a 10-byte body is prefixed with 14.
        // BinaryWriter writes the ints little-endian.
        int opcode = ProtoStreamConvert.GetOpcodeByType(_msg.GetType());
        MemoryStream body = new MemoryStream();
        ProtoStreamConvert.Serialize(opcode, body, _msg);
        BinaryWriter writer = new BinaryWriter(_client.GetStream());
        writer.Write(4 + (int)body.Length);
        writer.Write(opcode);
        writer.Write(body.ToArray());
    }

    static object Read(TcpClient _client)
    {
        BinaryReader reader = new BinaryReader(_client.GetStream());
        // Reads the length, then that many bytes; the first 4 bytes are the opcode and the rest is
        // the body passed to Deserialize.
        byte[] frame = reader.ReadBytes(reader.ReadInt32());
        return ProtoStreamConvert.Deserialize(BitConverter.ToInt32(frame, 0), new MemoryStream(frame, 4, frame.Length - 4));
    }

    [Fact]
    public void AWorldLineShowsHereAndComesFromAnotherAccountsGame()
    {
        Register("talker@example.com");
        Do("type ChatInputText hello realm");
        Do("tap ChatSendBtn");
        Assert.True(Until(() => Player.Show().Contains("hello realm")), Player.Show());
        ChatFromAnotherGame("other@example.com", "greetings from afar");
        // The English filter is selected before the other account's line is looked for, and that
        // line shows with the sender in brackets.
        Do("tap Languages" + (int)proto.ChatLanguage.English);
        Assert.True(Until(() => Player.Show().Contains("greetings from afar")), Player.Show());
        Assert.Contains("[other@example.com]", Player.Show());
    }

    [Fact]
    public void WorldChatStaysClosedBeforeEnoughClearedCopies()
    {
        GameServer.Account account = m_server.AddAccount("novice@example.com", "secret1");
        // Sending needs 2 cleared copies here, so the tap shows the prompt carrying 2 and no chat
        // goes out.
        lock (m_server.Sync) account.Player.WorldChannelFinishedCopyNum = 2;
        Login("novice@example.com");
        Do("type ChatInputText too early");
        string lines = ServerLines(() => Do("tap ChatSendBtn"), 5);
        Assert.DoesNotContain("C2GS_Chat", lines);
        Assert.Contains("prompt " + LocalText.GetString(627, 2), Player.Show());
    }

    [Fact]
    public void AnEmptyChatLineSendsNothing()
    {
        Register("quiet@example.com");
        // With the input left empty, the send tap sends no chat.
        string lines = ServerLines(() => Do("tap ChatSendBtn"), 5);
        Assert.DoesNotContain("C2GS_Chat", lines);
    }

    GUIDialog Dialog()
    {
        // Waits for the dialog window and returns it, so that its prompt text can be read.
        Assert.True(Until(() => Player.Show().Contains("window GUIDialog")), Player.Show());
        return Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIDialog>();
    }

    // A new account (_arrange may set its player first) logs in and opens _npcId's window in the city.
    void Open<T>(string _name, int _npcId, Action<proto.PlayerEntry> _arrange = null) where T : GUIWindow
    {
        GameServer.Account account = m_server.AddAccount(_name, "secret1");
        // _arrange edits the server record under the lock before login, so the client loads the
        // arranged player.
        if (_arrange != null) lock (m_server.Sync) _arrange(account.Player);
        Login(_name);
        TalkTo(_npcId);
        Assert.True(Until(() => Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<T>() != null), Player.Show());
        // 25 frames pass after the window appears before the test acts.
        Player.Frames(25);
    }

    [Fact]
    public void BuyingFromTheTreasureShopTakesItsGoldAndStock()
    {
        Open<GUIMerchant>("buyer@example.com", 700);
        int owned = Client.PackageList.Count(i => i.LogicID == 2003);
        Do("tap BuyItemBtn");
        Assert.Equal(LocalText.GetString(2207, Utils.GetPriceText(300, 0), ConfigBase.GetConfig<ItemConfig>(2003).GetItemNameWithColor(0, 0), 1,
            Singleton<GameDataManager>.Instance.GetPackageItemNum(2003)), Dialog().m_promptText.text);
        Do("tap m_confirmBtn");
        // The item costs 300 gold: 2000 - 300 = 1700.
        Assert.True(Until(() => Client.Gold == 1700), Client.Gold.ToString());
        Assert.Equal(owned + 1, Client.PackageList.Count(i => i.LogicID == 2003));
        // After the buy, the server's TrItems[0].Num is 1 << 16 | 1, that is 65537; the refresh
        // test starts from this value.
        Assert.Equal(1 << 16 | 1, Server("buyer@example.com").TrItems[0].Num);
        Player.Frames(20);
        // The stock label shows 0/1 after the NewColor8H colour tag.
        Assert.Contains("label ItemNumber: " + UILabel.ParseColorTypeTagString(UILabel.UIColorType.NewColor8H) + "0/1", Player.Show());

        // A second buy of the sold-out item is refused on the client, and nothing is sent.
        string lines = ServerLines(() => Do("tap BuyItemBtn"), 5);
        Assert.DoesNotContain("C2GS_BuySellItem", lines);
        Assert.Contains("prompt " + LocalText.GetString(2231), Player.Show());
    }

    [Fact]
    public void EachShopPaysInItsOwnCurrency()
    {
        Open<GUIMerchant>("elite@example.com", 900);
        string lines = ServerLines(() => Do("tap BuyItemBtn"), 5);
        Assert.DoesNotContain("C2GS_BuySellItem", lines);
        // Shop 900 refuses with prompt 2209 carrying text 2052, and nothing is sent.
        Assert.Contains("prompt " + LocalText.GetString(2209, LocalText.GetString(2052)), Player.Show());
    }

    [Fact]
    public void BuyingWithTooLittleGoldAsksForARechargeAndSendsNothing()
    {
        Open<GUIMerchant>("poor@example.com", 100);
        Do("tap BuyItemBtn");
        Dialog();
        string lines = ServerLines(() => Do("tap m_confirmBtn"), 15);
        Assert.DoesNotContain("C2GS_BuySellItem", lines);
        // With too little gold, confirming shows a dialog whose text carries 999 * 100 = 99900,
        // and no buy is sent.
        Assert.Contains("label m_promptText: " + LocalText.GetString(163, 999 * 100), Player.Show());
    }

    [Fact]
    public void ARefreshRestocksTheShopForItsPrice()
    {
        Open<GUIMerchant>("restock@example.com", 700, p => p.TrItems[0].Num = 1 << 16 | 1);
        Do("tap RefershBtn");
        // The refresh dialog shows a price of 20 and the values 2 and 2.
        Assert.Equal(LocalText.GetString(2253, Utils.GetPriceText(20, 0), 2, 2), Dialog().m_promptText.text);
        Do("tap m_confirmBtn");
        Assert.True(Until(() => Client.TrRefreshIdx == 1));
        // The refresh takes 20 gold, leaving 1980, and sets TrRefreshIdx to 1. It also brings the
        // server's stock value back to 1, shown as 1/1.
        Assert.Equal(1980, Client.Gold);
        Assert.Equal(1, Server("restock@example.com").TrItems[0].Num);
        Player.Frames(5);
        Assert.Contains("label ItemNumber: 1/1", Player.Show());
    }

    [Fact]
    public void TheItemExchangeTakesTheItemsForItsGold()
    {
        Open<GUIExMerchant>("trader@example.com", 600);
        Assert.Contains(LocalText.GetString(2234, 150, 1, 1), Player.Show());
        Do("tap ExConfirmBtn");
        Dialog();
        Do("tap m_confirmBtn");
        // Waits until the exchange index has advanced and item 3001 has left the package; gold
        // rises by 150 to 2150.
        Assert.True(Until(() => Client.ExItemIdx == 1 && !Client.PackageList.Exists(i => i.LogicID == 3001)));
        Assert.Equal(2150, Client.Gold);
        Assert.DoesNotContain(Client.PackageList, i => i.LogicID == 3001);
        Assert.True(Until(() => Player.Show().Contains(LocalText.GetString(2237))));
    }

    [Fact]
    public void AnExchangeCountsTheItemInEveryStack()
    {
        // 7 exp scrolls asked for, held as 5 and 3
        Open<GUIExMerchant>("stacks@example.com", 600, p =>
        {
            p.ExItems[0].ExItemList[0].SkillID = 1061;
            p.ExItems[0].ExItemList[0].Level = 7;
            p.PackageList.Add(new proto.ItemAttr { Id = "i12", LogicID = 1061, Level = 1, OverlayNum = 3, Price = "10,0", ProvidedExp = "100", NeedExp = "100" });
        });
        // The label shows the 8 held (5 + 3) against the 7 needed. The exchange takes 7 across
        // both stacks, leaving 1.
        Assert.Contains("label ItemNumber: 8/7", Player.Show());
        Do("tap ExConfirmBtn");
        Dialog();
        Do("tap m_confirmBtn");
        Assert.True(Until(() => Client.ExItemIdx == 1 && Client.PackageList.Sum(i => i.LogicID == 1061 ? i.OverlayNum : 0) == 1));
        Assert.Equal(1, Client.PackageList.Where(i => i.LogicID == 1061).Sum(i => i.OverlayNum));
    }

    [Fact]
    public void MedalsOfOneKindAreExchangedForTheChosenMedal()
    {
        Open<GUIMedalEx>("medal@example.com", 1200);
        // Two slots are chosen, and a dialog is confirmed before ExchangeBtn is tapped.
        Do("tap HeroItemSlotPrefab(Clone)#2");
        Do("tap HeroItemSlotPrefab(Clone)#5");
        Dialog();
        Do("tap m_confirmBtn");
        Player.Frames(15);
        Do("tap ExchangeBtn");
        // The exchange dialog states a count of 4; four of medal 6002 arrive, and no 6001 is left
        // on either side.
        Assert.Contains("X4", Dialog().m_promptText.text);
        Do("tap m_confirmBtn");
        Assert.True(Until(() => Client.PackageList.Exists(i => i.LogicID == 6002)), Player.Show());
        Assert.Equal(4, Client.PackageList.Find(i => i.LogicID == 6002).OverlayNum);
        Assert.DoesNotContain(Client.PackageList, i => i.LogicID == 6001);
        Assert.DoesNotContain(Server("medal@example.com").PackageList, i => i.LogicID == 6001);
    }

    [Fact]
    public void AMedalIsNotExchangedForItself()
    {
        Open<GUIMedalEx>("same@example.com", 1200);
        // The first slot and slot #5 pick the same medal, which is refused at once. ExchangeBtn
        // then shows another prompt and sends no exchange.
        Do("tap HeroItemSlotPrefab(Clone)");
        Do("tap HeroItemSlotPrefab(Clone)#5");
        Assert.Contains("prompt " + LocalText.GetString(2276), Player.Show());
        string lines = ServerLines(() => Do("tap ExchangeBtn"), 5);
        Assert.Contains("prompt " + LocalText.GetString(2279), Player.Show());
        Assert.DoesNotContain("C2GS_ExchangeMedal", lines);
    }

    [Fact]
    public void RestedHeroesMobilityBecomesHonorAndFeat()
    {
        Open<GUIMobilityEx>("mobile@example.com", 1300);
        Do("tap ExchangeBtn");
        // The dialog offers 30 honor and 3 feat. After confirming, honor is 500 + 30 = 530 and
        // every hero's GrabTime becomes positive.
        Assert.Equal(LocalText.GetString(2296, 30, 3), Dialog().m_promptText.text);
        Do("tap m_confirmBtn");
        Assert.True(Until(() => Client.Honor == 530 && Client.Feat == 3), Client.Honor + " " + Client.Feat);
        Assert.True(Until(() => Client.Heroes.All(h => h.GrabTime > 0)), Player.Show());
        Player.Frames(5);
        // With the exchange used, its button is gone.
        Assert.DoesNotContain("button ExchangeBtn", Player.Show());
    }

    [Fact]
    public void TheCampaignStepTakesGoldAndItemsForItsPrize()
    {
        Open<GUICampaignEx>("campaign@example.com", 1500);
        int scrolls = Client.PackageList.Find(i => i.LogicID == 1061).OverlayNum;
        Do("tap ExchangeBtn");
        Dialog();
        Do("tap m_confirmBtn");
        Assert.True(Until(() => Client.cExIdx == 1 && Client.PackageList.Exists(i => i.LogicID == 2004)));
        // The step costs 100 gold (2000 to 1900) and two of item 1061, gives item 2004 and sets
        // cExIdx to 1.
        Assert.Equal(1900, Client.Gold);
        Assert.Equal(scrolls - 2, Client.PackageList.Find(i => i.LogicID == 1061).OverlayNum);
        Assert.Contains(Client.PackageList, i => i.LogicID == 2004);
        Assert.True(Until(() => Player.Show().Contains(LocalText.GetString(2300, 1))), Player.Show());
    }
}

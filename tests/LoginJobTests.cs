/*
 * Drives the login window by typing into its named fields and tapping them, then compares the
 * client with the server's account record. Registration and login both fold the e-mail to lower
 * case, as the account key and GameConst.LoginUsername show. The recharge test calls the native
 * proxy and PlatformBilling directly and watches which requests reach the server.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The login jobs: register, e-mail login, and the recharge that billing leaves unpaid.
public class LoginJobTests : PlayerSession
{
    [Fact]
    public void RegisterThenEnterTheMainWindowWithTheServersPlayer()
    {
        // TypeBtns1 switches to the registration form.
        Do("tap TypeBtns1");
        Do("type RegUsername New.Player@Example.com");
        Do("type RegPwd secret1");
        Do("type RegRepeatPwd secret1");
        Do("tap RegConfirmBtn");
        Assert.True(Until(() => Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIMain>() != null), Player.Show());
        Player.Frames(5);

        GameServer.Account account;
        // The account is keyed by the lower-cased address, though it was typed in mixed case.
        lock (m_server.Sync) account = m_server.Accounts["new.player@example.com"];
        Assert.Equal("secret1", account.Pwd);
        pdata.PlayerEntry player = Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>();
        Assert.Equal(account.Player.Gold, player.Gold);
        string screen = Player.Show();
        Assert.Contains("window GUIMain", screen);
        // Gold shows after ": " in the comma format of Utils.GetCommaString.
        Assert.Contains(": " + Utils.GetCommaString(account.Player.Gold), screen);
        Assert.Contains(account.Player.PlayerName, screen);
        Assert.Equal("new.player@example.com", GameConst.LoginUsername);
    }

    [Fact]
    public void AWrongPasswordIsRefusedAndTheRightOneEntersTheGame()
    {
        m_server.AddAccount("known@example.com", "secret1");
        // Mixed case here still matches the account added in lower case.
        Do("type LoginUsername Known@Example.com");
        Do("type LoginPwd wrong12");
        Do("tap LoginGame");
        // A wrong password keeps the login window open and shows its prompt.
        Assert.True(Until(() => Player.Show().Contains("prompt " + LocalText.GetString(616))), Player.Show());
        Assert.Contains("window GUILogin", Player.Show());

        Do("type LoginPwd secret1");
        Do("tap LoginGame");
        Assert.True(Until(() => Player.Show().Contains("window GUIMain")), Player.Show());
        Assert.Contains("label NameText: known", Player.Show());
    }

    [Fact]
    public void AnEmptyNameShowsThePromptAndSendsNothing()
    {
        // The name is left empty, so no line starting with C2LS_ may reach the server.
        string lines = ServerLines(() =>
        {
            Do("type LoginPwd secret1");
            Do("tap LoginGame");
        }, 15);
        Assert.Contains("prompt " + LocalText.GetString(609), Player.Show());
        Assert.DoesNotContain("C2LS_", lines);
    }

    [Fact]
    public void ARechargeStaysUnpaidUntilTheStoreSaysPaidAndTheServerNeverConfirmsIt()
    {
        m_server.AddAccount("buyer@example.com", "secret1");
        Do("type LoginUsername buyer@example.com");
        Do("type LoginPwd secret1");
        Do("tap LoginGame");
        Assert.True(Until(() => Player.Show().Contains("window GUIMain")), Player.Show());
        int gold = Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>().Gold;

        // Starting a recharge sends no confirmation on its own. Only marking the last billing
        // request paid, with a receipt, makes the client send C2GS_RechargeConfirm, and the
        // client's gold is unchanged afterwards.
        Assert.DoesNotContain("C2GS_RechargeConfirm", ServerLines(() => Singleton<Globals>.Instance.MNativeProxy.RechargeGold(0), 15));
        Assert.Contains("C2GS_RechargeConfirm", ServerLines(() => PlatformBilling.SetPaid(PlatformBilling.LastRequestId, "receipt"), 15));
        Assert.Equal(gold, Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>().Gold);
    }
}

using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The first job, driven as the player drives it: the server stand-in on an ephemeral loopback port,
// the Start scene built by the player's own code, frames run, then taps and typed text.
public class LoginJobTests : IDisposable
{
    readonly GameServer.Server m_server = new GameServer.Server();

    public LoginJobTests()
    {
        m_server.Start(0, 0);
        Environment.SetEnvironmentVariable("ZALROVIA_LOGIN_SERVER", "127.0.0.1:" + m_server.LoginPort);
        Host.Reset();
        Player.Boot(Path.Combine(Path.GetTempPath(), "zalrovia-" + Guid.NewGuid().ToString("N")));
        Assert.True(Until(() => Player.Show().Contains("window GUILogin")), Player.Show());
    }

    public void Dispose()
    {
        Host.Reset();
        m_server.Stop();
    }

    // Runs frames until the condition holds, for at most ten seconds of frames.
    static bool Until(Func<bool> _done)
    {
        for (int i = 0; i < 300 && !_done(); i++) Player.Frames(1);
        return _done();
    }

    static void Do(string _command) { Assert.Equal("", Player.Run(_command)); }

    [Fact]
    public void RegisterThenEnterTheMainWindowWithTheServersPlayer()
    {
        Do("tap TypeBtns1");
        Do("type RegUsername New.Player@Example.com");
        Do("type RegPwd secret1");
        Do("type RegRepeatPwd secret1");
        Do("tap RegConfirmBtn");
        Assert.True(Until(() => Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIMain>() != null), Player.Show());
        Player.Frames(5);

        GameServer.Account account;
        lock (m_server.Sync) account = m_server.Accounts["new.player@example.com"];
        Assert.Equal("secret1", account.Pwd);
        pdata.PlayerEntry player = Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>();
        Assert.Equal(account.Player.Gold, player.Gold);
        string screen = Player.Show();
        Assert.Contains("window GUIMain", screen);
        Assert.Contains(": " + Utils.GetCommaString(account.Player.Gold), screen);
        Assert.Contains(account.Player.PlayerName, screen);
        Assert.Equal("new.player@example.com", GameConst.LoginUsername);
    }

    [Fact]
    public void AWrongPasswordIsRefusedAndTheRightOneEntersTheGame()
    {
        m_server.AddAccount("known@example.com", "secret1");
        Do("type LoginUsername Known@Example.com");
        Do("type LoginPwd wrong12");
        Do("tap LoginGame");
        Assert.True(Until(() => Player.Show().Contains("prompt " + LocalText.GetString(616))), Player.Show());
        Assert.Contains("window GUILogin", Player.Show());

        Do("type LoginPwd secret1");
        Do("tap LoginGame");
        Assert.True(Until(() => Player.Show().Contains("window GUIMain")), Player.Show());
        Assert.Contains("label NameText: known", Player.Show());
    }

    // What the server stand-in prints (a line for each request it gets) while _act and its frames run.
    static string ServerLines(Action _act, int _frames)
    {
        StringWriter log = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(TextWriter.Synchronized(log));
        try
        {
            _act();
            Player.Frames(_frames);
        }
        finally
        {
            Console.SetOut(console);
        }
        return log.ToString();
    }

    [Fact]
    public void AnEmptyNameShowsThePromptAndSendsNothing()
    {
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

        Assert.DoesNotContain("C2GS_RechargeConfirm", ServerLines(() => Singleton<Globals>.Instance.MNativeProxy.RechargeGold(0), 15));
        Assert.Contains("C2GS_RechargeConfirm", ServerLines(() => PlatformBilling.SetPaid(PlatformBilling.LastRequestId, "receipt"), 15));
        Assert.Equal(gold, Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>().Gold);
    }
}

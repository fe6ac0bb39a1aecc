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
        lock (m_server.Sync) m_server.AddAccount("known@example.com", "secret1");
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

    [Fact]
    public void AnEmptyNameShowsThePromptAndSendsNothing()
    {
        // The server stand-in prints a line for each request it gets.
        StringWriter log = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(TextWriter.Synchronized(log));
        try
        {
            Do("type LoginPwd secret1");
            Do("tap LoginGame");
            Player.Frames(15);
        }
        finally
        {
            Console.SetOut(console);
        }
        Assert.Contains("prompt " + LocalText.GetString(609), Player.Show());
        Assert.DoesNotContain("C2LS_", log.ToString());
    }
}

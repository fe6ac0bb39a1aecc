using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The jobs, driven as the player drives them: the server stand-in on an ephemeral loopback port,
// the Start scene built by the player's own code, frames run, then taps and typed text.
public abstract class PlayerSession : IDisposable
{
    protected readonly GameServer.Server m_server = new GameServer.Server();

    protected PlayerSession()
    {
        m_server.Start(0, 0);
        Environment.SetEnvironmentVariable("ZALROVIA_LOGIN_SERVER", "127.0.0.1:" + m_server.LoginPort);
        Host.Reset();
        // each test is a new start: the shared dialog's count of open popups, a static, begins again
        typeof(GUIDialog).GetField("sm_popupCounter", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, 0);
        Player.Boot(Path.Combine(Path.GetTempPath(), "zalrovia-" + Guid.NewGuid().ToString("N")));
        Assert.True(Until(() => Player.Show().Contains("window GUILogin")), Player.Show());
    }

    public void Dispose()
    {
        Host.Reset();
        m_server.Stop();
    }

    // Runs frames until the condition holds, for at most ten seconds of frames.
    protected static bool Until(Func<bool> _done)
    {
        for (int i = 0; i < 300 && !_done(); i++) Player.Frames(1);
        return _done();
    }

    protected static void Do(string _command) { Assert.Equal("", Player.Run(_command)); }

    // What the server stand-in prints (a line for each request it gets) while _act and its frames run.
    protected static string ServerLines(Action _act, int _frames)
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


    // Registers a new account through the login window and waits for GUIMain.
    protected void Register(string _email, string _pwd = "secret1")
    {
        Do("tap TypeBtns1");
        Do("type RegUsername " + _email);
        Do("type RegPwd " + _pwd);
        Do("type RegRepeatPwd " + _pwd);
        Do("tap RegConfirmBtn");
        Assert.True(Until(() => Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIMain>() != null), Player.Show());
        Player.Frames(5);
    }

    // Logs an account of the server stand-in in through the login window and waits for GUIMain.
    protected static void Login(string _email, string _pwd = "secret1")
    {
        Do("type LoginUsername " + _email);
        Do("type LoginPwd " + _pwd);
        Do("tap LoginGame");
        Assert.True(Until(() => Player.Show().Contains("window GUIMain")), Player.Show());
        Player.Frames(5);
    }

    // Into the city of the first castle (its menu's city button), then a tap on the NPC.
    protected static void TalkTo(int _npcId)
    {
        Assert.True(Until(() => Player.Show().Contains("object Castle0")), Player.Show());
        Do("tap Castle0");
        Assert.True(Until(() => Player.Show().Contains("button CopyMenuCity")), Player.Show());
        // The menu opens over a second.
        Player.Frames(30);
        Do("tap CopyMenuCity");
        Assert.True(Until(() => Player.Show().Contains("object NPC" + _npcId)), Player.Show());
        Do("tap NPC" + _npcId);
    }
}

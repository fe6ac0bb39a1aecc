/*
 * Runs the player program through its account and session flows, then checks both the screen dump
 * from Player.Show and the account table of m_server. The table is always read under the
 * m_server.Sync lock. Input goes through Do, and Until waits for a condition. ServerLines returns
 * the lines logged while an action runs, so a test can show that a request was or was not sent.
 * Each test starts on the login window. Restart keeps the data folder, so what a login stored
 * there carries into the next start.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The account and session jobs: quick login, find password, remember login, change
// password, bind a guest, log out, rename, delete data, quit and
// reconnect.
public class AccountJobTests : PlayerSession
{
    /// <summary>
    /// Looks for a substring anywhere in the Player.Show text dump, so a label, prompt or window
    /// name can be matched by its prefix.
    /// </summary>
    static bool Shows(string _text) { return Player.Show().Contains(_text); }

    /// <summary>
    /// Takes a window as shown only when it exists and its gameObject is active in the hierarchy,
    /// so a window that is kept but hidden counts as absent; being parameterless after T is fixed,
    /// Window&lt;T&gt; can be handed straight to Until.
    /// </summary>
    static bool Window<T>() where T : GUIWindow
    {
        T t_window = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<T>();
        return t_window != null && t_window.gameObject.activeInHierarchy;
    }

    // Quits as the player program does and starts again on the same data folder.
    static void Restart()
    {
        // QuitGame runs first so the game shuts down as it would on a real quit; Host.Reset and
        // Player.Boot follow on the same persistentDataPath, so device.id and the remembered login
        // survive.
        Singleton<Globals>.Instance.QuitGame();
        Host.Reset();
        Player.Boot(Application.persistentDataPath);
    }

    static void OpenSetting()
    {
        Do("tap SettingBtn");
        // Passing Player.Show as the assertion message puts the whole screen dump into a failure
        // report.
        Assert.True(Until(Window<GUISetting>), Player.Show());
    }

    // Opens GUIChangePwd and lets its opening animation end (the window ignores a close before).
    static void OpenChangePwd()
    {
        OpenSetting();
        Do("tap ChangePwdBtn");
        Assert.True(Until(Window<GUIChangePwd>), Player.Show());
        Player.Frames(15);
    }

    static void Confirm(string _prompt)
    {
        // Waits until the dialog's prompt label holds exactly this text before tapping confirm, so
        // a dialog with other text makes the test fail here rather than be confirmed blindly.
        Assert.True(Until(() => Shows("label m_promptText: " + _prompt)), Player.Show());
        Do("tap m_confirmBtn");
    }

    [Fact]
    public void QuickLoginSignsInWithThisDevicesIdAndGetsTheSameAccountOnTheNextStart()
    {
        Do("tap LoginQuickLogin");
        Assert.True(Until(Window<GUIMain>), Player.Show());
        // The device id stored in the data folder is the key of the quick-login account, its Uid,
        // and the name shown, because a guest has an empty username.
        string uid = File.ReadAllText(Path.Combine(Application.persistentDataPath, "device.id"));
        lock (m_server.Sync)
        {
            Assert.Equal(uid, m_server.Accounts[uid].Uid);
            Assert.Equal("", m_server.Accounts[uid].Player.Username);
        }
        Assert.Contains("label NameText: " + uid, Player.Show());

        Restart();
        Assert.True(Until(Window<GUILogin>), Player.Show());
        Do("tap LoginQuickLogin");
        Assert.True(Until(Window<GUIMain>), Player.Show());
        Assert.Contains("label NameText: " + uid, Player.Show());
        // The second quick login reuses the account from the first start instead of adding a
        // second one.
        lock (m_server.Sync) Assert.Single(m_server.Accounts);
    }

    [Fact]
    public void FindPasswordAnswersAKnownNameWithADialogAndClearsTheField()
    {
        m_server.AddAccount("known@example.com", "secret1");
        GUILogin login = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUILogin>();
        Do("type LoginUsername nobody@example.com");
        Do("tap LoginFindPwd");
        // An unknown name still sends C2LS_FindPwd and gets the first dialog, but never the
        // success text 619, and the field keeps what was typed.
        Assert.Contains("login C2LS_FindPwd", ServerLines(() => Confirm(LocalText.GetString(618, "nobody@example.com")), 20));
        Assert.DoesNotContain(LocalText.GetString(619), Player.Show());
        Assert.Equal("nobody@example.com", login.LoginUsername.text);

        // The mixed-case name is matched to the lowercase account, and the dialog shows it
        // lowercased.
        Do("type LoginUsername Known@Example.com");
        Do("tap LoginFindPwd");
        Confirm(LocalText.GetString(618, "known@example.com"));
        // On loopback the answer comes while the first dialog still closes, so it shows there.
        Confirm(LocalText.GetString(619));
        // After a success the username field is emptied.
        Assert.Equal("", login.LoginUsername.text);
    }

    [Fact]
    public void ALoginRememberedEntersTheGameAtOnceOnTheNextStartAndAForgottenOneAsksAgain()
    {
        m_server.AddAccount("keep@example.com", "secret1");
        try
        {
            // Off, then on again: each time a login, then the next start.
            foreach (bool t_remember in new[] { false, true })
            {
                // LoginRemember toggles on each tap and starts on, so the first pass turns it off
                // and the second turns it back on; the loop therefore checks a forgotten login
                // first, then a remembered one.
                Do("tap LoginRemember");
                Do("type LoginUsername keep@example.com");
                Do("type LoginPwd secret1");
                Do("tap LoginGame");
                Assert.True(Until(Window<GUIMain>), Player.Show());
                Restart();
                Assert.True(Until(t_remember ? Window<GUIMain> : Window<GUILogin>), Player.Show());
            }
            // After a remembered start the login window is never created at all, not merely
            // hidden.
            Assert.Null(Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUILogin>());
            Assert.Contains("label NameText: keep", Player.Show());
        }
        finally
        {
            // The setting lives in a static; the next test's empty data folder does not reset it.
            GameConst.LoginRemember = true;
        }
    }

    [Fact]
    public void ChangePasswordChecksTheFieldsAndTheServerTakesTheNewOne()
    {
        Register("pwd@example.com");
        OpenChangePwd();
        // Each triple is old password, new password and the text id of the prompt expected: a
        // wrong old password, a new one equal to the old, and a three-letter new one; the new
        // value goes into both NewPwd and ConfirmPwd.
        foreach (string[] t_try in new[] { new[] { "wrong12", "newpwd1", "623" }, new[] { "secret1", "secret1", "624" }, new[] { "secret1", "new", "617" } })
        {
            Do("type OldPwd " + t_try[0]);
            Do("type NewPwd " + t_try[1]);
            Do("type ConfirmPwd " + t_try[1]);
            // None of these tries may reach the server; the check is done on the client alone.
            Assert.DoesNotContain("C2GS_ChangePwd", ServerLines(() => Do("tap ConfirmBtn"), 2));
            Assert.Contains("prompt " + LocalText.GetString(int.Parse(t_try[2])), Player.Show());
        }
        Do("type OldPwd secret1");
        Do("type NewPwd newpwd1");
        Do("type ConfirmPwd newpwd1");
        Do("tap ConfirmBtn");
        // The success prompt and the closed window are awaited together, because either alone
        // could be seen before the server answered.
        Assert.True(Until(() => Shows("prompt " + LocalText.GetString(620)) && !Window<GUIChangePwd>()), Player.Show());
        lock (m_server.Sync) Assert.Equal("newpwd1", m_server.Accounts["pwd@example.com"].Pwd);
        // The stored login password follows the change, so a remembered login keeps working.
        Assert.Equal("newpwd1", GameConst.LoginPwd);
    }

    [Fact]
    public void APasswordConfirmationThatDiffersShowsThePromptAndSendsNothing()
    {
        Register("typo@example.com");
        OpenChangePwd();
        Do("type OldPwd secret1");
        Do("type NewPwd newpwd1");
        Do("type ConfirmPwd newpwd2");
        // The prefix C2GS_ alone is matched, so no game-server message of any kind may be sent.
        Assert.DoesNotContain("C2GS_", ServerLines(() => Do("tap ConfirmBtn"), 15));
        Assert.Contains("prompt " + LocalText.GetString(610), Player.Show());
        Assert.True(Window<GUIChangePwd>());
    }

    [Fact]
    public void AGuestBindsAnEmailThroughTheRegisterTabAndKeepsItsPlayer()
    {
        Do("tap LoginQuickLogin");
        Assert.True(Until(Window<GUIMain>), Player.Show());
        string uid = PlatformSignIn.Uid;
        OpenSetting();
        // A guest's settings show text 601, and ChangePwdBtn opens the login window on its
        // Register tab instead of GUIChangePwd.
        Assert.Contains(": " + LocalText.GetString(601), Player.Show());
        Do("tap ChangePwdBtn");
        Assert.True(Until(Window<GUILogin>), Player.Show());
        Assert.True(Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUILogin>().Register.activeSelf);

        // Registering from there binds the guest: the account moves from the uid key to the email
        // key, keeping the same Uid and player Pid.
        Register("bound@example.com");
        lock (m_server.Sync)
        {
            Assert.False(m_server.Accounts.ContainsKey(uid));
            Assert.Equal(uid, m_server.Accounts["bound@example.com"].Uid);
            Assert.Equal(uid, m_server.Accounts["bound@example.com"].Player.Pid);
        }
        OpenSetting();
        Assert.Contains("label PlayerName: " + uid + " (bound@example.com)", Player.Show());
    }

    [Fact]
    public void LogOutAsksFirstThenShowsTheLoginWindow()
    {
        Register("out@example.com");
        OpenSetting();
        Do("tap LogoutBtn");
        Confirm(LocalText.GetString(142));
        // The login window must be shown and GUIMain gone from the dump at the same moment, so the
        // main window is not left open behind it.
        Assert.True(Until(() => Window<GUILogin>() && !Shows("window GUIMain")), Player.Show());
        // Logging out clears the stored login time.
        Assert.Equal(0, GameConst.LoginSuccTime);
    }

    [Fact]
    public void RenameOpensTheAnswerPagesRenameAddress()
    {
        Register("name@example.com");
        OpenSetting();
        // Opening an address is logged among the lines ServerLines returns, as "[Url] " followed
        // by the answer page for this account plus the rename argument.
        Assert.Contains("[Url] " + GameConst.GetAnswerWebURL("name@example.com") + "&t=rename", ServerLines(() => Do("tap RenameBtn"), 1));
    }

    [Fact]
    public void DeletingTheDataNeedsTheWordAndTheNextLoginGetsANewPlayer()
    {
        Register("del@example.com");
        proto.PlayerEntry old;
        // Keeps the old PlayerEntry object, so that after the reset a new object can be told apart
        // by reference.
        lock (m_server.Sync) old = m_server.Accounts["del@example.com"].Player;
        OpenSetting();
        Do("tap ResetDataBtn");
        Assert.True(Until(() => Shows("label m_promptText: " + LocalText.GetString(186))), Player.Show());
        Do("type InputText wrongword");
        // A wrong word sends nothing to the game server.
        Assert.DoesNotContain("C2GS_", ServerLines(() => Do("tap m_confirmBtn"), 15));

        Do("tap ResetDataBtn");
        Assert.True(Until(() => Shows("label m_promptText: " + LocalText.GetString(186))), Player.Show());
        Do("type InputText brightpeak");
        Do("tap m_confirmBtn");
        Assert.True(Until(() => Window<GUILogin>() && !Shows("window GUIMain")), Player.Show());
        // The login window comes back with the username still filled, so only the password is
        // typed.
        Do("type LoginPwd secret1");
        Do("tap LoginGame");
        Assert.True(Until(Window<GUIMain>), Player.Show());
        // The server has replaced the player entry rather than editing it in place.
        lock (m_server.Sync) Assert.NotSame(old, m_server.Accounts["del@example.com"].Player);
        Assert.Contains("label NameText: del", Player.Show());
    }

    [Fact]
    public void EscapeAsksThenQuits()
    {
        Do("key Escape");
        // After one frame the quit has not been requested, because Escape only opens the confirm
        // dialog.
        Player.Frames(1);
        Assert.False(Host.QuitRequested);
        Confirm(LocalText.GetString(104));
        Assert.True(Until(() => Host.QuitRequested));
    }

    [Fact]
    public void TheGameLinkPulsesAndADroppedLinkReconnectsWithItsSession()
    {
        Register("net@example.com");
        // A pulse interval of 1 makes the pulse show up within the 75 frames ServerLines is given.
        Singleton<Globals>.Instance.MGSNetManager.PulseInterval = 1;
        Assert.Contains("game C2GS_Pulse net", ServerLines(() => { }, 75));

        string lines = ServerLines(() => m_server.Drop("net@example.com"), 100);
        Assert.Contains("game C2GS_Reconnected", lines);
        // Only the text after the first C2GS_Reconnected is searched, which proves that pulses
        // resume after the reconnect and not merely before the drop.
        Assert.Contains("game C2GS_Pulse net", lines.Substring(lines.IndexOf("C2GS_Reconnected")));
        Assert.True(Window<GUIMain>());
        // A successful reconnect never shows the network dialog 114.
        Assert.DoesNotContain(LocalText.GetString(114), Player.Show());
    }

    [Fact]
    public void AGameServerThatRefusesTheReconnectShowsTheNetworkDialog()
    {
        Register("gone@example.com");
        // With the server stopped the reconnect fails, and dialog 114 is the only outcome the test
        // waits for.
        m_server.Stop();
        Assert.True(Until(() => Shows("label m_promptText: " + LocalText.GetString(114))), Player.Show());
    }
}

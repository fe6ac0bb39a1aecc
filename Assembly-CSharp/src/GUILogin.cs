/*
 * Drives a two-tab window for signing in or registering an account. Awake picks the starting tab,
 * wires every button to BtnEvent and fills placeholders and any remembered username from
 * GameConst. TypeBtnsEvent shows the Login or Register panel to match the selected tab. BtnEvent
 * branches on the clicked object: it cleans and checks input with ProcessUsername,
 * ValidateUsername and ValidatePwd, then either stores credentials in GameConst and starts the
 * native login, or connects to the login server and sends a find-password or register request once
 * connected.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;

public class GUILogin : GUIWindow
{
    public UIPanel MainPanel;
    public GameObject MainInfoPanel;

    public UIRadioButton[] TypeBtns;
    public GameObject Login;
    public GameObject Register;

    public UIInput LoginUsername;
    public UIInput LoginPwd;
    public UICheckbox LoginRemember;
    public UIButton LoginGame;
    public UIButton LoginFindPwd;
    public UIButton LoginQuickLogin;

    public UIInput RegUsername;
    public UIInput RegPwd;
    public UIInput RegRepeatPwd;
    public UIButton RegConfirmBtn;

    public ScrollTextArea Note;

	// Use this for initialization
	public override void Awake () {
        base.Awake();

        Note.SetText(LocalText.GetString(611), true);

        ScaleAnimation(true, MainInfoPanel, MainPanel);
        Login.gameObject.SetActive(true);
        Register.gameObject.SetActive(false);
        // StartRegisger is a one-shot flag set from outside; clearing it here means the next time
        // the window opens it starts on the login tab.
        if (StartRegisger)
        {
            TypeBtns[0].Selected = false;
            TypeBtns[1].Selected = true;
            StartRegisger = false;
        }
        else
        {
            TypeBtns[0].Selected = true;
            TypeBtns[1].Selected = false;
        }

        foreach (UIRadioButton it in TypeBtns)
        {
            it.SetClickSelectedChangeEvent(TypeBtnsEvent);
        }
        // Runs the tab handler once with null so the panels match the initial selection; the
        // handler ignores its argument and reads Selected itself.
        TypeBtnsEvent(null);

        // The checkbox only mirrors the stored setting; clicks flip GameConst.LoginRemember in
        // BtnEvent rather than reading isChecked.
        LoginRemember.isChecked = GameConst.LoginRemember;

        // Every button shares BtnEvent, which tells them apart by comparing the clicked
        // GameObject.
        UIEventListener.Get(LoginGame.gameObject).onClick = BtnEvent;
        UIEventListener.Get(LoginRemember.gameObject).onClick = BtnEvent;
        UIEventListener.Get(LoginFindPwd.gameObject).onClick = BtnEvent;
        UIEventListener.Get(LoginQuickLogin.gameObject).onClick = BtnEvent;

        UIEventListener.Get(RegConfirmBtn.gameObject).onClick = BtnEvent;

        LoginUsername.defaultText = LocalText.GetString(612);
        LoginPwd.defaultText = LocalText.GetString(613);
        RegUsername.defaultText = LocalText.GetString(612);
        RegPwd.defaultText = LocalText.GetString(613);
        RegRepeatPwd.defaultText = LocalText.GetString(614);

        if (!string.IsNullOrEmpty(GameConst.LoginUsername))
        {
            LoginUsername.text = GameConst.LoginUsername;
        }
	}

    private void BtnEvent(GameObject _obj)
    {
        if (_obj == LoginGame.gameObject)
        {
            string username = ProcessUsername(LoginUsername.text.Trim());
            if (!ValidateUsername(username))
            {
                Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(609);
                return;
            }
            if (!ValidatePwd(LoginPwd.text))
            {
                Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(617);
                return;
            }

            // Credentials reach GameConst only after both checks pass.
            GameConst.LoginUsername = username;
            GameConst.LoginPwd = LoginPwd.text;
            Singleton<Globals>.Instance.MNativeProxy.LoginGame();
        }
        else if (_obj == LoginFindPwd.gameObject)
        {
            string username = ProcessUsername(LoginUsername.text.Trim());
            if (!ValidateUsername(username))
            {
                Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(609);
                return;
            }

            string message = LocalText.GetString(618, username);
            // The find-password request goes out only if the player confirms the dialog and the
            // connection succeeds; a failed connection does nothing here.
            GUIDialog.PopupYesNoDialog(message, new iTween.EventDelegate(delegate()
            {
                Singleton<Globals>.Instance.MLSNetManager.BeginConnect("login.server.example", 9015,
                    delegate(bool _connected)
                    {
                        if (_connected)
                        {
                            Singleton<NetSender>.Instance.Request_C2LS_FindPwd(username);
                        }
                    });
            }));
        }
        else if (_obj == LoginQuickLogin.gameObject)
        {
            // Quick login clears the stored username, then LoginGame runs only from the callback
            // passed to LoginNative.
            GameConst.LoginUsername = null;
            Singleton<Globals>.Instance.MNativeProxy.LoginNative(new iTween.EventDelegate(delegate() {
                Singleton<Globals>.Instance.MNativeProxy.LoginGame();
            }));
        }
        else if (_obj == RegConfirmBtn.gameObject)
        {
            string username = ProcessUsername(RegUsername.text.Trim());
            if (!ValidateUsername(username))
            {
                Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(609);
                return;
            }
            if (!ValidatePwd(RegPwd.text))
            {
                Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(617);
                return;
            }
            // The repeat check comes last, so a mismatch is reported only when the password itself
            // is valid.
            if (!RegPwd.text.Equals(RegRepeatPwd.text))
            {
                Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(610);
                return;
            }

            // Platform, uid and password are copied into locals before connecting, and the connect
            // callback uses these values.
            string platform = Singleton<Globals>.Instance.MNativeProxy.GetPlatformString();
            string uid = Singleton<Globals>.Instance.MNativeProxy.PlatformUid;
            string pwd = RegPwd.text;

            // The radar is shown before connecting, and nothing in this method hides it.
            GUIRadar.Show();
            Singleton<Globals>.Instance.MLSNetManager.BeginConnect("login.server.example", 9015, 
                delegate(bool _connected)
            {
                if (_connected)
                {
                    Singleton<NetSender>.Instance.Request_C2LS_Register(username, pwd, platform, uid);
                }
            });
        }
        else if (_obj == LoginRemember.gameObject)
        {
            // Each click flips the stored flag and rewrites the settings file at once.
            GameConst.LoginRemember = !GameConst.LoginRemember;
            GameConst.WriteSettingFile();
        }
    }

    public static bool StartRegisger = false;

    public static bool ValidateUsername(string _username)
    {
        return Regex.IsMatch(_username, @"\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*", RegexOptions.IgnoreCase);
    }

    public static string ProcessUsername(string _username)
    {
        if (String.IsNullOrEmpty(_username))
        {
            return String.Empty;
        }
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < _username.Length; i++)
        {
            char c = _username[i];
            if (Char.IsDigit(c) || Char.IsLetter(c) || c == '-' || c == '_' || c == '.' || c == '@')
            {
                sb.Append(c);
            }
        }

        return sb.ToString().ToLower();
    }

    /// <summary>
    /// A password needs at least six characters, all letters or digits: "abc12" fails on length,
    /// "abc 123" fails on the space, and "abc123" passes.
    /// </summary>
    public static bool ValidatePwd(string _pwd)
    {
        if (_pwd.Length < 6)
        {
            return false;
        }
        for (int i = 0; i < _pwd.Length; i++)
        {
            if (!(Char.IsDigit(_pwd[i]) || Char.IsLetter(_pwd[i])))
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// The first selected tab decides: index 0 shows Login, any other index shows Register, and
    /// with no tab selected the panels stay as they are.
    /// </summary>
    private void TypeBtnsEvent(UIRadioButton _obj)
    {
        for (int i = 0; i < TypeBtns.Length; ++i)
        {
            if (TypeBtns[i].Selected)
            {
                if (i == 0)
                {
                    Login.gameObject.SetActive(true);
                    Register.gameObject.SetActive(false);
                }
                else
                {
                    Login.gameObject.SetActive(false);
                    Register.gameObject.SetActive(true);
                }
                break;
            }
        }
    }

}

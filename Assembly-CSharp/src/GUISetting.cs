/*
 * Settings window opened from the main UI's settings button, showing the player name, music and
 * vibration toggles, a language picker and account actions. Awake wires every button to BtnsEvent
 * or LangSelectedEvt and plays a scale-in animation anchored at the settings button. Toggles
 * change GameConst flags at once, while the chosen language is only held in m_selectedLangIdx.
 * UpdateSetting redraws the name, toggle sprites and language marker from that state. Close
 * compares the chosen language with the stored one, writes the settings file when anything
 * changed, and offers a game reset when the language changed.
 */
using UnityEngine;

public class GUISetting : GUIWindow
{
    /// <summary>
    /// Holds a locale index, not a button index; LangSelectedEvt and UpdateSetting translate
    /// between the two.
    /// </summary>
    private int m_selectedLangIdx = -1;

	public UIPanel MainPanel;
	public GameObject MainInfoPanel;
    public GameObject Background;
    public UILabel PlayerName;
    public UISprite MusicBtn;
    public UISprite VibrateBtn;
    public GameObject RenameBtn;
    public UIButton ChangePwdBtn;
    public UIButton LogoutBtn;
	
	public UIButton ResetDataBtn;
	
    public UISprite LangSelected;
    public UISprite[] Languages;

    public UILabel Version;

    private Vector3 m_mainUISettingBtnPos;
    /// <summary>
    /// Set by any toggle or language change; Close writes the settings file only when this is true.
    /// </summary>
    private bool m_modified;

    public override void Awake()
    {
        base.Awake();

        GUIMain t_mainUI = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIMain>();
        // The settings button position is converted into this window's world space and used as the
        // anchor for scaling in and out.
        m_mainUISettingBtnPos = this.ScreenPosToGUIWorldPos(GUIManager.GetUIScreenPos(t_mainUI.SettingBtn));

        UIEventListener.Get(Background.gameObject).onClick = delegate (GameObject _bg)
        {
            this.ScaleAnimation(false, MainInfoPanel.gameObject, MainPanel, m_mainUISettingBtnPos, true);
        };

        this.ScaleAnimation(true, MainInfoPanel.gameObject, MainPanel, m_mainUISettingBtnPos, false);

        pdata.PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>();
        // With no username the password button gets text 601 and logout is hidden; with a username
        // it gets text 625.
        if (string.IsNullOrEmpty(t_entry.Username))
        {
            GUIManager.SetText(ChangePwdBtn, 601);
            LogoutBtn.gameObject.SetActive(false);
        }
        else
        {
            GUIManager.SetText(ChangePwdBtn, 625);
        }

        UIEventListener.Get(RenameBtn).onClick = this.BtnsEvent;
        UIEventListener.Get(ChangePwdBtn.gameObject).onClick = this.BtnsEvent;
        UIEventListener.Get(LogoutBtn.gameObject).onClick = this.BtnsEvent;

        UIEventListener.Get(MusicBtn.gameObject).onClick = this.BtnsEvent;
        UIEventListener.Get(VibrateBtn.gameObject).onClick = this.BtnsEvent;

		UIEventListener.Get(ResetDataBtn.gameObject).onClick = BtnsEvent;
		
        foreach (UISprite t_langBtn in Languages)
        {
            UIEventListener.Get(t_langBtn.gameObject).onClick = this.LangSelectedEvt;
        }

        // Seeded from the active locale so Close can tell whether the player picked a different
        // one.
        m_selectedLangIdx = (int)LocalText.CurrLocale;
        this.UpdateSetting();
        Version.text = "Ver 0.15.8";
    }

    private void BtnsEvent(GameObject _obj)
    {
        if (_obj == LogoutBtn.gameObject)
        {
            GUIDialog.PopupYesNoDialog(142, delegate ()
            {
                // The game is reset only when the native logout reports success.
                if (Singleton<Globals>.Instance.MNativeProxy.Logout())
                {
                    Singleton<Globals>.Instance.ResetGame();
                }
            });
        }
        else if (_obj == RenameBtn)
        {
            Singleton<Globals>.Instance.MNativeProxy.OpenUrl(GameConst.AnswerWebURL + "&t=rename");
        }
        else if (_obj == MusicBtn.gameObject)
        {
            m_modified = true;
            // The flag is flipped first so UpdateSetting shows the new sprite and the audio
            // manager receives the new value.
            GameConst.EnableMusic = !GameConst.EnableMusic;
            this.UpdateSetting();
            Singleton<Globals>.Instance.MAudioManager.EnableAudio = GameConst.EnableMusic;
        }
        else if (_obj == VibrateBtn.gameObject)
        {
            m_modified = true;
            GameConst.EnableVibrate = !GameConst.EnableVibrate;
            this.UpdateSetting();
        }
		else if(_obj == ResetDataBtn.gameObject)
		{
			GUIDialog.PopupInputDialog(186, delegate(string _text)
			                           {
				// Account deletion is requested only when the typed text exactly matches a fixed
				// confirmation word; any other input does nothing.
				if(_text.Equals("brightpeak"))
				{
					Singleton<NetSender>.Instance.Request_C2GS_DeleteAccountInfo();
				}
			}, null);
			
		}
        else if (_obj == ChangePwdBtn.gameObject)
        {
            pdata.PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>();
            // Without a username this flags GUILogin to start registration and resets the game;
            // otherwise it opens the password change window.
            if (string.IsNullOrEmpty(t_entry.Username))
            {
                GUILogin.StartRegisger = true;
                Singleton<Globals>.Instance.ResetGame();
            }
            else
            {
                Singleton<Globals>.Instance.MGUIManager.CreateWindow<GUIChangePwd>();
            }

            
        }
    }

    private void LangSelectedEvt(GameObject _obj)
    {
        for (int i = 0; i < this.Languages.Length; i++)
        {
            if (this.Languages[i].gameObject == _obj)
            {
                // Maps button index to locale index: button 0 gives 0, 2 gives 3, 3 gives 4, and 1
                // or any other gives 2.
                switch (i)
                {
                    case 0:
                        m_selectedLangIdx = 0;
                        break;
                    case 2:
                        m_selectedLangIdx = 3;
                        break;
                    case 3:
                        m_selectedLangIdx = 4;
                        break;
                    default:
                        m_selectedLangIdx = 2;
                        break;
                }

                this.UpdateSetting();
                break;
            }
        }
    }

    private void UpdateSetting()
    {
        pdata.PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>();

        if (string.IsNullOrEmpty(t_entry.Username))
        {
            PlayerName.text = t_entry.PlayerName;
        }
        else
        {
            PlayerName.text = t_entry.PlayerName + " (" + t_entry.Username + ")";
        }

        this.MusicBtn.spriteName = GameConst.EnableMusic ? "music" : "music_stop";
        this.VibrateBtn.spriteName = GameConst.EnableVibrate ? "vibrate" : "vibrate_stop";

        Vector3 t_menuPos;
        // Reverse of LangSelectedEvt: locales 0 and 1 mark button 0, 3 marks button 2, 4 marks
        // button 3, and 2 or anything else marks button 1.
        switch (m_selectedLangIdx)
        {
            case 0:
            case 1:
                t_menuPos = this.Languages[0].transform.localPosition;
                break;
            case 3:
                t_menuPos = this.Languages[2].transform.localPosition;
                break;
            case 4:
                t_menuPos = this.Languages[3].transform.localPosition;
                break;
            default:
                t_menuPos = this.Languages[1].transform.localPosition;
                break;
        }

        // A fixed offset places the marker beside the chosen language button.
        t_menuPos += new Vector3(25, -10, 0);
        this.LangSelected.transform.localPosition = t_menuPos;
    }

    public override void Close()
    {
        base.Close();

        bool t_reset = false;
        // A negative stored code means no language was saved, so the choice is compared with the
        // current locale; for example stored -1, locale 0 and button 2 tapped gives index 3, which
        // is stored, flags a write and asks for a reset.
        if (GameConst.SelectedLocalCode < 0)
        {
            if (m_selectedLangIdx != (int)LocalText.CurrLocale)
            {
                GameConst.SelectedLocalCode = m_selectedLangIdx;
                m_modified = true;
                t_reset = true;
            }
        }
        else
        {
            if (m_selectedLangIdx != GameConst.SelectedLocalCode)
            {
                GameConst.SelectedLocalCode = m_selectedLangIdx;
                m_modified = true;
                t_reset = true;
            }
        }

        if (m_modified)
        {
            // Written before the reset prompt, so the new language is saved whether or not the
            // player accepts.
            GameConst.WriteSettingFile();
        }

        if(t_reset)
        {
            GUIDialog.PopupYesNoDialog(182, delegate ()
            {
                Singleton<Globals>.Instance.ResetGame();
            });
        }
    }
}

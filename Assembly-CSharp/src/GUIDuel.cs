/*
 * Drives the duel panel: it shows a paged list of duel players sent by the server and decides what
 * the operation button does. RefreshList takes each server list response. When the player has
 * entered, it appends rows and starts a countdown of the remaining stay time. When the player has
 * not entered, it shows the entry prompt and may start a reset-cooldown countdown through
 * RefreshNonEnterInfoText. Update ticks whichever countdown is active, and both share
 * m_remainTimer. Scrolling near the bottom asks for the next page, and RefreshList clears the
 * in-flight flag when that page arrives.
 */
using UnityEngine;
using proto;
using pdata;
using PlayerEntry = pdata.PlayerEntry;
using TiLiData = pdata.TiLiData;

public class GUIDuel : GUIWindowForm {
    public UIScrollList MainList;
    public DuelListItem ListItemPrefab;

    public UIButton OperationBtn;

    public UILabel MyInfoText;
    public UILabel DidntEnterText;

    public DuelContextMenu DuelContextMenu;

    /// <summary>
    /// True while a page request is outstanding, so repeated scroll events near the bottom send
    /// only one request until RefreshList runs.
    /// </summary>
    private bool m_requrestData;
	/// <summary>
	/// Set only when the last page held at least one player, so paging stops after an empty page or
	/// when not entered.
	/// </summary>
	private bool m_canRequest; 

    /// <summary>
    /// Whole seconds last written to MyInfoText; Update compares it with the floored timer so the
    /// label is rebuilt at most once per second.
    /// </summary>
    private int m_remainTimeInt;
	/// <summary>
	/// Seconds left as a float, counted down by Time.deltaTime; it holds either the stay time or
	/// the reset cooldown, depending on the state.
	/// </summary>
	private float m_remainTimer;

    private bool m_dEntered;

    private int m_guardNum;
    private int m_earnDuelCoins;
    private int m_beenAttackedNum;

    /// <summary>
    /// True while the reset cooldown is still running; set by RefreshNonEnterInfoText and cleared
    /// by Update when the timer reaches zero.
    /// </summary>
    private bool m_inResetCD;

    public override void Awake() {
        base.Awake();

        MainList.SetScrollingEvent((float _position) => {
            // At 90% scroll, the EnterTime of the last row is sent as the cursor for the next
            // page. m_canRequest being true implies the last page added rows, so the list is not
            // empty here.
            if (_position >= 0.9f && m_canRequest && !m_requrestData) {
                DuelListItem t_lastItem = (DuelListItem)MainList.GetItem(MainList.Count - 1);
                Singleton<NetSender>.Instance.Request_C2GS_ListDuel(t_lastItem.PlayerData.EnterTime, false);
                m_requrestData = true;
            }
        });
        MainList.SetSelectChangeEvent(MainListSelChangeEvt);

        UIEventListener.Get(OperationBtn.gameObject).onClick = (go) => {
            PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
            // An entered player can only view their heroes; the preparation flow is reached only
            // from the not-entered branch below.
            if (t_entry.dEntered) {                
				Singleton<Globals>.Instance.MGUIManager.CreateWindow<GUIDuelHero>((_gui) => {
                    _gui.Show(GUIDuelHero.DuelState.Check);
                });
            }else if (m_inResetCD) {
                string t_str;
                TiLiData t_tiLiData = t_entry.TiLiConfig[t_entry.Vip];
                // Free resets are limited per VIP level. For example, with maxFreeDuelResetCD 3
                // and dResetCDNum 1, the prompt shows 2 of 3 free resets. Once those are used,
                // each reset costs gold, and the click does nothing when TestHasEnoughGold fails.
                if (t_entry.dResetCDNum >= t_tiLiData.maxFreeDuelResetCD) {
                    if (!Singleton<GameDataManager>.Instance.TestHasEnoughGold(t_entry.DuelResetCDGold)) {
                        return;
                    }
                    t_str = LocalText.GetString(eTextID.eDUEL_RESET_CD_GOLD_INFO, t_entry.DuelResetCDGold);
                } else {
                    t_str = LocalText.GetString(eTextID.eDUEL_RESET_CD_INFO, t_tiLiData.maxFreeDuelResetCD - t_entry.dResetCDNum, t_tiLiData.maxFreeDuelResetCD);
                }
                GUIDialog.PopupYesNoDialog(t_str, () => {
                    Singleton<NetSender>.Instance.Request_C2GS_DuelResetCD(t_entry.dResetCDNum);
                }, null);
            } else {
                // Entering needs at least DuelEnterGold gold and at least 12 heroes; otherwise
                // only a prompt is shown.
                if (t_entry.Gold < t_entry.DuelEnterGold || t_entry.Heroes.Count < 12) {
                    Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(LocalText.GetString(eTextID.eDUEL_NON_ENTER_INFO, t_entry.DuelEnterGold), UILabel.UIColorType.NothingColor);
                    return;
                }
                Singleton<Globals>.Instance.MGUIManager.CreateWindow<GUIDuelHero>((_gui) => {
                    _gui.Show(GUIDuelHero.DuelState.PrepareHeroes);
                });
            }
        };

        DuelContextMenu.gameObject.SetActive(false);

    }

    private void MainListSelChangeEvt(UIListItem _item) {
        DuelListItem tListItem = (DuelListItem)_item;
        DuelContextMenu.Show(tListItem.PlayerData);
    }

    public void RefreshList(GS2C_ListDuel _list) {
        m_requrestData = false;
        m_dEntered = _list.dEntered;
        if (_list.dEntered) {
            // A PageTime of 0 marks the first page, so the old rows are cleared; later pages are
            // appended.
            if (_list.PageTime == 0) {
                MainList.ClearList(true);
            }
            int t_selIdx = -1;
            // Rows added before this page, so t_startIdx + i gives the absolute index of the
            // player's own row for FlashListItem.
            int t_startIdx = MainList.Count;
            DidntEnterText.gameObject.SetActive(false);
            GUIManager.SetText(OperationBtn, eTextID.eDUELEDIT_PANNEL);
            PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
            for (int i = 0; i < _list.Players.Count; ++i) {
                GS2C_ListDuel.DuelPlayer t_p = _list.Players[i];
                DuelListItem t_listItem = (DuelListItem)GameObject.Instantiate(ListItemPrefab);
                t_listItem.RefreshDuelData(t_p, t_entry);
                MainList.AddItem(t_listItem, -1);
                if (t_entry.dEntered && t_p.Pid.Equals(t_entry.Pid)) {
                    t_selIdx = t_startIdx + i;
                }
            }
            MainList.ArrageItems(false, true);
            if (t_selIdx >= 0) {
                MainList.FlashListItem(t_selIdx);
            }

            m_canRequest = (_list.Players.Count > 0);

			// Remaining stay = enter time + allowed stay − server time. For example, 1000 + 7200 −
			// 2000 = 6200 seconds.
			m_remainTimeInt = _list.dEnterTime + t_entry.DuelEnterStayTime - Singleton<Globals>.Instance.MStart.GetServerGMTTime();
            m_remainTimer = m_remainTimeInt;
            m_guardNum = DuelListItem.GetGuardRemainNum(_list.dGuard);
            m_earnDuelCoins = _list.EarnDuelCoins;
            m_beenAttackedNum = _list.dBeenAttNum;

		}else{
            MainList.ClearList(true);
			PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
            DidntEnterText.gameObject.SetActive(true);
			// The stay time is shown in whole hours.
			DidntEnterText.text = LocalText.GetString(eTextID.eENTERDUEL_PROMPTMSG, t_entry.DuelEnterGold, t_entry.DuelEnterStayTime / 3600, t_entry.DuelOutGold);

            m_canRequest = false;
			
			RefreshNonEnterInfoText();
		}
    }

    public void RefreshNonEnterInfoText() {
        PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
        MyInfoText.text = LocalText.GetString(eTextID.eDUEL_MY_INFO_NON_ENTER, Utils.GetCommaString(t_entry.Gold), Utils.GetCommaString(t_entry.dCoin), t_entry.Heroes.Count, "--");

        m_inResetCD = false;
        // A dCDTime of 0 means no cooldown was started. Otherwise the elapsed time since it
        // started is compared with DuelResetCDTime. For example, 180 − 60 elapsed leaves 120
        // seconds on m_remainTimer.
        if (t_entry.dCDTime != 0) {
            int t_remainTime = Singleton<Globals>.Instance.MStart.GetServerGMTTime() - t_entry.dCDTime;
            if (t_remainTime < t_entry.DuelResetCDTime) {
                m_inResetCD = true;
                m_remainTimer = t_entry.DuelResetCDTime - t_remainTime;
            }
        }
        GUIManager.SetText(OperationBtn, m_inResetCD ? eTextID.eRESET_CD_3MIN_CN : eTextID.eDUEL_PREPAREING_BUTTONTXT_1);
    }

    public override void Update() {
        base.Update();
        // The entered state takes precedence, so the cooldown branch only runs when not entered.
        if (m_dEntered) {
            m_remainTimer -= Time.deltaTime;
            // When the stay expires, the panel closes and a fresh first-page list request (cursor
            // 0) is sent.
            if (m_remainTimer <= 0) {
                Close();
                Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(eTextID.eDUEL_YOUR_OUT_SOON, UILabel.UIColorType.NothingColor);
                Singleton<NetSender>.Instance.Request_C2GS_ListDuel(0, true);
            } else {
                int t_timeInt = Mathf.FloorToInt(m_remainTimer);
                if (t_timeInt != m_remainTimeInt) {
                    m_remainTimeInt = t_timeInt;
                    PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
                    string t_str = Utils.TimeStampFormat(m_remainTimeInt, "HH:mm:ss");
                    MyInfoText.text = LocalText.GetString(eTextID.eDUEL_MY_INFO, t_str, m_guardNum, Utils.GetCommaString(m_earnDuelCoins), Utils.GetCommaString(t_entry.dCoin), t_entry.DuelChallengeNum - t_entry.dChallengeNum, t_entry.DuelChallengeNum, m_beenAttackedNum);
                }
            }
        } else if (m_inResetCD) {
            m_remainTimer -= Time.deltaTime;
            // When the cooldown ends, the label goes back to the "--" placeholder and the button
            // to its normal entry text.
            if (m_remainTimer <= 0) {
                PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
                MyInfoText.text = LocalText.GetString(eTextID.eDUEL_MY_INFO_NON_ENTER, Utils.GetCommaString(t_entry.Gold), Utils.GetCommaString(t_entry.dCoin), t_entry.Heroes.Count, "--");
                m_inResetCD = false;
                GUIManager.SetText(OperationBtn, eTextID.eDUEL_PREPAREING_BUTTONTXT_1);
            } else {
                int t_timeInt = Mathf.FloorToInt(m_remainTimer);
                if (t_timeInt != m_remainTimeInt) {
                    m_remainTimeInt = t_timeInt;
                    PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
                    string t_str = Utils.TimeStampFormat(m_remainTimeInt, "HH:mm:ss");
                    MyInfoText.text = LocalText.GetString(eTextID.eDUEL_MY_INFO_NON_ENTER, Utils.GetCommaString(t_entry.Gold), Utils.GetCommaString(t_entry.dCoin), t_entry.Heroes.Count, t_str);
                }
            }
        }
    }
}

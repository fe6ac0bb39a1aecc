/*
 * Drives a hero screen for duels in three states chosen by Show. In PrepareHeroes, tapping a hero
 * in the main list moves it into the flashing formation. Tapping a formation hero sends it back.
 * The enter button sends all placed heroes once every formation holds four. Check shows the
 * server's stored guard heroes and their live counts. Challenge shows an opponent's formations
 * beside the player's own, and each formation button starts a challenge after coin, count and gold
 * checks. Show hides the GUIDuel window and Close shows it again.
 */
using UnityEngine;
using pdata;
using System.Collections.Generic;
using proto;
using PlayerEntry = pdata.PlayerEntry;

public class GUIDuelHero : GUIHero {
    public enum DuelState {
        PrepareHeroes,
        Check,
        Challenge
    };

    public DuelHeroList[] Formation;

    public UILabel Title;

    public UIButton EnterDuelBtn;
    public UIButton RuleButton;
    public UnionFRulePopup RulePanel;
    public ScrollTextArea StartDuelDesc;

    /// <summary>
    /// Set by Show and read by every handler to decide what a tap or button press means.
    /// </summary>
    private DuelState m_currState;

    /// <summary>
    /// True only while Show runs SelectDefaultOne, so the tap that call triggers is ignored by
    /// HeroItemTappedEvent.
    /// </summary>
    private bool m_defaultSelected;

    /// <summary>
    /// Set only in the Challenge state. RefreshOtherHeroList and the challenge buttons read it.
    /// </summary>
    GS2C_ListDuel.DuelPlayer m_challengePlayer;

    public override void Awake() {
        base.Awake();

        // Both buttons share one handler, which tells them apart by the GameObject that was
        // clicked.
        UIEventListener.Get(RuleButton.gameObject).onClick = BtnEvent;
        UIEventListener.Get(EnterDuelBtn.gameObject).onClick = BtnEvent;
    }

    private void BtnEvent(GameObject _obj) {
        if (_obj == RuleButton.gameObject) {
            // The rules text depends on the state. Check hides this button, so it has no text.
            PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
            if (m_currState == DuelState.PrepareHeroes) {
                RulePanel.Show(LocalText.GetString(eTextID.eDUEL_PREPARE_RULE_MSG, t_entry.DuelGainCoinPerMinute));
            } else if (m_currState == DuelState.Challenge) {
                RulePanel.Show(LocalText.GetString(eTextID.eDUEL_CHALLENGE_HELP, t_entry.DuelChallengeCoin));
            }
        } else if (_obj == EnterDuelBtn.gameObject) {
            string t_str = LocalText.GetString(eTextID.eJUST_ENTER_DUEL_PROMPT);
            // Heroes are gathered only after the player confirms, in formation order, four per
            // formation.
            GUIDialog.PopupYesNoDialog(t_str, () => {                
                List<pdata.Hero> t_duelHeroes = new List<pdata.Hero>();
                GetPrepareDuelHeroes(t_duelHeroes);
                Singleton<NetSender>.Instance.Request_C2GS_EnterDuel(t_duelHeroes);
            }, null);
        }
    }

    public void Show(DuelState _state, GS2C_ListDuel.DuelPlayer _challengePlayer = null) {
        m_currState = _state;

        // Clears highlight and prepared flags left from an earlier Show before the new state sets
        // its own.
        foreach (var formation in Formation) {
            formation.Flash = false;
            formation.Prepared = false;
        }
			
        m_defaultSelected = true;
        HeroList.SelectDefaultOne();
        m_defaultSelected = false;

        Singleton<Globals>.Instance.MGUIManager.HideWindow<GUIDuel>();
        if (m_currState == DuelState.PrepareHeroes) {
            GUIManager.SetText(Title, eTextID.eDUEL_TITLE);
            GUIManager.SetText(RuleButton, eTextID.eDUEL_PREPARE_RULE);
            GUIManager.SetText(EnterDuelBtn, eTextID.eDUEL_PREPAREING_BUTTONTXT_1);
            foreach (var formation in Formation) {
                formation.HeroList.SetSelectChangeEvent(FormationListHeroItemSelected, true);
                formation.OperationBtn.gameObject.SetActive(false);
                formation.OwnFormation.SetActive(false);
            }
            // Preparation starts by filling the first formation. Entry stays disabled until
            // SelectFlashHeroList finds all formations full.
            Formation[0].Flash = true;
            EnterDuelBtn.isEnabled = false;
            StartDuelDesc.gameObject.SetActive(false);
        } else if (m_currState == DuelState.Check) {
            GUIManager.SetText(Title, eTextID.eDUELEDIT_PANNEL);
            RuleButton.gameObject.SetActive(false);
            EnterDuelBtn.gameObject.SetActive(false);
            StartDuelDesc.gameObject.SetActive(false);
			
            List<HeroListItem> t_list = new List<HeroListItem>();
            GS2C_ListDuel t_duelData = Singleton<GameDataManager>.Instance.GetServerData<GS2C_ListDuel>();
            foreach (var serData in t_duelData.GuardHeroes) {
                // Temporary list items hold the server guard heroes so they can fill the formation
                // lists. They are destroyed once the main list has been marked.
                HeroListItem t_item = (HeroListItem)GameObject.Instantiate(Singleton<Globals>.Instance.MEffectManager.HeroListItemPrefab);
                t_item.HeroData = GameDataManager.ConvertServerToClient<pdata.Hero>(serData, null);
                t_list.Add(t_item);
            }
            for (int i = 0; i < Formation.Length; ++i) {
                Formation[i].HeroList.SetSelectChangeEvent(FormationListHeroItemSelected, false);
                Formation[i].OperationBtn.gameObject.SetActive(false);
                Formation[i].OwnFormation.SetActive(false);
                int t_startIdx = i * 4;
                // Each formation takes the next four heroes. With 10 guard heroes, formation 2
                // starts at 8 and takes min(4, 2) = 2.
                RefreshFightHeroListImpl(Formation[i].HeroList, t_list.GetRange(t_startIdx, Mathf.Min(4, t_list.Count - t_startIdx)));
                // Byte i of dGuard is formation i's live count. With dGuard 0x0302, formation 0
                // gets 2 and formation 1 gets 3.
                Formation[i].Live = (t_duelData.dGuard & (255 << (i * 8))) >> (i * 8);
            }
            // Marks main-list heroes as in use when their LogicID matches any guard hero.
            for (int i = 0; i < HeroList.Count; ++i) {
                HeroListItem t_heroItem = (HeroListItem)HeroList.GetItem(i);
                if (t_list.Find((h) => {
                        return h.HeroData.Attrs.BaseAttr.LogicID == t_heroItem.HeroData.Attrs.BaseAttr.LogicID;
                    }) != null) {
                    t_heroItem.HeaderSlot.SetFightEnable(true);
                }
            }
            foreach (var item in t_list) {
                Destroy(item.gameObject);
            }
            t_list.Clear();
        } else if (m_currState == DuelState.Challenge) {
            GUIManager.SetText(Title, eTextID.eCHALLENGE_PLAYER_1);
            GUIManager.SetText(RuleButton, eTextID.eCHALLENGE_PLAYER_2);
            EnterDuelBtn.gameObject.SetActive(false);
            m_challengePlayer = _challengePlayer;

            GS2C_ListDuel t_duelData = Singleton<GameDataManager>.Instance.GetServerData<GS2C_ListDuel>();
            // The player's own guard heroes are shown alongside each opponent formation, split
            // four per formation like the opponent's.
            List<pdata.Hero> serData = GameDataManager.ConvertServerObjList<pdata.Hero>(t_duelData.GuardHeroes, null);
            for (int i = 0; i < Formation.Length; ++i) {
                RefreshOtherHeroList(Formation[i].HeroList, i);
                // Byte i of the opponent's Guard gives that formation's live count. A formation
                // with zero live guards cannot be challenged.
                int t_guardLive = (m_challengePlayer.Guard & (255 << (i * 8))) >> (i * 8);
                Formation[i].Live = t_guardLive;
                Formation[i].CanChallenge = t_guardLive > 0;
                int t_startIdx = i * 4;
                Formation[i].SetOwnFormation(serData.GetRange(t_startIdx, Mathf.Min(4, serData.Count - t_startIdx)));
                UIEventListener.Get(Formation[i].OperationBtn.gameObject).onClick = FormationChallengeBtnEvt;
            }
            string t_str = LocalText.GetString(eTextID.eDUEL_CHALLENGE_DESC, Utils.GetVipColorName(m_challengePlayer.Vip, m_challengePlayer.Name), m_challengePlayer.Debuff, m_challengePlayer.DuelCoin);
            StartDuelDesc.SetText(t_str);

            HeroList.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Checks run in this order: enough earned duel coins, then which formation's button was
    /// pressed, then whether free challenges remain. Only a confirmed dialog sends the request.
    /// </summary>
    void FormationChallengeBtnEvt(GameObject _obj) {
        GS2C_ListDuel t_duelData = Singleton<GameDataManager>.Instance.GetServerData<GS2C_ListDuel>();
        PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();

        if (t_duelData.EarnDuelCoins < t_entry.DuelChallengeCoin) {
            Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(LocalText.GetString(eTextID.eDUEL_CHALLENGE_BAO, t_entry.DuelChallengeCoin), UILabel.UIColorType.NothingColor);
            return;
        }

        for (int i = 0; i < Formation.Length; ++i) {
            if (Formation[i].OperationBtn.gameObject == _obj) {
                int t_challengeFormationIdx = i;
                string t_str;
                // Once the free challenges are used up, the player needs DuelChallengeMoreGold.
                // Without it the method returns with no dialog, and the prompt text includes the
                // gold cost.
                if (t_entry.dChallengeNum >= t_entry.DuelChallengeNum) {
                    if (!Singleton<GameDataManager>.Instance.TestHasEnoughGold(t_entry.DuelChallengeMoreGold)) {
                        return;
                    }
                    // The formation number shown to the player is 1-based.
                    t_str = LocalText.GetString(eTextID.eCHALLENGE_ASK_1, t_entry.DuelChallengeNum, t_entry.DuelChallengeMoreGold, t_entry.DuelChallengeCoin, Utils.GetVipColorName(m_challengePlayer.Vip, m_challengePlayer.Name), t_challengeFormationIdx + 1, m_challengePlayer.DuelCoin);
                } else {
                    // The first argument is the free challenges left. With DuelChallengeNum 5 and
                    // dChallengeNum 2, it shows 3.
                    t_str = LocalText.GetString(eTextID.eCHALLENGE_ASK_2, t_entry.DuelChallengeNum - t_entry.dChallengeNum, t_entry.DuelChallengeNum, t_entry.DuelChallengeCoin, Utils.GetVipColorName(m_challengePlayer.Vip, m_challengePlayer.Name), t_challengeFormationIdx + 1, m_challengePlayer.DuelCoin);
                }
                GUIDialog.PopupYesNoDialog(t_str, () => {
                    GUILoading.Show();
                    // Sends the challenge count as it stood when the dialog opened, along with the
                    // opponent and the 0-based formation index.
                    Singleton<NetSender>.Instance.Request_C2GS_StartDuel(t_entry.dChallengeNum, m_challengePlayer, t_challengeFormationIdx);
                }, null);
                break;
            }
        }
    }

    /// <summary>
    /// Rebuilds one list from the opponent's Formation entries _teamIdx*4 to _teamIdx*4+3, as
    /// simplified heroes with blank AP and HP labels.
    /// </summary>
    void RefreshOtherHeroList(UIScrollList _list, int _teamIdx) {
        _list.ClearList(true);
        for (int i = 0; i < 4; ++i) {
            proto.SkillLevel t_ser = m_challengePlayer.Formation[_teamIdx * 4 + i];
            FightHeroItem t_item = (FightHeroItem)GameObject.Instantiate(Singleton<Globals>.Instance.MEffectManager.FightHeroItemPrefab);
            t_item.HeroData = UnionFightListMenu.GetSimpleHero(GameDataManager.ConvertServerToClient<pdata.SkillLevel>(t_ser, null));
            _list.AddItem(t_item);
            t_item.HeaderSlot.APText.text = string.Empty;
            t_item.HeaderSlot.HPText.text = string.Empty;

            // The first and fourth slots also hide the HeroHeaderPS object and the type icon.
            if (i == 0 || i == 3) {
                t_item.HeaderSlot.HeroHeaderPS.gameObject.SetActive(false);
                t_item.HeaderSlot.TypeIcon.gameObject.SetActive(false);
            }
        }
        _list.ArrageItems(false, false);
    }

    void FormationListHeroItemSelected(UIListItem _item) {        
        if (m_currState == DuelState.PrepareHeroes) {
            // Finds the formation that holds the tapped item through its parent scroll list.
            UIScrollList t_list = _item.GetComponentInParent<UIScrollList>();
            for (int i = 0; i < Formation.Length; ++i) {
                DuelHeroList formation = Formation[i];
                if (formation.HeroList == t_list) {
                    FightHeroItem t_curitem = (FightHeroItem)_item;
                    for (int j = 0; j < HeroList.Count; ++j) {
                        HeroListItem t_heroListItem = (HeroListItem)HeroList.GetItem(j);
                        // Matches by hero Id and turns the fight flag back off in the main list,
                        // so the hero can be placed again.
                        if (t_heroListItem.HeroData.Id.Equals(t_curitem.HeroData.Id)) {
                            t_heroListItem.HeaderSlot.SetFightEnable(false);
                            break;
                        }
                    }
                    formation.HeroList.RemoveItem(_item);
                    formation.HeroList.ArrageItems(false, false);
                    // Recomputed after removal, so the formation that just lost a hero can become
                    // the flashing one again.
                    SelectFlashHeroList();
                    StartFightHeroesMoveAni(_item, HeroList);
                    break;
                }
            }
        } else if (m_currState == DuelState.Check) {
            FightHeroItem t_curitem = (FightHeroItem)_item;
            // In Check, tapping a formation hero only opens its info popup at the item's screen
            // position.
            GUIChaInfo.ShowCharInfo(t_curitem.HeroData, t_curitem.PassiveSkillAttr, GUIManager.GetUIScreenPos(t_curitem));
        }
    }

    /// <summary>
    /// Recomputes the flags from the current counts. Only the first formation with fewer than four
    /// heroes flashes, and entry is enabled only when every formation has four. With counts 4, 2,
    /// 0, formation 1 flashes and entry stays disabled.
    /// </summary>
    void SelectFlashHeroList() {
        foreach (DuelHeroList formation in Formation) {
            formation.Flash = false;
            formation.Prepared = false;
        }
        foreach (DuelHeroList formation in Formation) {			
            if (formation.HeroList.Count < 4) {
                formation.Flash = true;
                break;
            }
        }
        bool t_canEnter = true;
        foreach (DuelHeroList formation in Formation) {
            formation.Prepared = formation.HeroList.Count >= 4;
            t_canEnter = formation.Prepared && t_canEnter;
        }
        EnterDuelBtn.isEnabled = t_canEnter;
    }

    /// <summary>
    /// Returns the total placed across formations. When a list is passed, it also appends each
    /// placed hero in formation order.
    /// </summary>
    int GetPrepareDuelHeroes(List<pdata.Hero> _list = null) {
        int t_num = 0;
        foreach (DuelHeroList formation in Formation) {
            t_num += formation.HeroList.Count;
            if (_list != null) {
                for (int i = 0; i < formation.HeroList.Count; ++i) {
                    _list.Add(((FightHeroItem)formation.HeroList.GetItem(i)).HeroData);
                }
            }
        }
        return t_num;
    }

    /// <summary>
    /// Returns the first flashing formation, or null when none flashes, as after every formation
    /// reaches four.
    /// </summary>
    DuelHeroList GetFlashHeroList() {
        foreach (DuelHeroList formation in Formation) {
            if (formation.Flash) {
                return formation;
            }
        }
        return null;
    }

    protected override void HeroItemTappedEvent(HeroListItem _item) {
        if (m_defaultSelected) {
            return;
        }
        if (m_currState == DuelState.PrepareHeroes) {
            int t_preparedNum = GetPrepareDuelHeroes();
            // Acts only while fewer than 12 heroes are placed and this hero is not already marked
            // as in use.
            if (t_preparedNum < 12 && !_item.HeaderSlot.IsFightEnabled()) {
                DuelHeroList t_formationList = GetFlashHeroList();
                if (t_formationList != null) {
                    StartFightHeroesMoveAni(_item, t_formationList);
                    // The formation is rebuilt from its existing items plus the new one, sorted
                    // with GetFightHeroItemCmp, so the order does not depend on tap order.
                    List<FightHeroItem> t_new = new List<FightHeroItem>();                    
                    for (int i = 0; i < t_formationList.HeroList.Count; ++i) {
                        t_new.Add((FightHeroItem)t_formationList.HeroList.GetItem(i));
                    }
                    FightHeroItem t_targetItem = (FightHeroItem)GameObject.Instantiate(Singleton<Globals>.Instance.MEffectManager.FightHeroItemPrefab);
                    t_targetItem.HeroData = _item.HeroData;
                    t_new.Add(t_targetItem);
                    t_new.Sort(GetFightHeroItemCmp());

                    t_formationList.HeroList.ClearList(false);
                    foreach (FightHeroItem fightItem in t_new) {
                        t_formationList.HeroList.AddItem(fightItem);
                    }
                    t_formationList.HeroList.ArrageItems(false, false);

                    // Runs after the add, so a formation that now holds four hands the flash to
                    // the next unfilled one.
                    SelectFlashHeroList();
                    // Marked last, so a second tap on the same hero fails the check and is not
                    // placed twice.
                    _item.HeaderSlot.SetFightEnable(true);
                }
            }
        }
    }

    public override void Close() {
        // Shows GUIDuel again, undoing the hide done in Show.
        base.Close();
        Singleton<Globals>.Instance.MGUIManager.ShowWindow<GUIDuel>(false);
    }
}

/*
 * Shows the union fight match screen: both sides' fighter lists, score, combat totals, a countdown
 * and the player's own reward. RefreshData reads the client-side UnionListData and PlayerEntry
 * from GameDataManager, fills the labels according to the fight state, rebuilds both scroll lists
 * through RefreshList and decides which buttons are visible. Update then advances the countdown
 * from the m_remainTime that RefreshData set. Picking a row in either list opens ChallengeMenu,
 * with true for the own list and false for the opponent list. The buttons open the lineup window
 * or, after a confirmation, send a quit request.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Timers;
using System;
using UnityEngine;
using pdata;
using proto;
using PlayerEntry = pdata.PlayerEntry;
using UnionCandidate = pdata.UnionCandidate;
using UnionFighter = pdata.UnionFighter;
using UnionListData = pdata.UnionListData;

public class UnionFList : MonoBehaviour
{
    public UILabel Title;
    public UILabel Title1;
    public UILabel Title2;
    public UILabel OwnCombat;
    public UILabel OpponentCombat;
    public UILabel DownCounter;
    public UIScrollList OwnList;
    public UIScrollList OpponentList;
    public UnionFListItem FightListItemPrefab;
    public UILabel MyRewardText;
    public UIButton ChangeMyLineupBtn;
    public UIButton QuitBtn;
    public UnionFightListMenu ChallengeMenu;

    /// <summary>
    /// Seconds accumulated by Update since the last RefreshData; m_downcountInt holds its floor so
    /// the label is redrawn only once per whole second.
    /// </summary>
    float m_downcounter = 0;
    /// <summary>
    /// Seconds left when RefreshData ran; Update does nothing while this is zero or negative.
    /// </summary>
    int m_remainTime = 0;
    int m_downcountInt = 0;
    /// <summary>
    /// Guards Awake because RefreshData calls it directly, possibly before Unity does, and handlers
    /// must not be registered twice.
    /// </summary>
    bool m_awake = false;
    public void Awake()
    {
        if (m_awake)
        {
            return;
        }
        m_awake = true;

        OpponentList.SetSelectChangeEvent(OpponentListSelectChanged);
        UIEventListener.Get(ChangeMyLineupBtn.gameObject).onClick = BtnEvent;
        UIEventListener.Get(QuitBtn.gameObject).onClick = BtnEvent;
        OwnList.SetSelectChangeEvent(this.OwnListSelChangeEvt);
        OpponentList.SetSelectChangeEvent(this.OpponentListSelChangeEvt);
    }

    public void RefreshData()
    {
        Awake();
        UnionListData t_listData = Singleton<GameDataManager>.Instance.GetClientData<UnionListData>();
        PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
        bool t_joined = false; //是否已参加六诞(不包括报名阶段)
        // "Joined" means the player's Pid appears in the fighter list; candidates alone do not
        // count.
        if (t_listData.Fighters.Find(f => f.Pid.Equals(t_entry.Pid)) != null)
        {
            t_joined = true;
        }
        // The quit button appears only in the preparation phase, and only for a player who is on
        // the fighter list.
        if (t_listData.State == proto.UnionFState.UnionFPrepare)
        {
            QuitBtn.gameObject.SetActive(t_joined);
        }
        else
        {
            QuitBtn.gameObject.SetActive(false);
        }

        // The countdown is cleared before the state checks so that closed, queued and prepare states
        // leave Update idle.
        m_remainTime = 0;
        m_downcounter = 0;
        m_downcountInt = 0;
        if (t_listData.State == proto.UnionFState.UnionFEmpty || t_listData.State == proto.UnionFState.UnionFQueue)
        {
            Title.text = string.Empty; 
            Title1.text = "--";
            Title2.text = string.Empty;
            // These placeholders cover both the empty and the queued state, and both lists are
            // cleared so no stale rows remain.
            OwnCombat.text = LocalText.GetString(6219, "--");
            OpponentCombat.text = LocalText.GetString(6220, "--");
            DownCounter.text = LocalText.GetString(6140, "--");
            MyRewardText.text = LocalText.GetString(6139, "--");
            OwnList.ClearList(true);
            OpponentList.ClearList(true);
        }
        else
        {
            Title.text = LocalText.GetString(6141, t_listData.Name, t_listData.TowerLev);
            // FType 0 shows Combat1 and any other FType shows Combat; the opponent label below
            // follows the same rule.
            OwnCombat.text = LocalText.GetString(6219, t_listData.FType == 0 ? t_listData.Combat1 : t_listData.Combat);
            // Own score first, then the paired union's, for example "3:1".
            Title1.text = t_listData.FScore + ":" + t_listData.PairUnion.FScore;
            Title1.ColorType = UILabel.UIColorType.NewColor8H;
            Title2.text = LocalText.GetString(6215, t_listData.PairUnion.TowerLev, t_listData.PairUnion.Name);
            OpponentCombat.text = LocalText.GetString(6220, t_listData.FType == 0 ? t_listData.PairUnion.Combat1 : t_listData.PairUnion.Combat);
            if (t_listData.State == proto.UnionFState.UnionFPrepare)
            {
                DownCounter.text = LocalText.GetString(6140, "--");
                MyRewardText.text = LocalText.GetString(6139, "--");
            }
            else
            {
                // A positive result starts the Update countdown, but the label is first written
                // only after one whole second has accumulated; a result of zero or less leaves
                // Update idle.
                m_remainTime = t_entry.RTime - Singleton<Globals>.Instance.MStart.GetServerGMTTime();
                if (t_joined)
                {
                    // Builds three "name:value" pairs separated by spaces, then wraps them in one
                    // localized reward string.
                    StringBuilder t_sb = new StringBuilder();
                    t_sb.Append(LocalText.GetString(117)).Append(":").Append(t_entry.UFWinHonor).Append(" ");
                    t_sb.Append(LocalText.GetString(189)).Append(":").Append(t_entry.UFWinFeat).Append(" ");
                    t_sb.Append(LocalText.GetString(6029)).Append(":").Append(t_entry.UFWinContri);
                    MyRewardText.text = LocalText.GetString(6139, t_sb.ToString());
                }
                else
                {
                    MyRewardText.text = "--";
                }
            }
            // RefreshList also marks already attacked opponents and highlights the player's own
            // row.
            RefreshList(OwnList, t_listData.Fighters);
            RefreshList(OpponentList, t_listData.PairUnion.Fighters);
        }
        //判断是否能修改阵容
        bool t_canChange = false;
        // In any non-empty state, the lineup can be changed by a listed fighter or, failing that,
        // by a listed candidate.
        if (t_listData.State != proto.UnionFState.UnionFEmpty)
        {
            foreach (UnionFighter t_fighter in t_listData.Fighters)
            {
                if (t_fighter.Pid.Equals(t_entry.Pid))
                {
                    t_canChange = true;
                    break;
                }
            }
            //没入选,判断是否有资格报名
            if (!t_canChange)
            {
                foreach (UnionCandidate t_candidate in t_listData.UnionCandidate)
                {
                    if (t_candidate.Pid.Equals(t_entry.Pid))
                    {
                        t_canChange = true;
                        break;
                    }
                }
            }
        }
        ChangeMyLineupBtn.gameObject.SetActive(t_canChange);
    }

    void RefreshList(UIScrollList _list, List<UnionFighter> _data)
    {
        // Compares by reference to decide whether this call fills the opponent list.
        bool t_isOpponent = _list == OpponentList;
        PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
        // Stays -1 for the opponent list, and for the own list when the player is not on it.
        int t_findIndex = -1;
        _list.ClearList(true);
        for (int i = 0; i < _data.Count; i++)
        {
            UnionFighter t_fData = _data[i];
            UnionFListItem t_listItem = (UnionFListItem)Instantiate(FightListItemPrefab);
            // Setting FighterData redraws the row, including Name, so the "*" prefix below has to
            // come after this assignment or it would be overwritten.
            t_listItem.FighterData = t_fData;
            // Ranks are 1-based: the first fighter shows "1".
            t_listItem.RankLabel.text = (i + 1).ToString();
            if (t_isOpponent)
            {
                //对手列表检查自己是否挑战了该成员
                if (t_entry.UnionFAttacked.Contains(t_fData.Pid))
                {
                    t_listItem.Name.text = "*" + t_listItem.Name.text;
                }
            }
            else if (t_entry.Pid.Equals(t_fData.Pid))
            {
                //自己列表找出自己
                t_findIndex = _data.IndexOf(t_fData);
            }
            _list.AddItem(t_listItem);
        }
        // Layout runs once, after every row has been added.
        _list.ArrageItems(false, true);
        _list.FlashListItem(t_findIndex);
    }

    void OwnListSelChangeEvt(UIListItem _item)
    {
        // Both list handlers assume every row is a UnionFListItem, since only that prefab is
        // added.
        UnionFListItem t_fItem = (UnionFListItem)_item;
        ChallengeMenu.Show(t_fItem.FighterData, true);
    }

    void OpponentListSelChangeEvt(UIListItem _item)
    {
        UnionFListItem t_fItem = (UnionFListItem)_item;
        ChallengeMenu.Show(t_fItem.FighterData, false);
    }

    void OpponentListSelectChanged(UIListItem _item)
    {
    }

    void BtnEvent(GameObject _btn)
    {
        if (_btn == ChangeMyLineupBtn.gameObject)
        {
            // The window is set to lineup mode inside the creation callback, once the window
            // exists.
            Singleton<Globals>.Instance.MGUIManager.CreateWindow<GUIUnionFHero>((_gui) =>
            {
                _gui.SetLineupOrChallenge(true);
            });
        }
        else if (_btn == QuitBtn.gameObject)
        {
            //退出
            UnionListData t_listData = Singleton<GameDataManager>.Instance.GetClientData<UnionListData>();
            // With no candidates, the player sees a prompt and no confirmation dialog or request
            // is made.
            if (t_listData.UnionCandidate.Count == 0)
            {
                Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(6148, UILabel.UIColorType.NothingColor, 3);
                return;
            }
            GUIDialog.PopupYesNoDialog(6149, () =>
            {
                // PlayerEntry is read again at confirmation time, not when the button was pressed.
                PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
                Singleton<NetSender>.Instance.Request_C2GS_UnionFExchange(t_entry.Pid, null);
            });
        }
    }

    public void Update()
    {
        if (m_remainTime > 0)
        {
            m_downcounter += Time.deltaTime;
            // Example: with m_remainTime 3600 and 1.2 s accumulated, t_tmp is 1, so the label is
            // formatted from 3599 and is not redrawn again until 2.0 s.
            int t_tmp = Mathf.FloorToInt(m_downcounter);
            if (t_tmp != m_downcountInt)
            {
                m_downcountInt = t_tmp;
                DownCounter.text = LocalText.GetString(6140, Utils.TimeStampFormat(m_remainTime - m_downcountInt, "HH:mm:ss"));
            }
        }
    }

}

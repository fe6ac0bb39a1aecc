/*
 * Chat message entry for a union join application, showing the applicant's name, combat and date
 * with agree and disagree buttons. Setting JoinData initializes the base chat message and rebuilds
 * the text. Each button first asks for confirmation in a yes/no dialog. Only on yes does it send a
 * join request carrying the player's union id and the applicant's Pid.
 */
using proto;
using UnityEngine;

public class UnionJoin : ChatMessage
{
    public UIButton AgreeBtn;
    public UIButton DisagreeBtn;
    public Transform BtnsParent;

    private UnionJoinData m_joinData;

    public UnionJoinData JoinData
    {
        get { return m_joinData; }
        set { m_joinData = value; RefreshData(); }
    }

    public void Awake()
    {
        UIEventListener.Get(AgreeBtn.gameObject).onClick = BtnEvt;
        UIEventListener.Get(DisagreeBtn.gameObject).onClick = BtnEvt;
    }

    /// <summary>
    /// Both buttons share this handler and are told apart by their game objects. The two requests
    /// differ only in the final flag, which is false for agree and true for disagree.
    /// </summary>
    private void BtnEvt(GameObject _btn)
    {
        if (_btn == AgreeBtn.gameObject)
        {
            string t_text = LocalText.GetString(eTextCommon.N_6088, new object[] 
                    {
                        Utils.GetVipColorName(JoinData.Vip, JoinData.Name)
                    });
            GUIDialog.PopupYesNoDialog(t_text,
                delegate()
                {
                    pdata.PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>();
                    Singleton<NetSender>.Instance.Request_C2GS_UnionJoin(t_entry.UnionId, JoinData.Pid, null, false);
                }, null);
        }
        else if (_btn == DisagreeBtn.gameObject)
        {
            string t_text = LocalText.GetString(eTextCommon.N_6089, new object[] 
                    {
                        Utils.GetVipColorName(JoinData.Vip, JoinData.Name)
                    });
            GUIDialog.PopupYesNoDialog(t_text,
                delegate()
                {
                    pdata.PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>();
                    Singleton<NetSender>.Instance.Request_C2GS_UnionJoin(t_entry.UnionId, JoinData.Pid, null, true);
                }, null);
        }
    }

    public void RefreshData()
    {
        // Initializes the base message on the union channel with the applicant's name, Pid and VIP
        // level.
        Init(proto.ChatChannel.Union, JoinData.Name, "", JoinData.Pid, 0, JoinData.Vip, null);

        string t_dateStr = Utils.TimeStampFormat(JoinData.Date, "yyyy-MM-dd HH:mm");
        string t_msg = LocalText.GetString(eTextCommon.N_6090, new object[] 
        {
            Utils.GetVipColorName(JoinData.Vip, JoinData.Name),
            JoinData.Combat,
            t_dateStr
        });

        TextLabel.text = t_msg.ToString();

        // The label is measured before any padding is added, so the buttons sit just below the
        // message text at its pixel height.
        BtnsParent.localPosition = new Vector3(0, -TextLabel.pixelSize.y, -1);

        // Three blank lines then lengthen the label, leaving room for the buttons placed under the
        // text.
        t_msg += "\n\n\n";
        TextLabel.text = t_msg.ToString();
    }
}

/*
 * Detail panel for a union picked from the union list, showing its name with the VIP-colored
 * creator name, its public note and a join button. Show stores the union that the join handler
 * later checks and asks to join.
 */
using proto;
using pdata;
using PlayerEntry = pdata.PlayerEntry;
using UnionListData = proto.UnionListData;

public class UnionListDetail : PopupPanel
{
    public UILabel UnionName;
    public ScrollTextArea UnionPubNote;
    public UIButton UnionJoinBtn;
    
    private UnionListData m_currCheckUnion;
    
    public override void Awake()
    {
        base.Awake();

        PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
        // This check runs only once, in Awake: a player who already has a union id never gets the
        // join button.
        if (!string.IsNullOrEmpty(t_entry.UnionId))
        {
            UnionJoinBtn.gameObject.SetActive(false);
        }

        UIEventListener.Get(UnionJoinBtn.gameObject).onClick = delegate(UnityEngine.GameObject go)
        {
            // The player entry fetched in Awake is captured here. Before the request is sent, the
            // union must have a free member slot and the player's total combat must reach the
            // minimum.
            if (m_currCheckUnion.MemberNum >= t_entry.UnionMaxMemberNum)
            {
                Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(eTextCommon.N_6018,
                    UILabel.UIColorType.NothingColor, 3);
                return;
            }
            if (t_entry.TotalCombat < t_entry.UnionMinJoinTotalCombat)
            {
                Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(LocalText.GetString(
                    eTextCommon.N_6103, new object[] 
                    {
                        t_entry.UnionMinJoinTotalCombat,
                        t_entry.TotalCombat
                    }),
                    UILabel.UIColorType.NothingColor, 3);
                return;
            }
            Singleton<NetSender>.Instance.Request_C2GS_UnionJoin(m_currCheckUnion.UnionId, null, null, false);
        };
    }
    
    public void Show(UnionListData _unionData)
    {
        Popup();
        m_currCheckUnion = _unionData;
        UnionName.text = _unionData.Name + " (" + Utils.GetVipColorName(_unionData.CreatorVIP,
                            _unionData.CreatorName) + ")";
        // Line breaks in the note are stored as "$n" and are turned into newlines for display.
        UnionPubNote.SetText(_unionData.PubNote.Replace("$n", "\n"), true);
    }
}

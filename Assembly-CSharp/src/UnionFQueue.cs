/*
 * Shows the union fight queue and lets the union's creator or vice-creator enter or leave it.
 * RefreshData lists the server's queue entries, highlights the player's own union, and shows
 * either the queue buttons (state empty) or the cancel button (state queued), and only to those
 * two roles. The two queue buttons call StartQueue with fight type 0 or 1, which checks the
 * union's activity and member thresholds before a confirmation dialog sends the request. The auto
 * button only opens AutoQueuePanel.
 */
using System.Text;
using System.Timers;
using System;
using UnityEngine;
using pdata;
using proto;
using PlayerEntry = pdata.PlayerEntry;
using UnionListData = pdata.UnionListData;

public class UnionFQueue : MonoBehaviour
{
    public UIScrollList MainList;
    public UnionFQueueItem QueueItemPrefab;
    public GameObject QueueBtnParent;
    public GameObject CancelBtnParent;
    public UIButton Queue10Btn;
    public UIButton Queue20Btn;
    public UIButton CancelBtn;
    public UIButton AutoQueueBtn;
    public UnionAutoQueue AutoQueuePanel;

    bool m_awake = false;
    public void Awake()
    {
        if (m_awake)
        {
            return;
        }
        m_awake = true;
        
        UIEventListener.Get(Queue10Btn.gameObject).onClick = BtnEvent;
        UIEventListener.Get(Queue20Btn.gameObject).onClick = BtnEvent;
        UIEventListener.Get(CancelBtn.gameObject).onClick = BtnEvent;
        UIEventListener.Get(AutoQueueBtn.gameObject).onClick = BtnEvent;
    }

    public void RefreshData()
    {
        Awake();
        PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
        GS2C_UnionFightPanel t_queueData = Singleton<GameDataManager>.Instance.GetServerData<GS2C_UnionFightPanel>();
        MainList.ClearList(true);
        // Stays -1 when the player's union is not in the queue.
        int t_index = -1;
        foreach (GS2C_UnionFightPanel.UnionQueueData t_singleData in t_queueData.QueueList)
        {
            UnionFQueueItem t_listItem = (UnionFQueueItem)Instantiate(QueueItemPrefab);
            t_listItem.UnionData = t_singleData;
            if (t_singleData.UnionId.Equals(t_entry.UnionId))
            {
                t_index = t_queueData.QueueList.IndexOf(t_singleData);
            }
            MainList.AddItem(t_listItem);
        }
        MainList.ArrageItems(false, true);
        MainList.FlashListItem(t_index);

        UnionListData t_unionList = Singleton<GameDataManager>.Instance.GetClientData<UnionListData>();
        // Both groups are hidden first, so other members and other states see neither.
        CancelBtnParent.SetActive(false);
        QueueBtnParent.SetActive(false);
        if (t_unionList.CreatorPid.Equals(t_entry.Pid) || t_unionList.ViceCreator.Equals(t_entry.Pid))
        {
            //只有盟主和副盟主有操作权
            if (t_queueData.UnionData.State == proto.UnionFState.UnionFEmpty)
            {
                QueueBtnParent.SetActive(true);
            }
            else if (t_queueData.UnionData.State == proto.UnionFState.UnionFQueue)
            {
                CancelBtnParent.SetActive(true);
            }
        }
    }

    void StartQueue(int _fType)
    {
        PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
        UnionListData t_unionList = Singleton<GameDataManager>.Instance.GetClientData<UnionListData>();
        // Example: if 500 activity is required and the union has 420, a prompt shows both numbers
        // and nothing is sent.
        if (t_unionList.TotalAct < t_entry.UnionFightStartAct)
        {
            Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(LocalText.GetString(6121, t_entry.UnionFightStartAct, t_unionList.TotalAct), UILabel.UIColorType.NothingColor, 3f);
            return;
        }
        // _fType indexes the per-type member threshold, so it must be 0 or 1 to match the two
        // queue buttons.
        if (t_unionList.MemberNum1 < t_entry.UnionFightMemberNum[_fType])
        {
            Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(LocalText.GetString(6122, t_entry.UnionFightMemberNum[_fType]), UILabel.UIColorType.NothingColor, 3f);
            return;
        }
        string t_dialogText = LocalText.GetString(6123, t_entry.UnionFightStartAct, t_entry.UnionFightMemberNum[_fType]);
        GUIDialog.PopupYesNoDialog(t_dialogText, () =>
        {
            Singleton<NetSender>.Instance.Request_C2GS_UnionFQueue(_fType);
        });
    }

    void BtnEvent(GameObject _btn)
    {
        if (_btn == Queue10Btn.gameObject)
        {
            StartQueue(0);
        }
        else if (_btn == Queue20Btn.gameObject)
        {
            StartQueue(1);
        }
        else if (_btn == CancelBtn.gameObject)
        {
            PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
            UnionListData t_unionList = Singleton<GameDataManager>.Instance.GetClientData<UnionListData>();
            // The cancel text uses the member threshold for the union's current FType together
            // with UnionFightCancelAct.
            string t_dialogText = LocalText.GetString(6125, t_entry.UnionFightMemberNum[t_unionList.FType], t_entry.UnionFightCancelAct);
            GUIDialog.PopupYesNoDialog(t_dialogText, () =>
            {
                // Cancel uses the same request as joining, with type 0 and the true flag.
                Singleton<NetSender>.Instance.Request_C2GS_UnionFQueue(0, true);
            });
        }
        else if (_btn == AutoQueueBtn.gameObject)
        {
            AutoQueuePanel.Show();
        }
    }

}

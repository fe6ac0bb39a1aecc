/*
 * Splits the union's fight log into attack and defend lists based on each entry's AttackOrDefend
 * flag. Picking a row opens LogDetailPopup for that entry. Awake is guarded so that RefreshData
 * can call it first without registering the handlers twice.
 */
using pdata;
using UnityEngine;

public class UnionFLog : MonoBehaviour
{
    public UIScrollList AttackLogList;
    public UIScrollList DefendLogList;
    public UnionFLogPopup LogDetailPopup;
    public UnionFLogItem LogItemPrefab;

    private bool m_awake;
    public void Awake()
    {
        if (m_awake)
        {
            return;
        }
        m_awake = true;

        AttackLogList.SetSelectChangeEvent(ListSelChangeEvt);
        DefendLogList.SetSelectChangeEvent(ListSelChangeEvt);
    }

    public void RefreshData()
    {
        Awake();
        UnionListData t_data = Singleton<GameDataManager>.Instance.GetClientData<UnionListData>();
        // Both lists are cleared, so each refresh rebuilds them from the current FightLog.
        AttackLogList.ClearList(true);
        DefendLogList.ClearList(true);
        foreach (UnionFightLog t_log in t_data.FightLog)
        {
            UnionFLogItem t_listItem = (UnionFLogItem)Instantiate(LogItemPrefab);
            t_listItem.LogData = t_log;
            if (t_log.AttackOrDefend)
            {
                // Each row is added at index 0 instead of being appended.
                AttackLogList.AddItem(t_listItem, 0);
            }
            else
            {
                DefendLogList.AddItem(t_listItem, 0);
            }
        }
        AttackLogList.ArrageItems(false, true);
        DefendLogList.ArrageItems(false, true);
    }

    void ListSelChangeEvt(UIListItem _item)
    {
        // Null items and deselection events are ignored, so only a newly selected row opens the
        // popup.
        if (_item != null && _item.Selected)
        {
            LogDetailPopup.Show(((UnionFLogItem)_item).LogData);
        }
    }

}

/*
 * Shows one fight log entry as a single text row. ParseFightLogText is static so that
 * UnionFLogPopup can build the same description.
 */
using System.Text;
using System.Timers;
using UnityEngine;
using proto;
using pdata;
using PlayerEntry = pdata.PlayerEntry;
using UnionFightLog = pdata.UnionFightLog;

public class UnionFLogItem : UIListItem
{
    public UILabel Desc;

    public UnionFightLog LogData
    {
        get
        {
            return (UnionFightLog)Data;
        }
        set
        {
            Data = value;
            RefreshData();
        }
    }

    public void RefreshData()
    {
        Desc.text = ParseFightLogText(LogData);
    }

    public static string ParseFightLogText(UnionFightLog _log)
    {
        PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
        // A victory picks string 6197 and any other result picks 6198.
        string t_result = LocalText.GetString(_log.Result == EndCopyResult.ECOPY_RESULT_VICTORY ? 6197 : 6198);
        // The tower index is shown 1-based while it is below UnionFightTowerNum; with a count of
        // 3, Towers 0 shows "1" and Towers 3 shows "--".
        string t_towerText = _log.Towers < t_entry.UnionFightTowerNum ? (_log.Towers + 1).ToString() : "--";
        if (_log.AttackOrDefend)
        {
            // The attack string gets attacker, defender, then tower; the defend string below gets
            // defender, tower, then attacker, so both lead with the player's own side.
            return LocalText.GetString(6195, t_result, Utils.GetVipColorName(_log.AttackerVip, _log.AttackerName),
                Utils.GetVipColorName(_log.DefenderVip, _log.DefenderName), t_towerText, Utils.TimeStampFormat(_log.Time, "MM-dd HH:mm"));
        }
        else
        {
            return LocalText.GetString(6196, t_result, Utils.GetVipColorName(_log.DefenderVip, _log.DefenderName),
                t_towerText, Utils.GetVipColorName(_log.AttackerVip, _log.AttackerName), Utils.TimeStampFormat(_log.Time, "MM-dd HH:mm"));
        }
    }
}

/*
 * Shows one union's queue entry as a row: name, combat, fight type text and win/fail record.
 * Setting UnionData stores the value and fills the labels; a null value is stored but the labels
 * keep their previous text.
 */
using System.Text;
using System.Timers;
using UnityEngine;
using proto;
using pdata;

public class UnionFQueueItem : UIListItem
{
    public UILabel UnionName;
    public UILabel Combat;
    public UILabel FighterNum;
    public UILabel Result;

    public GS2C_UnionFightPanel.UnionQueueData UnionData
    {
        get
        {
            return (GS2C_UnionFightPanel.UnionQueueData)Data;
        }
        set
        {
            Data = value;
            if (value != null)
            {
                UnionName.text = UnionData.UnionName;
                // A negative combat shows "--"; negative wins or fails below show "-".
                Combat.text = UnionData.Combat >= 0 ? UnionData.Combat.ToString() : "--";
                // FType 0 selects string 6114, and any other value selects 6115.
                FighterNum.text = LocalText.GetString(UnionData.FType == 0 ? 6114 : 6115);
                Result.text = LocalText.GetString(6120, UnionData.FWins >= 0 ? UnionData.FWins.ToString() : "-", UnionData.FFails >= 0 ? UnionData.FFails.ToString() : "-");
            }
        }
    }
}

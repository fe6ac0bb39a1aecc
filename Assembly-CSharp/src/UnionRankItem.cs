/*
 * Rank row that adds a win/loss label unpacked from the rank value.
 */
using UnityEngine;
using proto;

public class UnionRankItem : RankListItem
{
    public UILabel Result;

    override public void SetRankValue(int _index, proto.GS2C_Rank.RankValue _value, proto.RankType _type, pdata.PlayerEntry _entry)
    {
        base.SetRankValue(_index, _value, _type, _entry);

        // Value2 packs wins above bit 16 and losses in the low 16 bits. For example, 0x00050003
        // gives 5 wins and 3 losses.
        int winCount = _value.Value2 >> 16;
        int lostCount = _value.Value2 & ((1 << 16) - 1);

        Result.text = LocalText.GetString(6120, winCount, lostCount);
    }
}

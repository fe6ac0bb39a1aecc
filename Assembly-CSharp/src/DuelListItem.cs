/*
 * Fills one row of the duel opponent list from a server duel player record and the local player's
 * entry. The row flags players in the local player's union, hides the coin figure on the player's
 * own row, and shows remaining guards out of a per-formation maximum.
 */
using System;
using pdata;
using UnityEngine;
using proto;

public class DuelListItem : UIListItem
{
    public	UILabel		Name;
    public	UILabel		Combat;
    public	UILabel		GuardRemain;
	public	UILabel		Debuff;
	public	UILabel		GrabableCoin;
    public  UILabel     BeenAttacked;

	/// <summary>
	/// Casts the base item's Data, so it is only valid after RefreshDuelData has stored a
	/// DuelPlayer there.
	/// </summary>
	public	GS2C_ListDuel.DuelPlayer PlayerData{ get { return (GS2C_ListDuel.DuelPlayer)Data; } }

    public void RefreshDuelData(GS2C_ListDuel.DuelPlayer _playerData, pdata.PlayerEntry _entry)
    {
		Data = _playerData;

		// A "@" marker in a fixed colour goes before the name only when the local player has a
		// non-empty union that matches this player's union.
		if (!string.IsNullOrEmpty(_entry.UnionId) && _entry.UnionId.Equals(PlayerData.UnionId))
		{
            Name.text = UILabel.ParseColorTypeTagString(UILabel.UIColorType.NewColor9H) + "@[-]" + Utils.GetVipColorName(PlayerData.Vip, PlayerData.Name);
		}else
		{
			Name.text = Utils.GetVipColorName( PlayerData.Vip, PlayerData.Name );
		}

		Combat.text		= PlayerData.Combat.ToString();
		Debuff.text		= PlayerData.Debuff.ToString();
        BeenAttacked.text = PlayerData.BeenAttNum.ToString();

		// A row whose Pid equals the local player's Pid is the player's own, so "--" replaces the
		// grabbable coin count.
		if( _playerData.Pid.Equals( _entry.Pid ) )
		{
			GrabableCoin.text = "--";
		}else
		{
			GrabableCoin.text = PlayerData.DuelCoin.ToString();
		}

		// If the guard bytes sum to 5 and DuelFormationLive is 2, the label reads "5/6".
		GuardRemain.text = GetGuardRemainNum( PlayerData.Guard ).ToString() + "/" + _entry.DuelFormationLive * 3;
    }

    /// <summary>
    /// Adds up the four bytes of the packed guard value, lowest first. For example, 0x00010203
    /// gives 3 + 2 + 1 + 0 = 6.
    /// </summary>
    public	static int GetGuardRemainNum( int _guard )
    {
        int count = 0;
        for (int i = 0; i < 4; i++)
        {
            count += (_guard & (0xff << ((i * 8) & 31))) >> ((i * 8) & 31);
        }

        return count;
    }
}

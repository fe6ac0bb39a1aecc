/*
 * List row for one union member, showing the VIP-colored name, combat, and either an activity
 * total or, for recent joiners, a fixed text.
 */
using UnityEngine;
using proto;

public class UnionInfoItem : UIListItem
{
	public UILabel Name;
	public UILabel Activity;
	public UILabel Combat;
	
	public GS2C_UnionInfo.MemberData MemberData
	{
		get { return (GS2C_UnionInfo.MemberData)Data; }
	}
	
	public void SetData(GS2C_UnionInfo.MemberData _data, int _serverTime, int _newbieTime)
	{
		Data = _data;
		RefreshData(_serverTime, _newbieTime);
	}
	
	private void RefreshData(int _serverTime, int _newbieTime)
	{
		Name.text = UILabel.GetVipColorTagStr(MemberData.Vip) + MemberData.Name + "[-]";

		// Example: a server time of 1000, join time of 900 and newbie time of 200 give 100 < 200,
		// so the fixed text is shown instead of activity.
		if (_serverTime - MemberData.JoinTime < _newbieTime)
		{
			Activity.text = LocalText.GetString(eTextCommon.N_6105);
		}
		else
		{
			// Activity is the sum of all UnionAct entries, which is 0 for an empty list.
			int t_act = 0;
			MemberData.UnionAct.ForEach(   delegate (int u)
				{
					t_act += u;
				});
			Activity.text = t_act.ToString();
		}
		Combat.text = MemberData.Combat.ToString();
	}
}

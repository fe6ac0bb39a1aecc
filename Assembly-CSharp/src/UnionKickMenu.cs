/*
 * Popup menu for a chosen union member, showing the name and join date. It enables the kick and
 * operation buttons according to the viewer's rights in the server union info.
 */
using proto;
using pdata;
using PlayerEntry = pdata.PlayerEntry;

public class UnionKickMenu : PopupMenu
{
	public UILabel MemberName;
	public UILabel JoinTime;
	public UIButton KickBtn;
	public UIButton OperationBtn;
	
	private GS2C_UnionInfo.MemberData m_currMember;
	
	public GS2C_UnionInfo.MemberData MemberData
	{
		get { return m_currMember; }
	}
	
	public void Show(GS2C_UnionInfo.MemberData _member)
	{
		m_currMember = _member;
		
		MemberName.text = Utils.GetVipColorName(_member.Vip, _member.Name);
		JoinTime.text = LocalText.GetString(eTextCommon.N_6028, new object[] {
			Utils.TimeStampFormat(_member.JoinTime, "yyyy-MM-dd") });

		GS2C_UnionInfo t_unionInfo = Singleton<GameDataManager>.Instance.GetServerData<GS2C_UnionInfo>();
		PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
		
		bool t_canOp = false;
		bool t_canKick = false;
		
		// Nothing is enabled when viewers select themselves.
		if (!t_entry.Pid.Equals(MemberData.Pid))
		{
			// Only a member without a title can be kicked.
			t_canKick = Singleton<GameDataManager>.Instance.GetUnionMemberTitle(MemberData.Pid) == null;
			// The creator may operate on any other member, and the vice creator on anyone except
			// the creator.
			if (t_unionInfo.UnionData.CreatorPid.Equals(t_entry.Pid))
			{
				t_canOp = true;
			}
			else if (t_unionInfo.UnionData.ViceCreator.Equals(t_entry.Pid)
			         && !t_unionInfo.UnionData.CreatorPid.Equals(MemberData.Pid))
			{
				t_canOp = true;
			}
		}
		
		OperationBtn.isEnabled = t_canOp;
		KickBtn.isEnabled = t_canKick;
		
		// The operation label depends on the member's title state only when the button is enabled.
		// A disabled button always shows the N_6076 text.
		if (t_canOp)
		{
			GUIManager.SetText(OperationBtn, t_canKick
			                   ? eTextCommon.N_6076 : eTextCommon.N_6077);
		}
		else
		{
			GUIManager.SetText(OperationBtn, eTextCommon.N_6076);
		}
		
		Popup(-10000, -10000);
	}
}

/*
 * Panel for assigning a union title to a member. It shows a fixed localized note set in Awake and
 * remembers the member passed to Show for later reads through MemberData.
 */
using proto;
using pdata;
using UnityEngine;

public class UnionTitleAssign : PopupPanel
{
	public ScrollTextArea Note;
	public UIButton AssignViceBtn;
	public UIButton AssignElderBtn;
	
	private GS2C_UnionInfo.MemberData m_currMember;
	
	public GS2C_UnionInfo.MemberData MemberData
	{
		get { return m_currMember; }
	}
	
	public override void Awake()
	{
		base.Awake();
		Background.transform.localScale = new Vector3(6000, 6000, 1);
		Note.SetText(LocalText.GetString(eTextCommon.N_6078), true);
	}
	
	public void Show(GS2C_UnionInfo.MemberData _member)
	{
		Popup();
		m_currMember = _member;
		gameObject.SetActive(true);
	}
}

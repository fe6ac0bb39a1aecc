/*
 * Popup for the player's mail filter checkboxes, backed by the MailMask bit field. Show copies the
 * mask into the checkboxes. Close rebuilds the mask, and only if it changed does it store it, send
 * it to the server and refresh the open mail window.
 */
using UnityEngine;

public class MailOptionPopup : PopupPanel
{
	public ScrollTextArea NoteArena;
	public UICheckbox[] MailMasks;
	
	public override void Awake()
	{
		base.Awake();
        NoteArena.SetText(LocalText.GetString(1026), true);
	}
	
	public void Show()
	{
		Popup();
		pdata.PlayerEntry playerData = Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>();

		int mask = playerData.MailMask;
		for (int i = 0; i < MailMasks.Length; ++i)
		{
			// Checkbox i maps to bit i+1, so bit 0 is never read; for example, mask 6 checks boxes
			// 0 and 1.
			if ((mask & (0x01 << (i+1))) != 0) MailMasks[i].isChecked = true;
			else MailMasks[i].isChecked = false;
		}
	}
	
	public override void Close()
	{
		base.Close();

		int mask = 0;
		for (int i = 0; i < MailMasks.Length; ++i)
		{
			if (MailMasks[i].isChecked) mask |= (0x01 << ((i+1) & 0x1F));
		}
		
		pdata.PlayerEntry playerData = Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>();
		if (playerData.MailMask != mask)
		{
			playerData.MailMask = mask;
			Singleton<NetSender>.Instance.Request_C2GS_MaskMail(mask);
		    GUIMail gui = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIMail>();
		    if (gui != null) gui.RefreshMaskMailPic();
		}
	}
}

using UnityEngine;
using proto;

public class MailListItem : UIListItem {
	public UILabel FromName;
	public UILabel Title;
	public UILabel Message;
	public UISprite MailIcon;
	public UISprite SimpleBG;
	
	public pdata.Mail MailData {
		get { return (pdata.Mail)Data; }
		set {

			// Reassigning the same instance skips the refresh, so call RefreshData after editing
			// that mail in place.
			if (Data != (object)value)
			{	
				Data = value;
				RefreshData();
			}
		}
	}
	
	public void RefreshData() {
		// Null mail leaves the labels showing the previous contents.
		if (null == MailData) return;
		
		FromName.text = string.IsNullOrEmpty(MailData.FromName) ? LocalText.GetString(1000) : MailData.FromName;
		Title.text = Utils.TrimText(LocalText.GetServerString(MailData.Title), Title, "...");
		Message.text = Utils.TrimText(LocalText.GetServerString(MailData.Message), Message, "...");
		// Any flag other than READ is shown as unread.
		if (MailData.Flag == MailReadFlag.Read) {
			MailIcon.spriteName = "MailBox_Icon_Read";
			SimpleBG.spriteName = "MailBox_BG_Read";
		} else {
			MailIcon.spriteName = "MailBox_Unread";
			SimpleBG.spriteName = "MailBox_BG_Unread";
		}
	}
}

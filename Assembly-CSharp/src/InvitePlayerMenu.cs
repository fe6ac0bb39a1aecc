/*
 * Shows a small popup beside a chat message that lets the player invite the message's sender to
 * the player's union.
 */
using pdata;
using UnityEngine;

public class InvitePlayerMenu : PopupMenu
{
    public UILabel      PlayerName;
    public UIButton     InviteBtn;

    /// <summary>
    /// Set in Show and read by the invite click handler.
    /// </summary>
    private ChatMessage m_message;

    public override void Awake ()
    {
        base.Awake();
        
        UIEventListener.Get (InviteBtn.gameObject).onClick = delegate(GameObject go){
            // Hides the popup, then sends the union invite for the stored message's sender.
            gameObject.SetActive (false);
            
            Singleton<NetSender>.Instance.Request_C2GS_UnionInviteJoin(m_message.Pid, null, null);
        };
    }

    public void Show(ChatMessage _message)
    {
        if(_message == null || string.IsNullOrEmpty(_message.Pid))
        return;

        PlayerEntry selfEntry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
        // Nothing is shown when the player's UnionTitleFlag is 0.
        if(selfEntry.UnionTitleFlag == 0)
        return;

        m_message = _message;
        
        PlayerName.text = Utils.GetVipColorName(m_message.Vip, m_message.Name);

        Vector3 pos = GUIManager.GetUIScreenPos(_message);
        Popup(pos.x, pos.y - 20);

        // The popup still appears, but the button is disabled for the player's own messages and
        // for senders that already have a union name.
        if(selfEntry.Pid.Equals(_message.Pid) ||(!string.IsNullOrEmpty(_message.UnionName)))
        {
            InviteBtn.isEnabled = false;
        }
        else
        {
            InviteBtn.isEnabled = true;
        }        
    }
}

/*
 * Scrollable chat log: messages are parented under the draggable contents, stacked by their
 * background heights and trimmed from the oldest. Clicks are matched back to a message by walking
 * the same heights.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class ScrollChatArea : ScrollArea 
{
	public delegate void ChatMessageClicked(ChatMessage _chatMsg);

	private float m_totalHeight;
	private ChatMessageClicked m_clickEvt;
	private List<ChatMessage> m_chatMsgList = new List<ChatMessage>();

	private int m_maxChatCount = 200;
	public int MaxChatCount
	{
		get { return m_maxChatCount; }
		set { m_maxChatCount = value; }
	}
	public void AddChatMsg(ChatMessage _chat)
	{
		// Trimming runs before the add, so the list can hold MaxChatCount + 1 entries, e.g. 201
		// with the default 200.
		while (m_chatMsgList.Count > MaxChatCount)
		{
			Destroy(m_chatMsgList[0].gameObject);
			m_chatMsgList.RemoveAt(0);
		}
		m_chatMsgList.Add(_chat);
		_chat.transform.parent = DraggablePanelContents.transform;
		_chat.transform.localScale = Vector3.one;

		m_needRefreshArea = true;
	}

	public void ClearMsg()
	{
		foreach (ChatMessage Msg in m_chatMsgList)
		{
			Destroy(Msg.gameObject);
		}
		m_chatMsgList.Clear();

		m_needRefreshArea = true;
	}

	protected override void RefreshContain()
	{
		Vector3 MultiChatPosition = Vector3.zero;
		int Index;
		ChatMessage ChatMsg;
		// With TopToBottom the newest message is placed first, at the top, and each next one goes
		// below it by its BG height: e.g. heights 30 and 40 give y 0 and -30 and a total of 70.
		// Backgrounds show on even indices.
		for (Index = TopToBottom ? m_chatMsgList.Count - 1 : 0;
			Index >= 0 && Index < m_chatMsgList.Count;
			Index = TopToBottom ? Index - 1 : Index + 1)
		{
			ChatMsg = m_chatMsgList[Index];
			ChatMsg.SetBGVisible((Index & 1) == 0);
			ChatMsg.transform.localPosition = MultiChatPosition;
			MultiChatPosition.y -= ChatMsg.BG.transform.localScale.y;
		}
		m_totalHeight = Mathf.Abs(MultiChatPosition.y);
	}

	protected override void SetAreaMaxWidth(int _width)
	{
		foreach (ChatMessage Chat in m_chatMsgList)
		{
			Chat.TextLabel.lineWidth = _width;
		}
	}

	protected override Vector2 GetAreaSize()
	{
		// Lays the messages out first so m_totalHeight is current.
		RefreshContain();
		return new Vector2(Area.x, m_totalHeight);
	}

	public void SetChatMessageClickEvt(ChatMessageClicked _evt)
	{
		this.m_clickEvt = _evt;
		
		if (this.m_clickEvt != null)
		{
			UIEventListener.Get(this.DraggablePanelContents.gameObject).onClick += ItemClickEvt;
		}
		else
		{
			UIEventListener.Get(this.DraggablePanelContents.gameObject).onClick -= ItemClickEvt;
		}
    }

    void ItemClickEvt(GameObject _obj)
    {
        if ((Utils.GetButtonState(false) == true) && (m_clickEvt != null))
        {
            Vector3 ButtonPosition = Utils.GetButtonPosition();
            // The pointer's distance below the area's top, plus the panel's drag offset, gives a
            // depth into the contents. The walk in display order picks the first message whose
            // bottom reaches that depth, e.g. depth 50 with heights 30 and 40 picks the second.
            float RefPosY = GUIManager.GetUIScreenPos(this).y + Area.y * 0.5f
                - ButtonPosition.y;
            RefPosY += this.ContainPanel.transform.localPosition.y;
            float StartY = 0.0f;
            int ChatIndex;
            ChatMessage ChatMsg;
            for (ChatIndex = TopToBottom ? m_chatMsgList.Count - 1 : 0;
                ChatIndex >= 0 && ChatIndex < m_chatMsgList.Count;
                ChatIndex = TopToBottom ? ChatIndex - 1 : ChatIndex + 1)
            {
                ChatMsg = m_chatMsgList[ChatIndex];
                StartY += ChatMsg.BG.transform.localScale.y;
                if (StartY >= RefPosY)
                {
                    m_clickEvt(ChatMsg);
                    break;
                }
            }
        }
    }
}

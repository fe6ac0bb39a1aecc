/*
 * Wraps the union chat in a panel that slides in and out, and keeps an unread counter on its
 * switch button. Widgets from the shared chat get their depth raised by IncreaseWidgetDepth, both
 * on a full refresh and for each added message. A click on the switch or the panel toggles
 * visibility with a half-second iTween move. It also clears the unread count and enables the
 * collider only while the panel is shown. Messages that arrive while the panel is hidden increase
 * the count.
 */
using System.Collections.Generic;
using UnityEngine;

public class UnionFChat : MonoBehaviour
{
    private const int IncreaseWidgetDepth = 50;

    public UnionChat PubChat;
    public UIButton SwitchBtn;

    //当前的未读数
    private int m_chatUnreadCount;
    //当前的显示状态
    private bool m_showOrHide;

    public void Awake()
    {
        UIEventListener.Get(SwitchBtn.gameObject).onClick = BtnEvent;
        UIEventListener.Get(gameObject).onClick = BtnEvent;

        collider.enabled = false;
    }

    public void RefreshChats(List<proto.GS2C_Chat> _chats, List<proto.UnionJoinData> _joins)
    {
        PubChat.RefreshChats(_chats, _joins);

        //公会需要让层级>600
        UIWidget[] uis = PubChat.PubChat.ContainPanel.GetComponentsInChildren<UIWidget>(true);
        foreach (var ui in uis)
        {
            ui.depth += IncreaseWidgetDepth;
        }
    }

    void BtnEvent(UnityEngine.GameObject _btn)
    {
        if (_btn == SwitchBtn.gameObject || _btn == gameObject)
        {
            // A click during a running tween is ignored, so toggles cannot stack.
            if (GetComponentInChildren<iTween>() == null)
            {
                m_showOrHide = !m_showOrHide;

                collider.enabled = m_showOrHide;

                UnityEngine.Vector3 v = UnityEngine.Vector3.zero;
                // Moves to a local x of 190 when shown and −190 when hidden.
                v.x = m_showOrHide ? 190 : -190;
                System.Collections.Hashtable table = iTween.Hash("position", v, "time", 0.5f, "islocal", true);
                iTween.MoveTo(gameObject, table);

                m_chatUnreadCount = 0;
                NotifyPoint.GetNotifyPoint(SwitchBtn).SetNumber(m_chatUnreadCount);
            }
        }
    }

    public void AddUnionChat(proto.GS2C_Chat _protoObj)
    {
        var chatMsg = PubChat.AddUnionChat(_protoObj);
        
        //公会需要让层级>600
        UIWidget[] uis = chatMsg.GetComponentsInChildren<UIWidget>(true);
        foreach (var ui in uis)
        {
            ui.depth += IncreaseWidgetDepth;
        }
        
        if (!m_showOrHide)
        {
            NotifyPoint.GetNotifyPoint(SwitchBtn).SetNumber(++m_chatUnreadCount);
        }
    }
}

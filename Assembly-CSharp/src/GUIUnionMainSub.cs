/*
 * Shows union chat in a scroll area, sends the typed text to the union channel, and lists union
 * members' copy (dungeon) entries. RefreshChats clears and rebuilds the whole chat list on every
 * call: chats first, then join requests, which appear only when the player holds a union title.
 * UnionCopyItem redraws itself whenever CopyData is assigned. It picks a background from the copy
 * id, a sign from the finish state and hero count, and shows a multiplier badge when the player
 * has a double entry for that copy.
 */
using System.Collections.Generic;
using UnityEngine;

public class UnionChat : MonoBehaviour
{
    public ScrollChatArea PubChat;
    public UIInput        PubChatInput;
    public UIButton       PubChatSendBtn;
    
    public ChatMessage ChatMessagePrefab;
    public UnionJoin UnionJoinPrefab;

    public void Awake()
    {
        // Assigning onClick replaces any handler already on the button rather than adding to it.
        UIEventListener.Get(PubChatSendBtn.gameObject).onClick = BtnEvents;
    }

    void BtnEvents(UnityEngine.GameObject _btn)
    {
        if (_btn == PubChatSendBtn.gameObject)
        {
            // Blank input sends nothing, and the input is cleared only after the request is
            // issued.
            if (!string.IsNullOrEmpty(PubChatInput.text))
            {
                // The language argument is always Chinese, whatever the player typed.
                Singleton<NetSender>.Instance.Request_C2GS_Chat(proto.ChatChannel.Union, PubChatInput.text, proto.ChatLanguage.Chinese);
                PubChatInput.text = string.Empty;
            }
        }
    }

    public void RefreshChats(List<proto.GS2C_Chat> _chats, List<proto.UnionJoinData> _joins)
    {
        //公会聊天
        var playerEntry = GameDataManager.Instance.GetClientData<pdata.PlayerEntry>();
        // Clearing first keeps a repeated refresh from duplicating messages.
        PubChat.ClearMsg();
        foreach (var item in _chats)
        {
            AddUnionChat(item);            
        }
        //申请加入公会消息
        if (GameDataManager.Instance.GetUnionMemberTitle(playerEntry.Pid) != null)
        {
            foreach (var item in _joins)
            {
                // Each join request becomes its own entry, appended after all chats.
                var join = (UnionJoin)Instantiate(UnionJoinPrefab);
                join.JoinData = item;
                PubChat.AddChatMsg(join);
            }
        }
    }

    /// <summary>
    /// The new message is already added to PubChat when it is returned, so callers must not add it
    /// again.
    /// </summary>
    public ChatMessage AddUnionChat(proto.GS2C_Chat _chat)
    {
        var chatMsg = (ChatMessage)Instantiate(ChatMessagePrefab);
        // Chats carrying Logs are system messages: sender fields are left empty and the text is
        // built from the server's localized log plus a grey timestamp.
        if (_chat.Logs != null)
        {
            chatMsg.Init(_chat.Channel, string.Empty, string.Empty, string.Empty, 0, 0);

            string lStr = LocalText.GetServerString(GameDataManager.ConvertServerToClient<pdata.LocalText>(_chat.Logs));
            var builder = new System.Text.StringBuilder();
            // The system tag is text 1000 in brackets, in the NewColor8H colour, and the following
            // [-] ends that colour.
            builder.Append(UILabel.ParseColorTypeTagString(UILabel.UIColorType.NewColor8H)).Append("[").Append(LocalText.GetString(1000)).Append("][-]").Append(lStr);
            builder.Append(" [A8A8A8](").Append(Utils.TimeStampFormat(_chat.Date, "MM-dd HH:mm", false)).Append(")[-]");
            chatMsg.TextLabel.text = builder.ToString();
        }
        else
        {
            // Ordinary chats pass the sender's name, pid, date and VIP level straight to Init.
            chatMsg.Init(_chat.Channel, _chat.Name, _chat.Message, _chat.Pid, _chat.Date, _chat.Vip);
        }

        PubChat.AddChatMsg(chatMsg);

        return chatMsg;
    }
}

public class UnionCopyItem : UIListItem
{
    public UISprite Sign;
    public UILabel  DoubleLabel;
    public UISprite DoubleBG;

    public pdata.UnionCopyData CopyData
    {
        get { return (pdata.UnionCopyData)Data; }
        // Every assignment triggers a full redraw, even when the same data is set again.
        set { Data = value; RefreshData(); }
    }

    public override void Awake()
    {
        base.Awake();

        // Turns on scaling for the selected state of this item.
        EnableSelectedScale = true;
    }

    public void RefreshData()
    {
        // Background cycles through ten images by CopyId, e.g. CopyId 23 gives "CopyImage4".
        BgSprite.spriteName = "CopyImage" + ((CopyData.CopyId % 10) + 1);
        // FinishTime below zero means locked (dimmed, no sign), zero means open, above zero means
        // finished.
        if (CopyData.FinishTime >= 0)
        {
            BgSprite.alpha = 1;
            Sign.gameObject.SetActive(true);
            if (CopyData.FinishTime > 0)
            {
                Sign.spriteName = "tick";
            }
            else
            {
                var copyConfig = ConfigBase.GetConfig<CopyConfig>(CopyData.CopyId);
                // An open copy with fewer heroes than the config maximum shows a missing-pick
                // sign, otherwise a question mark.
                if (CopyData.FightHeroes.Count < copyConfig.heroes.max)
                {
                    Sign.spriteName = "MissingPickItem";
                }
                else
                {
                    Sign.spriteName = "question";
                }
            }
        }
        else
        {
            Sign.gameObject.SetActive(false);
            BgSprite.alpha = 0.5f;
        }

        //一骑当千
        var playerEntry = GameDataManager.Instance.GetClientData<pdata.PlayerEntry>();
        // Double entries are matched by comparing their SkillID with this copy's CopyId.
        var skillLevel = playerEntry.DoubleCopies.Find(d => d.SkillID == CopyData.CopyId);
        if (skillLevel != null)
        {
            DoubleBG.gameObject.SetActive(true);
            DoubleLabel.gameObject.SetActive(true);

            // Only the low 16 bits of Level hold the multiplier, e.g. Level 0x00030002 shows "X2".
            int mul = skillLevel.Level & 0x0000ffff;
            DoubleLabel.text = "X" + mul;           
        }
        else
        {
            // Both badge parts are hidden when there is no match, so an item that is refreshed
            // keeps no badge from earlier data.
            DoubleBG.gameObject.SetActive(false);
            DoubleLabel.gameObject.SetActive(false);
        }
    }
}

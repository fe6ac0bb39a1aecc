/*
 * Renders a single chat line into a label. Init stores the sender fields and formats the name in a
 * colour that depends on whether a player id is present. Player names can carry a union suffix,
 * and an optional timestamp goes before the message. SetBGVisible sizes the background to the
 * label and toggles it.
 */
using UnityEngine;
using System.Text;
using proto;

public class ChatMessage : MonoBehaviour {
    [HideInInspector]
    public ChatChannel Channel;

    [HideInInspector]
    public string Name;

    [HideInInspector]
    public string Message;

    [HideInInspector]
    public string Pid;

    [HideInInspector]
    public int Vip;

    [HideInInspector]
    public string UnionName;

    public UILabel TextLabel;

    public UISprite BG;

    /// <summary>
    /// An empty Pid means the sender has no player id. That name gets a fixed colour and a trailing
    /// space; otherwise the name uses the VIP colour tag, and the union name, if present, is added
    /// in angle brackets.
    /// </summary>
    public void Init(ChatChannel _channel, string _name, string _message, string _pid, int _date, int _vip, string _unionName = null) {
        this.Channel = _channel;
        this.Name = _name;
        this.Message = _message;
        this.Pid = _pid;
        this.Vip = _vip;
        this.UnionName = _unionName;
        StringBuilder stringBuilder = new StringBuilder();
        if (string.IsNullOrEmpty(this.Pid)) {
            stringBuilder.Append(UILabel.ParseColorTypeTagString(UILabel.UIColorType.NewColor8H));
            stringBuilder.Append("[").Append(this.Name).Append("][-] ");
        } else {
            stringBuilder.Append(UILabel.GetVipColorTagStr(_vip)).Append("[").Append(this.Name).Append("][-]");
            if (!string.IsNullOrEmpty(this.UnionName)) {
                stringBuilder.Append("<").Append(this.UnionName).Append(">");
            }
        }
        // Only a positive date adds the grey "MM-dd HH:mm" stamp, which also moves the message
        // onto a new line.
        if (_date > 0) {
            stringBuilder.Append(" [A8A8A8](").Append(Utils.TimeStampFormat(_date, "MM-dd HH:mm", false)).Append(")[-]\n");
        }
        stringBuilder.Append(this.Message);
        this.TextLabel.text = stringBuilder.ToString();
    }

    /// <summary>
    /// Sizes the background to the label's line width and its rendered height plus 18 units of
    /// padding. The resize happens whether or not the background is being shown.
    /// </summary>
    public void SetBGVisible(bool _visible) {
        Vector3 localScale;
        localScale = new Vector3(TextLabel.lineWidth, TextLabel.pixelSize.y + 18f, 1f);
        this.BG.transform.localScale = localScale;
        this.BG.gameObject.SetActive(_visible);
    }
}

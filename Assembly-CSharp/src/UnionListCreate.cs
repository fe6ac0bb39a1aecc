/*
 * Panel for creating a union. The create button checks the name length, then asks for confirmation
 * showing the creation cost and the name. Only on yes does it send the create request with the
 * name and public note.
 */
using proto;

public class UnionListCreate : PopupPanel
{
    public UIInput UnionName;
	public UIInput UnionPub;
    public UIButton UnionCreateBtn;

    public override void Awake()
    {
        base.Awake();

        UIEventListener.Get(UnionCreateBtn.gameObject).onClick = delegate(UnityEngine.GameObject go)
        {
            int t_nameLen = UnionName.text.Length;
            // Both bounds are inclusive. With limits of 2 and 8, names of 2 to 8 characters pass,
            // and a 9-character name is refused with a prompt naming both limits.
            if (t_nameLen < GUIUnionList.CreateUnionNameMinLength
                || t_nameLen > GUIUnionList.CreateUnionNameMaxLength)
            {
                string t_msg = LocalText.GetString(eTextCommon.N_6013, new object[] 
                {
                    GUIUnionList.CreateUnionNameMinLength,
                    GUIUnionList.CreateUnionNameMaxLength
                });
                Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(t_msg,
                    UILabel.UIColorType.NothingColor, 3);
                return;
            }

            pdata.PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>();
            string t_text = LocalText.GetString(eTextCommon.N_6011, new object[] 
                    {
                        t_entry.UnionCreateGold,
                        UnionName.text
                    });
            GUIDialog.PopupYesNoDialog(t_text,
                delegate()
                {
                    // The input fields are read when yes is pressed, not when the create button
                    // was clicked.
                    Singleton<NetSender>.Instance.Request_C2GS_UnionCreate(UnionName.text, UnionPub.text);
                }, null);
        };
    }

    public void Show()
    {
        Popup();
		// Both inputs are cleared each time the panel is shown.
		UnionName.text = string.Empty;
		UnionPub.text = string.Empty;
    }
}

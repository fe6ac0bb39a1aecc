/*
 * A password-change dialog that checks three text inputs locally before sending a change request
 * to the game server. Awake opens the panel with a scale animation and routes both buttons to one
 * handler. Confirm stops at the first failed check, showing a prompt: format, then old password
 * against the player's data, then confirmation mismatch, then unchanged password. Close clears the
 * inputs and finishes only after the hide animation.
 */
using UnityEngine;
using System;
using pdata;

public class GUIChangePwd : GUIWindow
{
    #region Derived
    public UIPanel MainPanel;
    public GameObject MainInfoPanel;
    public UIInput OldPwd;
    public UIInput NewPwd;
    public UIInput ConfirmPwd;
    public UIButton ConfirmBtn;
    public UIButton CancelBtn;
    #endregion

    #region Unity Funtion
    public override void Awake()
    {
        base.Awake();
        ScaleAnimation(true, MainInfoPanel.gameObject, MainPanel, Vector3.zero, false, null, null);
        // Both buttons share BtnEvt, which tells them apart by comparing the clicked object.
        UIEventListener.Get(ConfirmBtn.gameObject).onClick = BtnEvt;
        UIEventListener.Get(CancelBtn.gameObject).onClick = BtnEvt;
        OldPwd.defaultText = LocalText.GetString(613);
        NewPwd.defaultText = LocalText.GetString(613);
        ConfirmPwd.defaultText = LocalText.GetString(613);
    }
    #endregion

    #region Click Evt
    private void BtnEvt(GameObject _obj)
    {
        if(_obj == ConfirmBtn.gameObject)
        {
            if(!GUILogin.ValidatePwd(OldPwd.text) ||
                !GUILogin.ValidatePwd(NewPwd.text))
            {
                Globals.Instance.MGUIManager.PopupTextPrompt(617, UILabel.UIColorType.NothingColor, 3);
                return;
            }

            PlayerEntry Player = GameDataManager.Instance.GetClientData<PlayerEntry>();
            // The old password is compared with the one held in the client's PlayerEntry, not
            // checked by the server here.
            if(!Player.Pwd.Equals(OldPwd.text))
            {
                Globals.Instance.MGUIManager.PopupTextPrompt(623, UILabel.UIColorType.NothingColor, 3);
                return;
            }

            if(!NewPwd.text.Equals(ConfirmPwd.text))
            {
                Globals.Instance.MGUIManager.PopupTextPrompt(610, UILabel.UIColorType.NothingColor, 3);
                return;
            }

            if(OldPwd.text.Equals(NewPwd.text))
            {
                Globals.Instance.MGUIManager.PopupTextPrompt(624, UILabel.UIColorType.NothingColor, 3);
                return;
            }

            // This is reached only when all four checks pass; this code neither closes the window
            // nor updates Player.Pwd.
            NetSender.Instance.Request_C2GS_ChangePwd(OldPwd.text, NewPwd.text);
        }
        else if (_obj == CancelBtn.gameObject)
        {
            // Cancel only plays the hide animation; unlike Close, it leaves the typed text in the
            // inputs.
            ScaleAnimation(false, MainInfoPanel.gameObject, MainPanel, Vector3.zero, false, null, null);
        }
    }
    #endregion

    #region Interface
    public override void Close()
    {
        OldPwd.text = string.Empty;
        NewPwd.text = string.Empty;
        ConfirmPwd.text = string.Empty;

        // base.Close runs in the animation callback, so it happens after the hide animation
        // finishes.
        ScaleAnimation(false, MainInfoPanel.gameObject, MainPanel, Vector3.zero, true, null, delegate() {
            base.Close();
        });
    }
    #endregion
}

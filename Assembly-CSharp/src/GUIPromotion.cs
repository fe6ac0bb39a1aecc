/*
 * Shows the player's own promotion code and lets them bind another player's code. The panel
 * switches between an input view and a bound view depending on whether the player entry's Rpcode
 * is set. Awake records the main screen's promotion button position so the panel scales open from
 * it and back into it. It also sends the background, bind and detail buttons to one handler and
 * fills the texts from the client's player entry. Binding checks that the code is digits only and
 * is not the player's own code, then asks for confirmation before sending the request.
 */
using UnityEngine;
using System;
using proto;

public class GUIPromotion : GUIWindow 
{
    public UIPanel MainPanel;                       //主窗口
    public GameObject MainInfoPanel;                //大背景
    public GameObject Background;                   //关闭窗口按钮
    public UILabel MyPromoCode;                     //我的专属推广码

    public GameObject InputPromoCodeParent;         //填写推广码根节点
    public GameObject BindPromoCodeParent;          //绑定完推广码根节点
    public UILabel BindPromoCodeText;               //绑定完推广码
    public UIInput InputPromoCode;                  //推广码
    public UIButton BindBtn;                        //绑定按钮
    public UIButton DetailBtn;                      //详情按钮
    public ScrollTextArea PromoNote;                //活动须知

    private Vector3 m_mainUIPromotionBtnPos;        //主界面推广按钮的位置
    
    override public void Awake()
    {
        base.Awake();

        var tryResult = Globals.Instance.MGUIManager.GetGUIWindow<GUIMain>();
        // The button's screen position is converted to GUI world space once, and that value is the
        // origin for both the opening and the closing scale animation.
        m_mainUIPromotionBtnPos = ScreenPosToGUIWorldPos(GUIManager.GetUIScreenPos(tryResult.PromotionBtn));

        //monitor buttons event
        UIEventListener.Get(Background.gameObject).onClick = BtnsEvent;
        UIEventListener.Get(BindBtn.gameObject).onClick = BtnsEvent;
        UIEventListener.Get(DetailBtn.gameObject).onClick = BtnsEvent;

        ScaleAnimation(true, MainInfoPanel.gameObject, MainPanel, m_mainUIPromotionBtnPos);

        //refresh ui
        var myPlayerEntry = GameDataManager.Instance.GetClientData<pdata.PlayerEntry>();
        PromoNote.SetText(LocalText.GetString(6307, GUIManager.ComposeItemsString(myPlayerEntry.RpcodeReward)), true);

        MyPromoCode.text = LocalText.GetString(6302, myPlayerEntry.Pcode);
        RefreshRpcode(myPlayerEntry);
    }

    public void RefreshRpcode(pdata.PlayerEntry _entry)
    {
        // A null or empty Rpcode means no code is bound yet, so the cleared input view is shown.
        // Otherwise the bound code is shown with the binder's VIP-coloured name.
        if (string.IsNullOrEmpty(_entry.Rpcode))
        {
            InputPromoCodeParent.SetActive(true);
            BindPromoCodeParent.SetActive(false);
            InputPromoCode.text = string.Empty;
        }
        else
        {
            InputPromoCodeParent.SetActive(false);
            BindPromoCodeParent.SetActive(true);
            BindPromoCodeText.text = LocalText.GetString(6304, _entry.Rpcode, Utils.GetVipColorName(_entry.RpcodeVip, _entry.RpcodeName));
        }
    }

    bool VerifyPcode(string _pcode)
    {
        if (string.IsNullOrEmpty(_pcode))
            return false;

        for (int i = 0; i < _pcode.Length; i++)
        {
            // Only ASCII digits pass. For example, "12a4" fails at index 2, and null or "" is
            // rejected before the loop.
            if (_pcode[i] < '0' || _pcode[i] > '9')
            {
                return false;
            }
        }
            
        return true;
    }

void BtnsEvent(GameObject _obj)
{
    if (_obj == Background.gameObject)
    {
        ScaleAnimation(false, MainInfoPanel.gameObject, MainPanel, m_mainUIPromotionBtnPos, true);
    }
    //绑定推广码
    else if (_obj == BindBtn.gameObject)
    {
        if (!VerifyPcode(InputPromoCode.text))
        {
            Globals.Instance.MGUIManager.PopupTextPrompt(6309);
            return;
        }

        // Rejects the player's own Pcode, so a player cannot bind their own code.
        if (GameDataManager.Instance.GetClientData<pdata.PlayerEntry>().Pcode.Equals(InputPromoCode.text))
        {
            Globals.Instance.MGUIManager.PopupTextPrompt(10001001);
            return;
        }

        GUIDialog.PopupYesNoDialog(6306, () =>
        {
            // InputPromoCode.text is read when the confirmation's yes callback runs, not when the
            // bind button was clicked.
            Singleton<NetSender>.Instance.Request_C2GS_RecvPCode(InputPromoCode.text);
        }, null);
    }
    //如何玩
    else if (_obj == DetailBtn.gameObject)
    {
        Globals.Instance.MNativeProxy.OpenUrl(GameConst.AnswerWebURL + "&t=promo");
    }
}
}

/*
 * Runs the mail window. It reads the player's cached mail list from PlayerEntry, lists the mails
 * of the tab whose radio button is selected, and fills a detail panel for the selected mail. Awake
 * wires the tab, selection and button callbacks, then builds the list once; switching tabs
 * rebuilds the list, and selecting a mail redraws the detail panel from the same cached data.
 * Button presses only open dialogs or send network requests, and the only change this class makes
 * to a mail is setting its read flag, so the screen is redrawn through the public RefreshAllMails
 * or RefreshSelectedMailData. Radio buttons, new-mail dots and MailType values share one index.
 */
using UnityEngine;

using System.Collections.Generic;

using pdata;



using proto;






using System;



using System.Text;
using Hero = pdata.Hero;
using Mail = pdata.Mail;
using PlayerEntry = pdata.PlayerEntry;











public class GUIMail : GUIWindowForm

{

    /// <summary>
    /// Page size sent with RequestMoreMail when the more-mail button is pressed.
    /// </summary>
    public const int RequestMailPageNum = 20;

    /// <summary>
    /// Static, so it is shared by every instance; while true, the more-mail button sends nothing.
    /// This class only reads it.
    /// </summary>
    public static bool NoMoreMail = false;



    public UIScrollList MailScrollList;

    public MailListItem MailListItemPrefab;

    public UILabel NoMailText;

    public UIButton MoreMailBtn;

    public UIButton ClearMailBtn;

    public UIButton MaskMailBtn;



    public MailOptionPopup MaskMailPopupPanel;



    public DetailMail DetailMailMessage;



    /// <summary>
    /// Button i stands for mail type (MailType)i in RefreshAllMails and pairs with NewMailPoint[i].
    /// </summary>
    public UIRadioButton[] MailTypeRadioBtn;



    /// <summary>
    /// One unread dot per tab, indexed by (int)MailType, so it needs an entry for every type a mail
    /// can have.
    /// </summary>
    public UISprite[] NewMailPoint;

    /// <summary>
    /// Entry i is shown when bit i of PlayerEntry.MailMask is set; entry 0 is always hidden.
    /// </summary>
    public UISprite[] MaskMail;



    /// <summary>
    /// Serializable so Unity stores these detail-panel widget references as one group on the
    /// GUIMail component.
    /// </summary>
    [System.Serializable]

    public class DetailMail

    {

        public GameObject MainParent;

        public UILabel FromName;

        public UILabel To;

        public UILabel Date;

        public UILabel Title;



        public ScrollTextArea Message;

        /// <summary>
        /// Index 0 holds attacking or union heroes, index 1 holds guard heroes.
        /// </summary>
        public UIGrid[] HeroesParent;



        public UIButton DeleteBtn;

        public UIButton OperationBtn;





        /// <summary>
        /// The message is built one of three ways, then the operation button is chosen. The
        /// attachment block runs last, so it appends to the finished text and overrides whatever
        /// button state the earlier branches set.
        /// </summary>
        public void RefreshMailData(Mail _mail)

        {

            FromName.text = string.IsNullOrEmpty(_mail.FromName) ? LocalText.GetString(eTextCommon.SERVER_TEXT) : _mail.FromName;

            PlayerEntry mailData = GameDataManager.Instance.GetClientData<PlayerEntry>();

            To.text = mailData.PlayerName;

            Date.text = Utils.TimeStampFormat(_mail.Date, "yyyy-MM-dd HH:mm:ss");

            Title.text = LocalText.GetServerString(_mail.Title);



            // The panel is reused between mails, so hero icons from the previous mail are removed
            // first.
            foreach (var item in HeroesParent)

            {

                item.transform.DestroyAllChildren();

            }





            // Message.Text.text is assigned before each AddHeroes so the grid is placed under the
            // text measured so far. The seven newlines leave room for that row of hero icons
            // before the next title.
            if (_mail.GrabEnemies.Count > 0)

            {

                StringBuilder str = new StringBuilder(LocalText.GetServerString(_mail.Message));

                str.Append("\n");

                // GrabFailed decides which title comes first, and the result word follows
                // mail.Result.
                str.Append(LocalText.GetString((uint)(_mail.GrabFailed ? eTextCommon.EB_SELF_BEGRAB_TITLE : eTextCommon.EB_ENEMY_RESULT_TITLE), _mail.Result == EndCopyResult.EndCopyResultLose ? LocalText.GetString(eTextCommon.EB_RESULT_SUCCESS) : LocalText.GetString(eTextCommon.EB_RESULT_FAIL)));

                Message.Text.text = str.ToString();

                AddHeroes(HeroesParent[0], _mail.GrabEnemies);

                str.Append("\n\n\n\n\n\n\n");

                str.Append(LocalText.GetString((uint)(_mail.GrabFailed ? eTextCommon.EB_ENEMY_RESULT_TITLE : eTextCommon.EB_SELF_BEGRAB_TITLE), _mail.Result == EndCopyResult.EndCopyResultLose ? LocalText.GetString(eTextCommon.EB_RESULT_FAIL) : LocalText.GetString(eTextCommon.EB_RESULT_SUCCESS)));

                Message.Text.text = str.ToString();

                AddHeroes(HeroesParent[1], _mail.GuardHeroes);

                str.Append("\n\n\n\n\n\n\n");





                Message.SetText(str.ToString());

            }

            else if (_mail.UnionCopyHeroes.Count > 0)

            {

                StringBuilder str = new StringBuilder(LocalText.GetServerString(_mail.Message));

                Message.Text.text = str.ToString();

                AddHeroes(HeroesParent[0], _mail.UnionCopyHeroes);

                str.Append("\n\n\n\n\n\n\n");

                // Adds one help line per union hero, naming its owner in a VIP-coloured name.
                foreach (var item in _mail.UnionCopyHeroes)

                {

                    str.Append(LocalText.GetString(eTextCommon.EB_MAIL_HELPTEXT, item.OwnerVip.GetVipColorName(item.OwnerName), HeroConfig.GetHeroName(item)));



                }

                Message.SetText(str.ToString());



            }

            else

            {

                Message.SetText(LocalText.GetServerString(_mail.Message));

            }





            // Checked in order and the first match wins; a system mail gets a check-feedback label
            // when it carries a QuestionId, otherwise a leave-feedback label.
            if (_mail.Type == MailType.SystemMail)

            {

                OperationBtn.gameObject.SetActive(true);

                if (!string.IsNullOrEmpty(_mail.QuestionId))

                    GUIManager.SetText(OperationBtn, eTextCommon.CHECK_FEEDBACK);

                else

                    GUIManager.SetText(OperationBtn, eTextCommon.LEAVE_FEEDBACK);

            }

            else if (_mail.Type == MailType.UnionMail && !string.IsNullOrEmpty(_mail.UnionJoinId))

            {

                OperationBtn.gameObject.SetActive(true);

                GUIManager.SetText(OperationBtn, eTextCommon.SEE_UNION);



            }

            else if (_mail.Type == MailType.UnionMail && !string.IsNullOrEmpty(_mail.UnionInviteId))

            {

                OperationBtn.gameObject.SetActive(true);

                GUIManager.SetText(OperationBtn, eTextCommon.UNION_INVITE_TEXT);



            }

            else if (_mail.GrabEnemies.Count > 0 && _mail.GuardHeroes.Count > 0)

            {

                OperationBtn.gameObject.SetActive(true);

                GUIManager.SetText(OperationBtn, eTextCommon.REPLAY_VIDEO);

            }

            else

            {

                OperationBtn.gameObject.SetActive(false);

            }



            if (_mail.Attachments.Count > 0)

            {

                // Reads back the text set by SetText above and appends the attachment list to it.
                string s = Message.Text.text + LocalText.GetString(eTextCommon.MAIL_ATTSHOW, GUIManager.ComposeItemsString(_mail.Attachments));

                // Unclaimed attachments force the fetch label and show the button; claimed ones
                // add the fetched note and hide the button, even if an earlier branch showed it.
                if (!_mail.RecvAttach)

                {

                    GUIManager.SetText(OperationBtn, eTextCommon.FETCH_ATTACHMENT);

                    OperationBtn.gameObject.SetActive(true);

                }

                else

                {

                    s += LocalText.GetString(eTextCommon.MAIL_ATTSHOW_FETCHED);

                    OperationBtn.gameObject.SetActive(false);



                }

                Message.SetText(s);



            }

        }



        /// <summary>
        /// Opens character info for the clicked hero icon at that icon's screen position.
        /// </summary>
        private void FightHeroItemClick(GameObject _obj)

        {

            var item = _obj.GetComponent<FightHeroItem>();

            GUIChaInfo.ShowCharInfo(item.HeroData, item.PassiveSkillAttr, GUIManager.GetUIScreenPos(item), true);

        }



        /// <summary>
        /// Moves the grid below the current text, then adds one icon per hero. Example: text 120 px
        /// high and an icon background scale y of 80 give y = -120 - 40 = -160. Each icon starts at
        /// zero local position and unit scale until Reposition lays the grid out.
        /// </summary>
        private void AddHeroes(UIGrid _parent, List<Hero> _heroes)

        {

            var prefab = Globals.Instance.MEffectManager.FightHeroItemPrefab;

            Vector3 pos = _parent.transform.localPosition;

            pos.y = -Message.Text.pixelSize.y - prefab.BgSprite.transform.localScale.y * 0.5f;



            _parent.transform.localPosition = pos;



            foreach (var item in _heroes)

            {

                var instance = GameObject.Instantiate(prefab) as FightHeroItem;

                instance.transform.parent = _parent.transform;

                instance.transform.localPosition = Vector3.zero;

                instance.transform.localScale = Vector3.one;

                instance.HeroData = item;

                UIEventListener.Get(instance.gameObject).onClick = FightHeroItemClick;

                // Lets a drag that starts on an icon scroll the message panel.
                var dragable = instance.gameObject.AddComponent<UIDragPanelContents>();

                dragable.draggablePanel = Message.ContainPanel;

            }

            _parent.Reposition();





        }



    }

    /// <summary>
    /// The order matters: CheckNewMailPointVisible may select a tab, and RefreshAllMails then reads
    /// which tab is selected.
    /// </summary>
    public override void Awake()

    {

        base.Awake();

        CheckNewMailPointVisible();

        foreach (var item in MailTypeRadioBtn)

        {

            item.SetClickSelectedChangeEvent(RadioBtnEvent);



        }



        MailScrollList.SetSelectChangeEvent(MailListSelectedChanged);

        // True makes the first build of the list animate.
        RefreshAllMails(true);



        // All five buttons share BtnEvent, which tells them apart by GameObject.
        UIEventListener.Get(MoreMailBtn.gameObject).onClick = BtnEvent;

        UIEventListener.Get(ClearMailBtn.gameObject).onClick = BtnEvent;

        UIEventListener.Get(MaskMailBtn.gameObject).onClick = BtnEvent;

        UIEventListener.Get(DetailMailMessage.OperationBtn.gameObject).onClick = BtnEvent;

        UIEventListener.Get(DetailMailMessage.DeleteBtn.gameObject).onClick = BtnEvent;

        RefreshMaskMailPic();

    }



    /// <summary>
    /// Shows one icon per set mask bit, starting at bit 1. Example: MailMask 6 (binary 110) with
    /// three entries shows entries 1 and 2 and hides entry 0.
    /// </summary>
    public void RefreshMaskMailPic()

    {

        MaskMail[0].gameObject.SetActive(false);

        var mailGM = GameDataManager.Instance.GetClientData<PlayerEntry>();

        int maskMail = mailGM.MailMask;



        for (int i = 1; i < MaskMail.Length; i++)

        {

            if ((maskMail & ((int)(1 << i))) != 0)

            {



                MaskMail[i].gameObject.SetActive(true);

            }

            else

            {



                MaskMail[i].gameObject.SetActive(false);

            }

        }

    }



    /// <summary>
    /// Hides every dot, shows the dot of each type that has an unread mail, then selects the first
    /// tab with a dot. With no unread mail no tab is selected here.
    /// </summary>
    void CheckNewMailPointVisible()

    {

        foreach (var item in NewMailPoint)

        {

            item.gameObject.SetActive(false);

        }

        PlayerEntry playdata = GameDataManager.Instance.GetClientData<PlayerEntry>();

        foreach (var item in playdata.Mails)

        {

            if (item.Flag == MailReadFlag.Unread)

            {

                NewMailPoint[(int)item.Type].gameObject.SetActive(true);

            }

        }

        for (int i = 0; i < NewMailPoint.Length; i++)

        {

            if (NewMailPoint[i].gameObject.activeSelf)

            {

                MailTypeRadioBtn[i].Selected = true; break;



            }

        }

    }



    /// <summary>
    /// Only the newly selected button rebuilds, so deselecting the previous tab does not trigger a
    /// second rebuild.
    /// </summary>
    private void RadioBtnEvent(UIRadioButton _btn)

    {

        if (_btn.Selected)

            RefreshAllMails();

    }



    /// <summary>
    /// If no tab is selected, type stays 0. The list is cleared and rebuilt from the cache, and the
    /// viewed tab's dot is hidden.
    /// </summary>
    public void RefreshAllMails(bool _animation = false)

    {

        MailType type = 0;

        for (int i = 0; i < MailTypeRadioBtn.Length; i++)

        {

            if (MailTypeRadioBtn[i].Selected)

            {

                type = (MailType)i; NewMailPoint[i].gameObject.SetActive(false); break;



            }

        }





        MailScrollList.ClearList();

        var mailData = GameDataManager.Instance.GetClientData<PlayerEntry>();

        foreach (var item in mailData.Mails)

        {

            if (item.Type == type)

            {

                MailListItem inst = GameObject.Instantiate(MailListItemPrefab) as MailListItem;

                inst.MailData = item;

                MailScrollList.AddItem(inst);

            }

        }

        MailScrollList.ArrageItems(_animation);



        // SelectDefaultOne returning false means the tab is empty, so the no-mail text replaces
        // the detail panel.
        if (!MailScrollList.SelectDefaultOne())

        {

            NoMailText.gameObject.SetActive(true);

            DetailMailMessage.MainParent.SetActive(false);

        }

        else

            NoMailText.gameObject.SetActive(false);



        // Counts mails of every type, not only the shown tab.
        ClearMailBtn.gameObject.SetActive(mailData.Mails.Count > 0);

    }



    /// <summary>
    /// An unread mail is marked read locally and its row redrawn before the server is told, so the
    /// list updates without waiting for a reply.
    /// </summary>
    private void MailListSelectedChanged(UIListItem _item)

    {

        var item = (MailListItem)_item;

        if (item.MailData.Flag == MailReadFlag.Unread)

        {

            item.MailData.Flag = MailReadFlag.Read;

            item.RefreshData();

            NetSender.Instance.RequestMarkMailRead(item.MailData.MailID);

        }



        DetailMailMessage.MainParent.SetActive(true);



        DetailMailMessage.RefreshMailData(item.MailData);

    }



    /// <summary>
    /// Redraws the detail panel for the current selection; the read request is not sent again
    /// because the flag is already Read.
    /// </summary>
    public void RefreshSelectedMailData()

    {

        if (MailScrollList.SelectedItem != null)

        {

            MailListSelectedChanged(MailScrollList.SelectedItem);

        }

    }



    /// <summary>
    /// Reading mails here changes read flags, so the main window's unread sign is refreshed after
    /// closing.
    /// </summary>
    public override void Close()

    {

        base.Close();

        var mianDlg = Globals.Instance.MGUIManager.GetGUIWindow<GUIMain>();

        if (mianDlg != null)

            mianDlg.RefreshUnreadMailSign();

    }



    void BtnEvent(GameObject _btn)

    {

        if (_btn == MoreMailBtn.gameObject)

        {

            if (NoMoreMail)

                return;//已经到最后一封邮件，无需再取邮件了。



            var mailgm = GameDataManager.Instance.GetClientData<PlayerEntry>();

            if (mailgm.Mails.Count > 0)

            {

                // The Date of the last cached mail is the paging point for the next 20; an empty
                // cache sends nothing.
                NetSender.Instance.RequestMoreMail(mailgm.Mails[mailgm.Mails.Count - 1].Date, RequestMailPageNum);

            }

        }

        else if (_btn == ClearMailBtn.gameObject)

        {

            // Clears all mail after confirmation; this request carries no mail id.
            GUIDialog.PopupYesNoDialog(eTextCommon.CLEAR_ALL, delegate ()

            {

                NetSender.Instance.Request_C2GS_MailClear();

            });



        }

        else if (_btn == DetailMailMessage.OperationBtn.gameObject)

        {

            // Branches follow the same priority as the button label in RefreshMailData: unclaimed
            // attachments first, then system, union and battle mails.
            MailListItem t_mail = (MailListItem)MailScrollList.SelectedItem;

            if (t_mail != null)

            {

                if (t_mail.MailData.Attachments.Count > 0 && !t_mail.MailData.RecvAttach)

                {

                    NetSender.Instance.Request_C2GS_MailAtt(t_mail.MailData.MailID);

                }

                else if (t_mail.MailData.Type == MailType.SystemMail)

                {

                    // Opens the answer web page, with the question id when there is one, otherwise
                    // in feedback mode.
                    if (!string.IsNullOrEmpty(t_mail.MailData.QuestionId))

                        Globals.Instance.MNativeProxy.OpenUrl(GameConst.AnswerWebURL + "&t=quest" + "&q=" + t_mail.MailData.QuestionId);

                    else

                        Globals.Instance.MNativeProxy.OpenUrl(GameConst.AnswerWebURL + "&t=feedback");



                }

                else if (t_mail.MailData.Type == MailType.UnionMail && !string.IsNullOrEmpty(t_mail.MailData.UnionJoinPid))

                {

                    GUIDialog.PopupYesNoDialog(eTextCommon.CALL_FOR_COPY, delegate ()

                    {

                        NetSender.Instance.Request_C2GS_UnionJoin(t_mail.MailData.UnionJoinId, t_mail.MailData.UnionJoinPid, t_mail.MailData.MailID);

                    });



                }

                else if (t_mail.MailData.Type == MailType.UnionMail && !string.IsNullOrEmpty(t_mail.MailData.UnionInviteId))

                {

                    PlayerEntry plyaerData = GameDataManager.Instance.GetClientData<PlayerEntry>();

                    // A player already in a union gets a prompt and no request.
                    if (!string.IsNullOrEmpty(plyaerData.UnionId))

                    {

                        Globals.Instance.MGUIManager.PopupTextPrompt(eTextCommon.HAVE_UNIONED);

                        return;

                    }

                    GUIDialog.PopupYesNoDialog(eTextCommon.UNION_INVITE_TIPS, delegate ()

                    {

                        NetSender.Instance.Request_C2GS_UnionInviteJoin(string.Empty, t_mail.MailData.MailID, t_mail.MailData.UnionInviteId);

                    });



                }

                else if (t_mail.MailData.GrabEnemies.Count > 0 || t_mail.MailData.GuardHeroes.Count > 0)

                {

                    FakePKLevel.FadePKData data = new FakePKLevel.FadePKData();



                    // When GrabFailed the roles swap, so guard heroes attack and grab enemies
                    // defend.
                    data.attackingHeroes = t_mail.MailData.GrabFailed ? t_mail.MailData.GuardHeroes : t_mail.MailData.GrabEnemies;

                    data.defenseHeroes = t_mail.MailData.GrabFailed ? t_mail.MailData.GrabEnemies : t_mail.MailData.GuardHeroes;

                    // The debuff is passed only for duel mail.
                    if (t_mail.MailData.Type == MailType.DuelMail)

                        data.dDebuf = t_mail.MailData.dDebuf;



                    FakePKLevel.StartFakePK(data);

                }

            }

        }

        else if (_btn == DetailMailMessage.DeleteBtn.gameObject)

        {

            MailListItem t_mail = (MailListItem)MailScrollList.SelectedItem;

            // Deleting is refused while attachments are still unclaimed.
            if (!t_mail.MailData.RecvAttach && t_mail.MailData.Attachments.Count > 0)

            {

                Globals.Instance.MGUIManager.PopupTextPrompt(eTextCommon.CANT_DEL_WITHOUT_ATTACH);

                return;

            }

            string s = LocalText.GetString(eTextCommon.DELETE_MAIL, LocalText.GetServerString(t_mail.MailData.Title));

            // Asks for confirmation using the mail's title, then sends the clear request with this
            // mail's id.
            GUIDialog.PopupYesNoDialog(s, delegate ()

            {

                NetSender.Instance.Request_C2GS_MailClear(t_mail.MailData.MailID);

            });



        }

        else if (_btn == MaskMailBtn.gameObject)

        {

            // Opens the mail-mask option popup.
            MaskMailPopupPanel.Show();

        }

    }





}

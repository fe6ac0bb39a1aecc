/*
 * Hero hotel window. It lists heroes offered for hire that the player does not own yet, beside the
 * inherited list of owned heroes, and slides between the two views. Hiring checks the hero cap,
 * duplicates, gold and honor in that order before asking for confirmation and sending the request.
 * When HireHeroDone is called, a coroutine flies the hired entry toward the owned list, hides this
 * window, plays a movie and opens the package hero window on the new hero. This window is shown
 * again when that one closes.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using pdata;
using proto;
using Hero = pdata.Hero;
using PlayerEntry = pdata.PlayerEntry;

public class GUIHeroHotel : GUIHero
{
    public UIButton HireHeroBtn;
    public UIButton SwitchOwnHeroListBtn;
    /// <summary>
    /// Whether the owned-hero list is slid into view. It starts false, so the hire list is shown
    /// first.
    /// </summary>
    bool m_heroListShow = false;

    public HireHeroListItem HireHeroListItemPrefab;
    public UIScrollList HireHeroList;
    public HeroSkillPanel SkillPanel;

    public ChaInfo HeroChaInfo;

    public UILabel SRank;

    NPCWindowCameraMove m_npcCameraMove = new NPCWindowCameraMove();

    public override void Awake()
    {
        base.Awake();

        SkillPanel.HideLock = true;

        m_npcCameraMove.CameraMove();
        UIEventListener.Get(HireHeroBtn.gameObject).onClick = BtnEvent;
        UIEventListener.Get(SwitchOwnHeroListBtn.gameObject).onClick = BtnEvent;
        UIEventListener.Get(SRank.gameObject).onPress = SRankPressEvent;
        LoadHireHero();

        // If there are hire offers, the first is selected and the toggle text is set. With none,
        // the owned list slides in, the info panel is emptied and a prompt is shown.
        if (HireHeroList.Count > 0)
        {
            HireHeroList.SetSelectChangeEvent(HireHeroItemSelected, true);
            HireHeroList.SelectDefaultOne();
            GUIManager.SetText(SwitchOwnHeroListBtn, 3101);
        }
        else
        {
            SetHeroListVisible(true);
            HeroChaInfo.NameLabel.text = string.Empty;
            HeroChaInfo.InfoDesc.SetText(string.Empty);
            Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(3112, UILabel.UIColorType.NothingColor, 3);
        }

        PlayerEntry entry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();

        // The label shows the current S-rank count over the last index of SRankMaxHeroes; for
        // example, a 4-entry table at count 2 shows "2/3".
        SRank.text = Singleton<GameDataManager>.Instance.GetCopySRankCount().ToString() +"/"+ (entry.SRankMaxHeroes.Count - 1);
    }

    void LoadHireHero()
    {
        HireHeroList.ClearList();

        // Offers come from the stored NPC click reply. Heroes already owned are skipped, and each
        // kept offer is wrapped in a client Hero with converted attributes.
        GS2C_NPCClick serverData = Singleton<GameDataManager>.Instance.GetServerData<GS2C_NPCClick>();

        foreach (proto.HeroAttr hireHero in serverData.HireHeroes)
        {
            if (!Singleton<GameDataManager>.Instance.HasThisHero(hireHero.BaseAttr.LogicID))
            {
                HireHeroListItem heroItem = (HireHeroListItem)Instantiate(HireHeroListItemPrefab);
                Hero h = new Hero();
                h.Attrs = GameDataManager.ConvertServerToClient<pdata.HeroAttr>(hireHero);
                heroItem.HeroData = h;
                HireHeroList.AddItem(heroItem);
            }
        }
        if (HireHeroList.Count > 0)
        {
            HireHeroList.ArrageItems();
        }
    }

    /// <summary>
    /// Returns the first S-rank count whose hero cap exceeds the current cap, or the table length
    /// when none does. Example: caps [3,3,5,8] at count 1 give a current cap of 3; index 1 holds 3
    /// and index 2 holds 5, so 2 is returned. Indexing SRankMaxHeroes[curSRankCount] needs
    /// curSRankCount below the table length.
    /// </summary>
    int GetNextHeroSRank()
    {
        PlayerEntry entry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
        int curSRankCount = Singleton<GameDataManager>.Instance.GetCopySRankCount();
        int curSRank = entry.SRankMaxHeroes[curSRankCount];
        for (int i = curSRankCount; i < entry.SRankMaxHeroes.Count; ++i)
        {
            if (entry.SRankMaxHeroes[i] > curSRank)
            {
                return i;
            }
        }
        return entry.SRankMaxHeroes.Count;
    }

    /// <summary>
    /// Shows text 3113 as a tip over the label while pressed and clears it on release.
    /// </summary>
    void SRankPressEvent(GameObject _obj, bool _pressOrUp)
    {
        if (_pressOrUp)
        {
            Singleton<Globals>.Instance.MGUIManager.ShowTips(LocalText.GetString(3113), SRank);
        }
        else
        {
            Singleton<Globals>.Instance.MGUIManager.ShowTips(null, null);
        }
    }

    void BtnEvent(GameObject _obj)
    {
        if (HireHeroBtn.gameObject == _obj)
        {
            // Checks run in a fixed order, and the first failure shows its message and stops: the
            // hero cap for the current S-rank count, an owned hero with the same LogicID, gold,
            // then honor.
            if (HireHeroList.SelectedItem != null)
            {
                int curSRankCount = Singleton<GameDataManager>.Instance.GetCopySRankCount();
                PlayerEntry entry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
                int curSRank = entry.SRankMaxHeroes[curSRankCount];
                // Example: with a cap of 5 and five owned heroes, hiring is refused, and the
                // message names the S-rank count returned by GetNextHeroSRank.
                if (entry.Heroes.Count >= curSRank)
                {
                    string text = LocalText.GetString(3111, GetNextHeroSRank());
                    Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(text, UILabel.UIColorType.NothingColor, 3);
                    return;
                }
                HireHeroListItem t_hireItem = (HireHeroListItem)HireHeroList.SelectedItem;
                foreach (Hero h in entry.Heroes)
                {
                    if (h.Attrs.BaseAttr.LogicID == t_hireItem.HeroData.Attrs.BaseAttr.LogicID)
                    {
                        Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(3104
                        , UILabel.UIColorType.NothingColor, 3);
                        return;
                    }
                }
                
                if (entry.Gold < t_hireItem.HireGold)
                {
                    // Lacking gold opens the payment prompt for the hire price rather than a text
                    // message.
                    Singleton<GameDataManager>.Instance.PopupPayAskDlg(t_hireItem.HireGold);
                    return;
                }

                if (entry.Honor < t_hireItem.HireHonor)
                {
                    Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(3110
                        , UILabel.UIColorType.NothingColor, 3);
                    return;
                }


                string hireHeroMsg = LocalText.GetString(3105
                        , t_hireItem.HeroHirePriceText
                        , HeroConfig.GetHeroName(t_hireItem.HeroData));
                // No request is sent until the player confirms; no action is given for the other
                // answer.
                GUIDialog.PopupYesNoDialog(hireHeroMsg
                        , new iTween.EventDelegate(() =>
                        {
                            Singleton<NetSender>.Instance.Request_C2GS_HireHero(t_hireItem.HeroData.Attrs.BaseAttr.LogicID);
                        })
                        , null
                        );
            }
        }
        else if (SwitchOwnHeroListBtn.gameObject)
        {
            SetHeroListVisible(!m_heroListShow);
        }
    }

    /// <summary>
    /// Reacts only to selection, not deselection. It shows the hire button, fills the info and
    /// skill panels, and clears the owned list's selection so only one list has a selected hero.
    /// </summary>
    void HireHeroItemSelected(UIListItem _item)
    {
        if (_item.Selected)
        {
            HireHeroBtn.gameObject.SetActive(true);
            HireHeroListItem heroItem = (HireHeroListItem)_item;
            HeroChaInfo.ShowCharInfo(heroItem.HeroData, heroItem.ChaAttr);
            SkillPanel.RefreshHeroPage(heroItem.HeroData, false);
            HeroList.SelectedItem = null;
        }
    }

    /// <summary>
    /// Ignored when already in the requested state, or while a tween is still on HeroList, so a
    /// second toggle cannot start mid-slide. The hero list and info panel slide to fixed positions
    /// over 1 s. Then the newly shown list selects its default entry or re-fires its current
    /// selection to refresh the panels.
    /// </summary>
    void SetHeroListVisible(bool _show)
    {
        if (m_heroListShow != _show)
        {
            if (HeroList.GetComponent<iTween>() != null)
            {
                return;
            }
            m_heroListShow = _show;

            if (m_heroListShow)
            {
                iTween.MoveTo(HeroList.gameObject, new Vector3(183, 0, 0), 1.0f, null, null);
                iTween.MoveTo(HeroChaInfo.gameObject, new Vector3(-54, 0, 0), 1.0f, null, null);

                if (HeroList.SelectedItem == null)
                {
                    HeroList.SelectDefaultOne();
                }
                else
                {
                    HeroItemTappedEvent((HeroListItem)HeroList.SelectedItem);
                }
            }
            else
            {
                iTween.MoveTo(HeroList.gameObject, new Vector3(-200, 0, 0), 1.0f, null, null);
                iTween.MoveTo(HeroChaInfo.gameObject, new Vector3(326, 0, 0), 1.0f, null, null);

                if (HireHeroList.SelectedItem == null)
                {
                    HireHeroList.SelectDefaultOne();
                }
                else
                {
                    HireHeroItemSelected(HireHeroList.SelectedItem);
                }
            }
            GUIManager.SetText(SwitchOwnHeroListBtn, m_heroListShow ? 3103 : 3101);
        }
    }

    /// <summary>
    /// Mirror of HireHeroItemSelected: tapping an owned hero refreshes the skill page and clears
    /// the hire list's selection.
    /// </summary>
    protected override void HeroItemTappedEvent(HeroListItem _item)
    {
        SkillPanel.RefreshHeroPage(_item.HeroData, false);
        HireHeroList.SelectedItem = null;
    }

    public override void Close()
    {
        base.Close();
        m_npcCameraMove.WindowClose();
    }

    public void HireHeroDone(int _hiredHeroLogicId)
    {
        StartCoroutine(HireHeroDoneImpl(_hiredHeroLogicId));
    }

    IEnumerator HireHeroDoneImpl(int _hiredHeroLogicId)
    {
        HireHeroBtn.gameObject.SetActive(false);
        // The 1 s wait matches the slide time in SetHeroListVisible, so the owned list is in place
        // before its item positions are read.
        if (!m_heroListShow)
        {
            SetHeroListVisible(true);
            yield return new WaitForSeconds(1.0f);
        }

        HireHeroListItem t_hireItem = null;
        for (int i = 0; i < HireHeroList.Count; ++i)
        {
            t_hireItem = (HireHeroListItem)HireHeroList.GetItem(i);
            if (t_hireItem.HeroData.Attrs.BaseAttr.LogicID == _hiredHeroLogicId)
            {
                break;
            }
        }

        // The screen position is read from the real item before cloning. The clone goes on the
        // overlay panel with its collider disabled, and it is the clone that moves.
        Vector3 t_src = GUIManager.GetUIScreenPos(t_hireItem);
        t_hireItem = (HireHeroListItem)Instantiate(t_hireItem);
        t_hireItem.collider.enabled = false;
        t_hireItem.transform.parent = Singleton<Globals>.Instance.MGUIManager.MOverlayPanel.transform;
        t_hireItem.transform.localScale = Vector3.one;
        t_src = ScreenPosToGUIWorldPos(t_src);
        t_hireItem.transform.localPosition = t_src;

        // The hire list is rebuilt after the clone is made, so the clone outlives the old item.
        LoadHireHero();

        UIWidget[] ws = t_hireItem.GetComponentsInChildren<UIWidget>();
        foreach (UIWidget w in ws)
        {
            w.depth += 50;
        }

        // If no owned item has this LogicID, the destination stays at Vector3.zero.
        Vector3 t_dst = Vector3.zero;
        for (int i = 0; i < HeroList.Count; ++i)
        {
            HeroListItem h = (HeroListItem)HeroList.GetItem(i);
            if (h.HeroData.Attrs.BaseAttr.LogicID == _hiredHeroLogicId)
            {
                t_dst = GUIManager.GetUIScreenPos(h);
                t_dst = ScreenPosToGUIWorldPos(t_dst);
                break;
            }
        }

        // 移动
        yield return StartCoroutine(UpdateTimer(0.7f, (float _delta) =>
            {
                // Over 0.7 s the clone fades from opaque to clear and eases from the old item's
                // spot to the owned hero's spot.
                float t_colorVal = iTween.easeOutCirc(1.0f, 0.0f, _delta);
                foreach (UIWidget w in ws)
                {
                    w.alpha = t_colorVal;
                }

                float t_posVal = iTween.easeOutCirc(0.0f, 1.0f, _delta);
                t_hireItem.transform.localPosition = Vector3.Lerp(t_src, t_dst, t_posVal);
            })
        );

        // Destroy
        Destroy(t_hireItem.gameObject);

        // This window is hidden during the movie. The closed handler set on the package hero
        // window shows it again and slides back to the hire list.
        this.gameObject.SetActive(false);
        GUISceneMovie.StartMovie(_hiredHeroLogicId,
        () =>
        {
            Singleton<Globals>.Instance.MGUIManager.CreateWindow<GUIPackageHero>((_guiHero)=>
            {
                _guiHero.SetClosedEvent(() =>
                {
                    this.gameObject.SetActive(true);
                    SetHeroListVisible(false);
                });

                // Clicks the second radio button, then selects the hired hero in that window and
                // runs its click handler as a tap would.
                _guiHero.RadioBtns[1].ButClicked(_guiHero.RadioBtns[1].gameObject);

                for (int i = 0; i < _guiHero.HeroList.Count; ++i)
                {
                    HeroListItem h = (HeroListItem)_guiHero.HeroList.GetItem(i);
                    if (h.HeroData.Attrs.BaseAttr.LogicID == _hiredHeroLogicId)
                    {
                        _guiHero.HeroList.SelectedItem = h;
                        h.ItemClickEvent(h.gameObject);
                        break;
                    }
                }
            });
        });
    }
}

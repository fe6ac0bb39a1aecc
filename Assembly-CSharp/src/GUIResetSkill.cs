/*
 * Lets the player pick a hero at an NPC window and either reset the hero's spent skill points for
 * a gold and honor price or rename the hero for gold. Awake reads the per-point price from the
 * cached NPC click message, slides the hero list back in as the camera moves, and selects a
 * default hero. Tapping a hero refreshes the shared HeroSkillPanel and shows or hides the reset
 * button. Both buttons go through BtnEvent, which checks funds locally, asks for confirmation and
 * sends the request through NetSender; Close undoes the camera move.
 */
using UnityEngine;
using proto;
using pdata;
using Hero = pdata.Hero;
using PlayerEntry = pdata.PlayerEntry;
using SkillLevel = pdata.SkillLevel;

public class GUIResetSkill : GUIHero
{
    public UIButton RenameBtn;
    public UIButton ResetConfirmBtn;
    public HeroSkillPanel SkillPanel;
    /// <summary>
    /// Gold and honor charged per reset skill point, filled by Utils.ParsePriceText from the NPC
    /// message price in Awake.
    /// </summary>
    private int m_pointGold;
    private int m_pointHonor;
    private NPCWindowCameraMove m_npcCameraMove = new NPCWindowCameraMove();

    public override void Awake()
    {
        base.Awake();

        // Set before SkillPanel.Awake and any refresh so the panel's icon list leaves out the
        // awake skill; the reset cost in BtnEvent leaves it out too.
        SkillPanel.HideAwakeSkill = true;
        // HeroSkillPanel.Awake guards itself with a flag, so this explicit call builds the icons
        // only once even though Unity also calls it.
        this.SkillPanel.Awake();

        Vector3 t_formerPos = HeroList.transform.localPosition;
        // Parks the list 200 units to the left; the delegate below tweens it back to its saved
        // position over one second once the camera move starts.
        HeroList.transform.localPosition = new Vector3(-200, HeroList.transform.localPosition.y, 0);

        m_npcCameraMove.MoveStartDelegate = delegate ()
        {
            iTween.MoveTo(HeroList.gameObject, t_formerPos, 1f);
        };

        m_npcCameraMove.CameraMove();

        UIEventListener.Get(ResetConfirmBtn.gameObject).onClick = this.BtnEvent;
        UIEventListener.Get(RenameBtn.gameObject).onClick = this.BtnEvent;

        GS2C_NPCClick t_npcMsg = Singleton<GameDataManager>.Instance.GetServerData<GS2C_NPCClick>();

        Utils.ParsePriceText(t_npcMsg.Price, ref m_pointGold, ref m_pointHonor);

        HeroList.SelectDefaultOne();
    }

    private void BtnEvent(GameObject _btn)
    {
        if (_btn == ResetConfirmBtn.gameObject)
        {
            if(HeroList.SelectedItem != null)
            {
                Hero t_hero = ((HeroListItem)HeroList.SelectedItem).HeroData;

                // Spent points, taken as hero level minus unspent points; for example level 20
                // with 5 unspent gives 15.
                int t_skillPoint = t_hero.Attrs.Level - t_hero.SkillPoint;

                if(t_skillPoint == 0)
                {
                    Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(3109, UILabel.UIColorType.NothingColor, 3f);
                    return;
                }

                // Points in the first awake skill found are left out of the charged points: with
                // that skill at level 2 and start points 1 and 2, the 15 above becomes 12.
                foreach(SkillLevel t_skillLvl in t_hero.Skill)
                {
                    SkillConfig t_skillConfig = ConfigBase.GetConfig<SkillConfig>(t_skillLvl.SkillID);
                    if(t_skillConfig.SkillType == SkillTypeEnum.AwakeSkill)
                    {
                        for(int i = 0; i < t_skillLvl.Level; ++i)
                        {
                            t_skillPoint -= t_skillConfig.GetStartPoint(i);
                        }
                        break;
                    }
                }

                PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();

                // At 10 gold per point, 12 points cost 120 gold; gold is checked now, while honor
                // is checked only after the player confirms.
                int t_gold = m_pointGold * t_skillPoint;
                int t_honor = m_pointHonor * t_skillPoint;
                if (t_entry.Gold < t_gold)
                {
                    Singleton<GameDataManager>.Instance.PopupPayAskDlg(t_gold);
                    return;
                }

                string t_heroName = HeroConfig.GetHeroName(t_hero);
                string t_askText = LocalText.GetString(3107, Utils.GetPriceText(t_gold, t_honor), t_heroName);
                GUIDialog.PopupYesNoDialog(t_askText, delegate ()
                {
                    if (t_entry.Honor < t_honor)
                    {
                        Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(3108, UILabel.UIColorType.NothingColor, 3f);
                        return;
                    }

                    // The NPC message is read again at confirm time for the NPC id the server
                    // request needs.
                    GS2C_NPCClick t_npcMsg = Singleton<GameDataManager>.Instance.GetServerData<GS2C_NPCClick>();
                    Singleton<NetSender>.Instance.Request_C2GS_ResetSkillPoint(t_hero.Id, 0, t_npcMsg.NPCId);
                });
            }
        }
        else if (_btn == RenameBtn.gameObject)
        {
            if (HeroList.SelectedItem != null)
            {
                PlayerEntry t_playerEntry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();

                if(t_playerEntry.Gold < t_playerEntry.ChangeHeroNameGold)
                {
                    Singleton<GameDataManager>.Instance.PopupPayAskDlg(t_playerEntry.ChangeHeroNameGold);
                    return;
                }


                Hero t_hero = ((HeroListItem)HeroList.SelectedItem).HeroData;

                // A null name becomes empty so the Equals call below never runs on null and the
                // dialog starts from a string.
                string t_formerName = string.IsNullOrEmpty(t_hero.Name) ? string.Empty : t_hero.Name;
                string t_askText = LocalText.GetString(3114, HeroConfig.GetHeroName(t_hero), t_playerEntry.ChangeHeroNameGold);
                GUIDialog.PopupInputDialog(t_askText, delegate (string _text)
                {
                    // The rename request is sent only when the typed name differs from the current
                    // one.
                    if (!t_formerName.Equals(_text))
                    {
                        Singleton<NetSender>.Instance.Request_C2GS_ChangeHeroName(t_hero, _text);
                    }
                }, null, t_formerName, 15);
            }
        }
    }

    protected override void HeroItemTappedEvent(HeroListItem _item)
    {
        if (_item.Selected)
        {
            Hero t_targetHero = (Hero)_item.Data;
            // false makes the panel treat this as a new hero, clearing the selected icon and the
            // highlight.
            SkillPanel.RefreshHeroPage(t_targetHero, false);

            // Same spent-points test as the zero check in BtnEvent, without the awake-skill
            // deduction.
            ResetConfirmBtn.gameObject.SetActive(t_targetHero.Attrs.Level != t_targetHero.SkillPoint);
        }
    	
    }

    public override void Close()
    {
        base.Close();

        // Undoes the camera move started in Awake.
        m_npcCameraMove.WindowClose();
    }
}

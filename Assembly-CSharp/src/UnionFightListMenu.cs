/*
 * Popup menu that shows one union-fight participant's name and hero lineup, with one action button
 * whose role depends on the mode passed to Show. In one mode the button hands the fighter to
 * CandidatePopup. In the other it opens a GUIUnionFHero challenge window against that fighter.
 * Show must run before the button is clicked, because the click handler reads the fighter and mode
 * that Show stores. Both Show and the handler read the union list and player entry from
 * GameDataManager.
 */
using System;
using UnityEngine;

public class UnionFightListMenu : PopupMenu
{
    public UILabel Name;
    public UIButton OpBtn;
    public FightHeroItem[] Heroes;
    public UnionFCandPopup CandidatePopup;

    /// <summary>
    /// Fighter passed to the last Show call, read later by the button handler.
    /// </summary>
    private pdata.UnionFighter m_currFighter;
    /// <summary>
    /// Mode from the last Show call: true selects the CandidatePopup path and false the challenge
    /// path.
    /// </summary>
    private bool m_changeOrBeat = false;

    public void Start()
    {
        for (int i = 0; i < Heroes.Length; ++i)
        {
            Heroes[i].HeaderSlot.HPText.gameObject.SetActive(false);
            Heroes[i].HeaderSlot.APText.gameObject.SetActive(false);
            Heroes[i].HeaderSlot.Level.transform.localScale = Vector3.one * 40;
        }
        // The handler is registered once and reads m_changeOrBeat and m_currFighter at click time,
        // so it acts on whichever fighter Show last set.
        UIEventListener.Get(OpBtn.gameObject).onClick = delegate(GameObject go)
        {
            if (m_changeOrBeat)
            {
                CandidatePopup.Show(m_currFighter);
                gameObject.SetActive(false);
            }
            else
            {
                // The menu is deactivated before the checks, so a refused challenge leaves only
                // the prompt on screen.
                gameObject.SetActive(false);

                pdata.UnionListData t_unionData = Singleton<GameDataManager>.Instance.GetClientData<pdata.UnionListData>();
                pdata.PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>();
                pdata.UnionFighter t_memberData = t_unionData.Fighters.Find(delegate(pdata.UnionFighter f)
                {
                    return f.Pid.Equals(t_entry.Pid);
                });
                // Show already disables the button at the limit, but the attack count is checked
                // again against the current data before the challenge window opens.
                if (t_memberData.Attacks >= t_entry.UnionFightChallengeNum)
                {
                    Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(6157,
                    UILabel.UIColorType.NothingColor, 3f);
                    return;
                }
                // A fighter whose Pid is already in the player's attacked list is refused here,
                // even if the player has attacks left.
                if (t_entry.UnionFAttacked.Contains(m_currFighter.Pid))
                {
                    Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(6156,
                    UILabel.UIColorType.NothingColor, 3f);
                    return;
                }

                Singleton<Globals>.Instance.MGUIManager.CreateWindow<GUIUnionFHero>(
                    delegate(GUIUnionFHero _gui)
                    {
                        _gui.OpponentFighter = m_currFighter;
                        _gui.SetLineupOrChallenge(false);
                    });
            }
        };
    }

    public void Show(pdata.UnionFighter _fighter, bool _changeOrBeat)
    {
        Popup(-10000, -10000);

        m_changeOrBeat = _changeOrBeat;
        m_currFighter = _fighter;

        Name.text = Utils.GetVipColorName(m_currFighter.Vip, m_currFighter.Name);
        
        pdata.UnionListData t_unionData = Singleton<GameDataManager>.Instance.GetClientData<pdata.UnionListData>();
        pdata.PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>();

        if (_changeOrBeat)
        {
            GUIManager.SetText(OpBtn, 6144);
            bool t_enable = false;
            // This mode is usable only during the preparation state, and only by the union's
            // creator or vice creator.
            if (t_unionData.State == proto.UnionFState.UnionFPrepare)
            {
                t_enable = t_unionData.CreatorPid.Equals(t_entry.Pid)
                || t_unionData.ViceCreator.Equals(t_entry.Pid);
            }
            OpBtn.isEnabled = t_enable;
        }
        else
        {
            GUIManager.SetText(OpBtn, 2024);

            bool t_enable = false;
            if (t_unionData.State == proto.UnionFState.UnionFFighting)
            {
                // Finds the viewer's own fighter entry. With a challenge limit of 3, Attacks of 2
                // enables the button and 3 disables it. If no entry matches, or the state is not
                // fighting, the button stays disabled.
                foreach (pdata.UnionFighter fighter in t_unionData.Fighters)
                {
                    if (fighter.Pid.Equals(t_entry.Pid))
                    {
                        t_enable = fighter.Attacks < t_entry.UnionFightChallengeNum;
                        break;
                    }
                }
            }
            OpBtn.isEnabled = t_enable;
        }

        // Slots beyond the fighter's hero count are hidden, and heroes beyond the number of slots
        // are not shown.
        for (int i = 0; i < Heroes.Length; ++i)
        {
            if (i < m_currFighter.Heroes.Count)
            {
                Heroes[i].gameObject.SetActive(true);
                Heroes[i].HeroData = GetSimpleHero(m_currFighter.Heroes[i]);
            }
            else
            {
                Heroes[i].gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Builds a minimal Hero for display from a SkillLevel whose Level packs the hero level in the
    /// upper 16 bits and the step in the lower 16. For example, a Level of 0x00050003 gives level 5
    /// and step 3. The skill id becomes the hero's LogicID.
    /// </summary>
    public static pdata.Hero GetSimpleHero(pdata.SkillLevel sl)
    {
        pdata.Hero hero = new pdata.Hero();
        hero.Attrs = new pdata.HeroAttr();
        hero.Attrs.BaseAttr = new pdata.CharAttr();
        hero.Attrs.BaseAttr.LogicID = sl.SkillID;
        hero.Attrs.Level = (int)(sl.Level >> 16);
        hero.Step = (int)(sl.Level & 0x0000FFFF);
        
        return hero;
    }
}

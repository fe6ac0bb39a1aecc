/*
 * Shows the details of one union fight log: the result sprite, the same description as the log
 * row, and both hero lineups. Show stores the entry in m_currLog, and the replay button later
 * rebuilds the fight from it through FakePKLevel, so Show must run before the replay button is
 * used. Tapping a hero slot opens its character info near that slot.
 */
using System.Collections.Generic;
using UnityEngine;
using pdata;
using proto;
using Hero = pdata.Hero;
using PlayerEntry = pdata.PlayerEntry;
using UnionFightLog = pdata.UnionFightLog;

public class UnionFLogPopup : PopupPanel
{
    public UIButton ReplayBtn;
    public UISprite ResultLabel;
    public UILabel Desc;
    public FightHeroItem[] Attacker;
    public FightHeroItem[] Defender;
    UnionFightLog m_currLog;
    public override void Awake()
    {
        base.Awake();
        // Defender is indexed with Attacker's length, so Defender must have at least as many slots
        // as Attacker.
        for (int i = 0; i < Attacker.Length; i++)
        {
            Attacker[i].ItemClickEvent = HeroItemTapEvent;
            Defender[i].ItemClickEvent = HeroItemTapEvent;
        }

        UIEventListener.Get(ReplayBtn.gameObject).onClick = delegate(GameObject go)
        {
            var data = new FakePKLevel.FadePKData();
            data.attackingHeroes = m_currLog.AttackerHeroes;
            data.defenseHeroes = m_currLog.DefenderHeroes;
            data.attackerName = Utils.GetVipColorName(m_currLog.AttackerVip, m_currLog.AttackerName);
            data.defenderName = Utils.GetVipColorName(m_currLog.DefenderVip, m_currLog.DefenderName);

            PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
            // A tower index of -1 is passed when Towers is not below UnionFightTowerNum, matching
            // the "--" in the description text.
            data.unionFTowers = m_currLog.Towers < t_entry.UnionFightTowerNum ? m_currLog.Towers : -1;
            data.unionFTowerLev = m_currLog.TowerLev;
            FakePKLevel.StartFakePK(data);
        };
    }

    public void Start()
    {
        //重设深度,使头像不遮挡按钮
        for (int i = 0; i < Attacker.Length; i++)
        {
            // Every child widget except the slot's BgSprite is raised by 20, so the background
            // keeps its original depth.
            UIWidget[] ws = Attacker[i].GetComponentsInChildren<UIWidget>();
            foreach (UIWidget w in ws)
            {
                if (w != Attacker[i].BgSprite)
                {
                    w.depth += 20;
                }
            }
            ws = Defender[i].GetComponentsInChildren<UIWidget>();
            foreach (UIWidget w in ws)
            {
                if (w != Defender[i].BgSprite)
                {
                    w.depth += 20;
                }
            }
        }
    }

    void HeroItemTapEvent(GameObject _item)
    {
        FightHeroItem t_heroItem = _item.GetComponent<FightHeroItem>();
        // The slot's screen position is passed so the info panel appears near the tapped hero.
        GUIChaInfo.ShowCharInfo(t_heroItem.HeroData, t_heroItem.PassiveSkillAttr, GUIManager.GetUIScreenPos(t_heroItem), true);
    }

    public void Show(UnionFightLog _log)
    {
        Popup();
        m_currLog = _log;
        ResultLabel.spriteName = _log.Result == EndCopyResult.ECOPY_RESULT_VICTORY ? "Mission_Win" : "Mission_Failed";
        Desc.text = UnionFLogItem.ParseFightLogText(_log);
        SetHeroItem(Attacker, _log.AttackerHeroes);
        SetHeroItem(Defender, _log.DefenderHeroes);
    }

    static void SetHeroItem(FightHeroItem[] _items, List<Hero> _heroes)
    {
        // Fills as many slots as there are heroes; with 5 slots and 3 heroes, slots 3 and 4 are
        // hidden. Heroes beyond the slot count are not shown.
        for (int i = 0; i < _items.Length; i++)
        {
            if (i < _heroes.Count)
            {
                _items[i].gameObject.SetActive(true);
                _items[i].HeroData = _heroes[i];
            }
            else
            {
                _items[i].gameObject.SetActive(false);
            }
        }
    }

}

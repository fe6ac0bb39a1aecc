/*
 * Shows a pop-up panel with a hero's or an enemy's details, growing it out of a given screen point
 * and shrinking it back into that point when it closes. A caller uses one of the static
 * ShowCharInfo overloads. Each creates the window, records the start point, fills the info panel,
 * starts the grow animation and, for heroes only when asked, fills the equipment and skill grids.
 * Awake pauses the fight scene if one exists, and Close resumes it once the shrink animation has
 * finished. The zero vector serves as "no start point", in which case only scale and fade are
 * animated.
 */
using System;
using System.Collections;
using System.Linq;
using UnityEngine;
using pdata;
using proto;
using ProtoBuf;
using Hero = pdata.Hero;

public class GUIChaInfo : GUIWindow
{
    #region Public field

    public UISprite BigBg;
    public UIPanel MainUIPanel;
    public ChaInfo MainInfoPanel;
    public UIGrid HeroEquip;
    public UIGrid HeroSkill;

    #endregion

    #region Private field

    private PackageItemSlot[] m_heroEquipItems;
    private SkillIcon[] m_heroSkillIcon;

    // turn out animation data
    private const float TurnOutTime = 0.5f;
    private const float TurnOutSize = 0.05f;
    private float m_infoPanelAlphaTimer;

    private Vector3 m_startScreenPos = Vector3.zero;
    private bool m_isClosedProgress = false;

    #endregion

    #region Mono

    public override void Awake()
    {
        base.Awake();

        // The whole panel starts fully transparent and is faded in by ScaleChaInfo, so nothing
        // flashes at full size before the animation starts.
        MainUIPanel.alpha = 0f;
        MainInfoPanel.InfoDesc.SetAlpha(0f);
        UIEventListener.Get(BigBg.gameObject).onClick = go =>
        {
            Close();
        };

        FightScene fs = AbsScene.GetInstance<FightScene>();
        if (fs != null)
        {
            fs.PauseCopyScene();
        }

        // Passing true also collects slots under inactive children; the grids are deactivated just
        // below and only switched on by ShowHeroEquipSkill.
        m_heroEquipItems = HeroEquip.GetComponentsInChildren<PackageItemSlot>(true);
        m_heroSkillIcon = HeroSkill.GetComponentsInChildren<SkillIcon>(true);

        HeroEquip.gameObject.SetActive(false);
        HeroSkill.gameObject.SetActive(false);
    }

    #endregion

    #region Public method

    private void SetStartScreenPos(Vector3 _startScreenPos)
    {
        // The converted value is later assigned as a local position, and zero is treated as "no
        // start point", so a caller passing a point that maps exactly to zero gets no move
        // animation.
        m_startScreenPos = ScreenPosToGUIWorldPos(_startScreenPos);
    }
    // show turn-out animation
    private void ScaleChaInfo()
    {
        // The panel starts at 5% size and grows to full size in 0.5 s.
        MainInfoPanel.transform.localScale = new Vector3(TurnOutSize, TurnOutSize, TurnOutSize);

        iTween.ScaleTo(MainInfoPanel.transform.gameObject, iTween.Hash(
                                    "scale", Vector3.one,
                                    "time", TurnOutTime), delegate()
                                    {
                                        // Each call adds Time.deltaTime / 0.5. At 60 fps that is
                                        // about 0.033 per frame, so alpha climbs from 0 to roughly
                                        // 1 over the half second of the scale.
                                        m_infoPanelAlphaTimer += Time.deltaTime / TurnOutTime;
                                        MainUIPanel.alpha = m_infoPanelAlphaTimer;
                                        MainInfoPanel.InfoDesc.SetAlpha(m_infoPanelAlphaTimer);
                                    }, delegate()
                                    {
                                        // The accumulated timer can stop just under or over 1, so
                                        // the completion step sets both alphas to exactly 1.
                                        MainUIPanel.alpha = 1f;
                                        MainInfoPanel.InfoDesc.SetAlpha(1f);
                                    });

        if (!Utils.VectorEquals(m_startScreenPos, Vector3.zero))
        {
            // The panel jumps to the recorded start point and slides back to its centre alongside
            // the grow animation.
            MainInfoPanel.transform.localPosition = m_startScreenPos;

            Hashtable hashTable = iTween.Hash(
                                        "position", Vector3.zero,
                                        "time", TurnOutTime,
                                        "isLocal", true);
            iTween.MoveTo(MainInfoPanel.transform.gameObject, hashTable, null, null);
        }
    }
    // turn-out
    public override void Close()
    {
        // Repeated background clicks would otherwise restart the shrink and run base.Close and
        // ResumeCopyScene more than once.
        if (m_isClosedProgress)
        {
            return;
        }
        m_isClosedProgress = true;

        Hashtable hashTable = iTween.Hash(
            "scale", new Vector3(TurnOutSize, TurnOutSize, TurnOutSize),
            "time", TurnOutTime);

        iTween.ScaleTo(MainInfoPanel.transform.gameObject, hashTable, delegate()
        {
            // This fade mirrors the fade-in by counting the same timer back down from about 1.
            m_infoPanelAlphaTimer -= Time.deltaTime / TurnOutTime;
            MainUIPanel.alpha = m_infoPanelAlphaTimer;
            MainInfoPanel.InfoDesc.SetAlpha(m_infoPanelAlphaTimer);
        }, delegate()
        {
            // The window is only closed after the shrink finishes. The fight scene paused in Awake
            // is resumed in the same step, so combat stays frozen for the whole animation.
            base.Close();

            FightScene fs = AbsScene.GetInstance<FightScene>();
            if (fs != null)
            {
                fs.ResumeCopyScene();
            }
        });

        // The panel slides back toward its start point while it shrinks, so it appears to collapse
        // into the spot it came from.
        if (!Utils.VectorEquals(m_startScreenPos, Vector3.zero))
        {
            hashTable = iTween.Hash(
                                    "position", m_startScreenPos,
                                    "time", TurnOutTime,
                                    "isLocal", true);
            iTween.MoveTo(MainInfoPanel.transform.gameObject, hashTable, null, null);
        }
    }

    #endregion

    #region Private method

    private void ShowHeroEquipSkill(Hero _hero)
    {
        HeroEquip.gameObject.SetActive(true);
        HeroSkill.gameObject.SetActive(true);

        // Slots are filled in the order of ItemList. With 6 slots and 4 items, slots 0–3 get data
        // and press-info, and slots 4–5 are cleared to null.
        for (int i = 0; i < m_heroEquipItems.Length; ++i)
        {
            if (i < _hero.ItemList.Count)
            {
                m_heroEquipItems[i].ItemData = _hero.ItemList[i];
                m_heroEquipItems[i].SetEnablePressInfo(true);
            }
            else
            {
                m_heroEquipItems[i].ItemData = null;
            }
        }

        foreach (SkillIcon icon in m_heroSkillIcon)
        {
            icon.SetEnableTips(true);
        }
        // Tips are switched on for every icon before RefreshSkill fills them from the hero's skill
        // data.
        HeroSkillPanel.RefreshSkill(_hero, m_heroSkillIcon, _hero.Skill, false, false);
    }

    #endregion

    #region Public static

    public static void ShowCharInfo(Hero _hero, GameChaAttr _passiveSkillAttr, Vector3 _startScreenPos, bool _showEquipSkill = false)
    {
        Singleton<Globals>.Instance.MGUIManager.CreateWindow<GUIChaInfo>(delegate(GUIChaInfo _info)
        {
            // The start point must be stored before ScaleChaInfo, which reads it to decide whether
            // to animate position.
            _info.SetStartScreenPos(_startScreenPos);
            _info.MainInfoPanel.ShowCharInfo(_hero, _passiveSkillAttr);
            _info.ScaleChaInfo();

            if (_showEquipSkill)
            {
                _info.ShowHeroEquipSkill(_hero);
            }
        });
    }
    /// <summary>
    /// The enemy overload fills the panel by id only and never shows the equipment or skill grids.
    /// </summary>
    public static void ShowCharInfo(int _enemyId, Vector3 _startScreenPos)
    {
        Singleton<Globals>.Instance.MGUIManager.CreateWindow<GUIChaInfo>(delegate(GUIChaInfo _info)
        {
            _info.SetStartScreenPos(_startScreenPos);
            _info.MainInfoPanel.ShowCharInfo(_enemyId);
            _info.ScaleChaInfo();
        });
    }

    #endregion
}

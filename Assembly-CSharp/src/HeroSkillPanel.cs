/*
 * Shows a hero's skills as up to five icons and lets the player select one to see its name, cost
 * and description. It also keeps a working copy of skill levels and remaining points for planned
 * upgrades. UpdateSkillData is that working copy: InitSkillData copies the hero's levels, IncSkill
 * spends points on it, and CheckAwakeSkillHeroMedal either validates or describes the gold and
 * medal cost of the awake skill. RefreshHeroPage first makes sure the icons exist, then reloads
 * the data and calls RefreshSkill, which maps skill ids onto icons. Selecting an icon moves the
 * highlight, calls ShowSkillDesc and passes the icon to an optional listener.
 */
using System.Collections.Generic;
using UnityEngine;
using proto;
using pdata;
using Hero = pdata.Hero;
using ItemAttr = pdata.ItemAttr;
using PlayerEntry = pdata.PlayerEntry;
using SkillLevel = pdata.SkillLevel;

public class HeroSkillPanel : MonoBehaviour
{
    /// <summary>
    /// Working copy of a hero's skill levels and unspent points, edited by IncSkill without
    /// touching the hero's own list.
    /// </summary>
    public class UpdateSkillData
    {
        public int CurrSkillPoint;
        public List<SkillLevel> SkillList = new List<SkillLevel>();
        private Hero m_selectedHero;
        private string m_awakeSkillMedalItemId;

        public void InitSkillData(Hero _hero)
        {
            this.CurrSkillPoint = _hero.SkillPoint;
            m_selectedHero = _hero;
            // Cleared so a medal id found for an earlier hero is not reused.
            m_awakeSkillMedalItemId = null;

            this.SkillList.Clear();
            foreach (SkillLevel t_skill in _hero.Skill)
            {
                // Each entry is copied into a new SkillLevel so Level++ in IncSkill changes only
                // this list.
                SkillLevel t_inc = new SkillLevel();
                t_inc.SkillID = t_skill.SkillID;
                t_inc.Level = t_skill.Level;
                this.SkillList.Add(t_inc);
            }
        }

		public Hero SelectedHero
		{
			get
			{
				return m_selectedHero;
			}
		}
        public string AwakeSkillMedalItemId
        {
            get
            {
                return m_awakeSkillMedalItemId;
            }
        }

        public int GetSkillLevel(int _skillId)
        {
            // Skills missing from the list count as level 0.
            int t_skillLevel = 0;
            foreach (SkillLevel t_skill in this.SkillList)
            {
                if (t_skill.SkillID == _skillId)
                {
                    t_skillLevel = t_skill.Level;
                    break;
                }
            }

            return t_skillLevel;
        }

        public SkillLevel IncSkill(int _skillId)
        {
            // Returns null without any prompt when no points are left.
            if (this.CurrSkillPoint > 0)
            {
                SkillConfig t_skillConfig = ConfigBase.GetConfig<SkillConfig>(_skillId);

                foreach (SkillLevel t_skill in this.SkillList)
                {
                    if (t_skill.SkillID == _skillId)
                    {
                        // A MaxLevel of 0 means the skill has no level cap.
                        if (t_skillConfig.MaxLevel != 0 && t_skill.Level >= t_skillConfig.MaxLevel)
                        {
                            Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(450, UILabel.UIColorType.NothingColor, 3f);
                            return null;
                        }

                        // 檢查英雄等級區
                        if (m_selectedHero.Attrs.Level < t_skillConfig.GetLimitHeroLev(t_skill.Level))
                        {
                            Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(462, UILabel.UIColorType.NothingColor, 3f);
                            return null;
                        }

                        // The cost of the next level is indexed by the current level: at level 1
                        // with GetStartPoint(1) of 2 and 3 points left, the skill rises to level 2
                        // and 1 point remains.
                        int t_currSkillPoint = t_skillConfig.GetStartPoint(t_skill.Level);
                        if (this.CurrSkillPoint - t_currSkillPoint < 0)
                        {
                            Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(446, UILabel.UIColorType.NothingColor, 3f);
                            return null;
                        }

                        t_skill.Level++;
                        this.CurrSkillPoint -= t_currSkillPoint;
                        return t_skill;
                    }
                }

                // 檢查英雄等級區
                if (m_selectedHero.Attrs.Level < t_skillConfig.GetLimitHeroLev(0))
                {
                    Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(462, UILabel.UIColorType.NothingColor, 3f);
                    return null;
                }

                // A skill not yet in the list is added at level 1 for the level-0 cost.
                int t_skillPoint = t_skillConfig.GetStartPoint(0);
                if (this.CurrSkillPoint - t_skillPoint >= 0)
                {
                    SkillLevel t_skill = new SkillLevel();
                    t_skill.SkillID = _skillId;
                    t_skill.Level = 1;
                    this.SkillList.Add(t_skill);

                    this.CurrSkillPoint -= t_skillPoint;
                    return t_skill;
                }
                else
                {
                    Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(446, UILabel.UIColorType.NothingColor, 3f);
                }
            }

            return null;
        }

        public void LoadAwakeSkillConsume(SkillConfig _skillConfig, int _skillLevel, System.Text.StringBuilder _text)
        {
            // Level 0 or below is treated as 1 so the cost text always covers at least one level.
            if (_skillLevel <= 0)
                _skillLevel = 1;

            // Passing a StringBuilder switches CheckAwakeSkillHeroMedal into describe mode.
            this.CheckAwakeSkillHeroMedal(_skillConfig, _skillLevel, _text);
        }

        /// <summary>
        /// With _text null it validates: it prompts and returns false on a too-low step, too little
        /// gold or too few medals, and on success stores the medal item id. With _text given it
        /// skips those checks and appends the cost text.
        /// </summary>
        public bool CheckAwakeSkillHeroMedal(SkillConfig _skillConfig, int _skillLevel, System.Text.StringBuilder _text = null)
        {
            if (m_selectedHero == null)
                return false;

            int t_medalHeroLogicId = ItemConfig.GetHeroAwakeMedalItemLogicId(m_selectedHero.Attrs.BaseAttr.LogicID);
            ItemConfig t_heroMedalConfig = ConfigBase.GetConfig<ItemConfig>(t_medalHeroLogicId);

            // The hero's step must reach the length of the medal item's MedalNeedNum array.
            if (_text == null && m_selectedHero.Step < t_heroMedalConfig.MedalNeedNum.Length)
            {
                Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(488, UILabel.UIColorType.NothingColor, 3f);
                return false;
            }

            ItemAttr t_heroMedalAttr = Singleton<GameDataManager>.Instance.GetPackageItem(t_medalHeroLogicId);
            PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();

            HeroConfig t_heroConfig = ConfigBase.GetConfig<HeroConfig>(m_selectedHero.Attrs.BaseAttr.LogicID);
            SkillLevel t_awakeSkill = m_selectedHero.Skill.Find(delegate (SkillLevel s)
            {
                return s.SkillID == t_heroConfig.AwakeSkill;
            });

            // The current awake level comes from the hero itself, not from the working copy.
            int t_currSkillLevel = t_awakeSkill != null ? t_awakeSkill.Level : 0;

            int t_needGold = 0;
            // Costs are summed per level from the current one up to, but not including,
            // _skillLevel: from level 1 to 3 the gold is AwakeSkillGold[1] + AwakeSkillGold[2].
            // When the current level is at or above _skillLevel the sum is 0.
            for (int i = t_currSkillLevel; i < _skillLevel; ++i)
            {
                t_needGold += t_entry.AwakeSkillGold[i];
            }

            if (_text == null && t_needGold > t_entry.Gold)
            {
                Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(LocalText.GetString(491, t_needGold), UILabel.UIColorType.NothingColor, 3f);
                return false;
            }


            int t_needHeroMedalNum = 0;
            // The medal count is summed over the same range from AwakeSkillMedal.
            for (int i = t_currSkillLevel; i < _skillLevel; ++i)
            {
                t_needHeroMedalNum += t_entry.AwakeSkillMedal[i];
            }

            if (_text == null)
            {
                if (t_heroMedalAttr == null || t_heroMedalAttr.OverlayNum < t_needHeroMedalNum)
                {
                    Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(LocalText.GetString(489, t_needHeroMedalNum, t_heroMedalConfig.GetItemNameWithColor()), UILabel.UIColorType.NothingColor, 3f);
                    return false;
                }
            }

            // In validation mode this is reached only after the null check above, so the medal
            // attribute exists here.
            if (_text == null)
                m_awakeSkillMedalItemId = t_heroMedalAttr.Id;
            else
                _text.Append(LocalText.GetString(492, t_needHeroMedalNum, t_heroMedalConfig.GetItemNameWithColor(), t_needGold));
            
            return true;
        }
    }

    public delegate void SkillIconSelectedDelegate(SkillIcon _icon);

    /// <summary>
    /// Number of icons built in Awake and the most skills that can be shown.
    /// </summary>
    public const int MaxSkillIcon = 5;

    public bool HideLock
    {
        get;
        set;
    }
	
	public bool HideAwakeSkill
	{
		get;
		set;
	}

    public SkillIcon SkillIconPrefab;
    public UIGrid SkillIconParent;
    [HideInInspector]
    public SkillIcon[] SkillIcons;
    public UILabel HeroSkillPoint;

    public UILabel SkillName;
    public ScrollTextArea SkillDesc;

    public GameObject SkillHighlight;
    private SkillIcon m_selectedSkillIcon;
    private SkillIconSelectedDelegate m_skillIconSelectedDele;

    /// <summary>
    /// Lets Awake run more than once, since callers invoke it directly as well as Unity.
    /// </summary>
    private bool m_awake = false;
    /// <summary>
    /// One working copy reused for every hero; GetUpdateSkillData exposes it so callers share its
    /// edits.
    /// </summary>
    private UpdateSkillData m_updateSkillData = new UpdateSkillData();
    /// <summary>
    /// Id of the skill last shown, so ShowSkillDesc can tell whether SkillDesc needs a forced
    /// refresh.
    /// </summary>
    private int m_formerSkillDescId = -1;

	public void Awake()
    {
        if (m_awake)
            return;
        m_awake = true;

        SkillIcons = new SkillIcon[MaxSkillIcon];
        for (int i = 0; i < MaxSkillIcon; ++i)
        {
            // Each icon is parented to the grid with its local position and scale reset before
            // Reposition lays them out.
            SkillIcons[i] = (SkillIcon)GameObject.Instantiate(SkillIconPrefab);
            SkillIcons[i].transform.parent = SkillIconParent.transform;
            SkillIcons[i].transform.localPosition = Vector3.zero;
            SkillIcons[i].transform.localScale = Vector3.one;

            UIEventListener.Get(SkillIcons[i].gameObject).onClick = this.SkillIconSelectedEvent;
        }

        SkillIconParent.Reposition();
        SkillHighlight.SetActive(false);
    }

    public UpdateSkillData GetUpdateSkillData()
    {
        return m_updateSkillData;
    }

    public SkillIcon CurrSelectedIcon()
    {
        return m_selectedSkillIcon;
    }

    public void SetSkillIconSelectedEvent(SkillIconSelectedDelegate _event)
    {
        m_skillIconSelectedDele = _event;
    }

    public void RefreshHeroPage(Hero _hero, bool _refreshSameHero)
    {
        // Makes sure the icons exist when a caller refreshes before Unity has run Awake.
        this.Awake();

        SkillName.gameObject.SetActive(false);
        SkillDesc.gameObject.SetActive(false);

        // true keeps the selected icon and fires its selection again so the description reflects
        // the reloaded data; false clears the selection and, for a null hero, hides the point
        // label.
        if (_refreshSameHero)
        {
            m_updateSkillData.InitSkillData(_hero);
            RefreshSkill();

            if(m_selectedSkillIcon != null && m_selectedSkillIcon.gameObject.activeInHierarchy)
            {
                this.SkillIconSelectedEvent(m_selectedSkillIcon.gameObject);
            }
        }
        else
        {
            m_selectedSkillIcon = null;
            SkillHighlight.SetActive(false);

            if (_hero != null)
            {
                m_updateSkillData.InitSkillData(_hero);

                HeroSkillPoint.gameObject.SetActive(true);

                RefreshSkill();
            }
            else
            {
                HeroSkillPoint.gameObject.SetActive(false);
            }
        }
    }

    private void RefreshSkill()
    {
        RefreshSkill(m_updateSkillData.SelectedHero, SkillIcons, m_updateSkillData.SkillList, this.HideLock, this.HideAwakeSkill);

        string t_skillPointText;
        if (m_updateSkillData.CurrSkillPoint > 0)
        {
            // Positive points get the NewColor10H color tag; zero shows in white.
            t_skillPointText = UILabel.ParseColorTypeTagString(UILabel.UIColorType.NewColor10H) + m_updateSkillData.CurrSkillPoint;
        }
        else
        {
            t_skillPointText = "[ffffff]" + m_updateSkillData.CurrSkillPoint;
        }

        GUIManager.SetText(HeroSkillPoint, 400, t_skillPointText);
    }

    public static void RefreshSkill(Hero _hero, SkillIcon[] _skillIcon, List<SkillLevel> _skillList, bool _hideLock, bool _hideAwakeSkill = false)
    {
		// CommSkill holds '|'-separated skill ids; int.Parse throws on any part that is not a
		// number.
		string[] t_commSkillIds = _hero.Attrs.CommSkill.Split('|');
        List<int> t_skillIcons = new List<int>();
        for (int i = 0; i < t_commSkillIds.Length; ++i)
        {
            t_skillIcons.Add(int.Parse(t_commSkillIds[i]));
        }
		// The awake skill goes last, after the common skills.
		if(!_hideAwakeSkill)
		{
	        HeroConfig t_heroConfig = ConfigBase.GetConfig<HeroConfig>(_hero.Attrs.BaseAttr.LogicID);
	        t_skillIcons.Add(t_heroConfig.AwakeSkill);
		}

        // Icons past the id count are hidden, and ids past the icon count are not shown; for
        // example 3 common skills plus the awake skill activate icons 0 to 3 and hide icon 4.
        for (int i = 0; i < _skillIcon.Length; ++i)
        {
            if (i < t_skillIcons.Count)
            {
				_skillIcon[i].SkillIdForGUI = t_skillIcons[i];
                _skillIcon[i].gameObject.SetActive(true);
			}
            else
            {
                _skillIcon[i].gameObject.SetActive(false);
            }
        }

        // 技能指標設置
        foreach(SkillIcon t_icon in _skillIcon)
        {
            bool t_hasSkill = false;
            foreach(SkillLevel t_skill in _skillList)
            {
                if(t_icon.SkillIdForGUI == t_skill.SkillID)
                {
                    t_icon.InitSkillLevel(t_skill);
                    t_hasSkill = true;
                    break;
                }
            }

            // Active icons with no learned level are drawn as unlearned, with the lock shown
            // unless _hideLock is set.
            if(!t_hasSkill && t_icon.gameObject.activeSelf)
            {
                t_icon.InitSkillLevel(null, false, _hideLock);
            }
        }
    }

    private void SkillIconSelectedEvent(GameObject _obj)
    {
        m_selectedSkillIcon = _obj.GetComponent<SkillIcon>();

        SkillHighlight.gameObject.SetActive(true);
        // The world position is copied so the highlight sits over the icon whatever its parent.
        SkillHighlight.transform.position = m_selectedSkillIcon.transform.position;

        ShowSkillDesc(m_selectedSkillIcon.SkillIdForGUI);

        if(m_skillIconSelectedDele != null)
        {
            m_skillIconSelectedDele(m_selectedSkillIcon);
        }
    }

    public void ShowSkillDesc(int _skillId)
    {
        // The level comes from the working copy, so points planned with IncSkill show before they
        // are sent.
        int t_skillLevel = m_updateSkillData.GetSkillLevel(_skillId);

        SkillConfig t_skillConfig = ConfigBase.GetConfig<SkillConfig>(_skillId);

        SkillName.gameObject.SetActive(true);
        SkillDesc.gameObject.SetActive(true);

        string t_skillName = t_skillConfig.GetSkillName(t_skillLevel);
        int t_pointCost = t_skillConfig.GetStartPoint(t_skillLevel);

        // A cost suffix is added only when the next level costs more than one point and the skill
        // is below its max.
        if (t_pointCost > 1 && t_skillLevel < t_skillConfig.MaxLevel)
        {
            t_skillName += LocalText.GetString(447, t_pointCost);
        }

        SkillName.text = t_skillName;

        // The refresh is forced when the shown skill changes.
        bool t_forceRefresh = m_formerSkillDescId != _skillId;
        string t_skillDesc = null;
        if(t_skillConfig.SkillType == SkillTypeEnum.AwakeSkill)
        {
            HeroConfig t_heroConfig = ConfigBase.GetConfig<HeroConfig>(m_updateSkillData.SelectedHero.Attrs.BaseAttr.LogicID);
            SkillLevel t_awakeSkill = m_updateSkillData.SelectedHero.Skill.Find(delegate (SkillLevel s)
            {
                return s.SkillID == t_heroConfig.AwakeSkill;
            });

            int t_currSkillLevel = t_awakeSkill != null ? t_awakeSkill.Level : 0;
            // Uses the higher of the planned and stored levels.
            t_currSkillLevel = Mathf.Max(t_skillLevel, t_currSkillLevel);

            if (t_currSkillLevel < t_skillConfig.MaxLevel)
            {
                int t_fromLevel = t_currSkillLevel;
                int t_consumeLevel;
                int t_destLevel;
                // From level 0 the consume text covers level 1 and the preview shows level 2;
                // otherwise both use the next level, for example from 2 the consume level and the
                // destination level are both 3.
                if (t_fromLevel == 0)
                {
                    t_consumeLevel = 1;
                    t_destLevel = 2;
                }
                else
                {
                    t_consumeLevel = t_fromLevel + 1;
                    t_destLevel = t_fromLevel + 1;
                }

                System.Text.StringBuilder t_currStr = new System.Text.StringBuilder();
				// Describe mode: appends the gold and medal cost to t_currStr instead of
				// prompting.
				m_updateSkillData.LoadAwakeSkillConsume(t_skillConfig, t_consumeLevel, t_currStr);

                System.Text.StringBuilder t_str = new System.Text.StringBuilder();
                // The text is the current-level description with the cost embedded, then text 502,
                // then the next-level description.
                t_str.Append(t_skillConfig.GetSkillDesc(t_fromLevel, 0, t_currStr.ToString()));
                t_str.Append(t_skillDesc).Append(LocalText.GetString(502)).Append(t_skillConfig.GetSkillDesc(t_destLevel, 0));

                // The hero level needed for the planned level is appended only when it is
                // positive.
                int t_limitHeroLev = t_skillConfig.GetLimitHeroLev(t_skillLevel);
                if(t_limitHeroLev > 0)
                {
                    t_str.Append(LocalText.GetString(461, t_limitHeroLev));
                }
                t_skillDesc += t_str.ToString();
            }
            else
            {
                // At max level no preview is built; the plain description is shown with a forced
                // refresh.
                t_forceRefresh = true;
                t_skillDesc = t_skillConfig.GetSkillDesc(t_skillLevel);
            }
        }
        else
        {
            t_skillDesc = t_skillConfig.GetSkillDesc(t_skillLevel);
        }

        SkillDesc.SetText(t_skillDesc, t_forceRefresh);
        // Recorded after the text is set so the next call can compare ids.
        m_formerSkillDescId = _skillId;
    }
}

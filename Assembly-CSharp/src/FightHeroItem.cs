/*
 * Shows one hero slot in a UI list. It creates a HeroHeaderSlot child in Awake, and an add button
 * or close button depending on whether the slot holds a hero. Setting HeroData triggers
 * RefreshData, which rebuilds a GameChaAttr from the hero's passive skills and items and hands it
 * to the header. An optional guard cooldown is shown on the header's IdleFlag: RefreshGuardTime
 * seeds it from server time, and Update counts it down each frame. The static GetBuffIncValue
 * formats the signed, coloured bonus strings that ChaInfo also uses.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using pdata;
using proto;
using Hero = pdata.Hero;
using ItemAttr = pdata.ItemAttr;
using SkillLevel = pdata.SkillLevel;

public class FightHeroItem : UIListItem {
    public GameObject HeroHeaderSlotPrefab;

    public UISprite FlyShoes;

    public UISprite CloseBtn;

    public UISprite AddBtn;

    protected HeroHeaderSlot m_heroHeader;

    private GameObject m_fightSkillParent;

    private UIWidget[] m_fightSkillIconWidget;

    private GameChaAttr m_passiveSkillAttr;

    /// <summary>
    /// Seconds left of the guard cooldown. It is set by RefreshGuardTime and decreased by
    /// UpdateGuardTime only while EnableGuardTimeShow is true.
    /// </summary>
    private float m_guardTimeDowncounter;

    public bool ShowCloseBtn = true;

    public bool ShowAddBtn = true;

    /// <summary>
    /// Created on first access as a child positioned at half the background sprite's Y scale. The
    /// Selected setter only animates it once it exists.
    /// </summary>
    public GameObject FightSkillParent {
        get {
            if (this.m_fightSkillParent == null) {
                this.m_fightSkillParent = new GameObject("FightSkillParent");
                this.m_fightSkillParent.transform.parent = base.transform;
                this.m_fightSkillParent.transform.localScale = Vector3.one;
                this.m_fightSkillParent.transform.localPosition = new Vector3(0f, this.BgSprite.transform.localScale.y * 0.5f);
            }
            return this.m_fightSkillParent;
        }
    }

    /// <summary>
    /// On a change of selection, any running iTween on the skill parent is removed first, so the
    /// new scale tween does not fight an old one. The parent then scales to 0.8 when selected or
    /// 0.4 when not, over 0.4 seconds. Skill icon depths shift by +5 or -5, and child colliders are
    /// enabled only while the item is selected.
    /// </summary>
    public override bool Selected {
        get {
            return base.Selected;
        }
        set {
            base.Selected = value;
            if (this.m_fightSkillParent != null) {
                iTween component = this.m_fightSkillParent.GetComponent<iTween>();
                if (component != null) {
                    UnityEngine.Object.Destroy(component);
                }
                if (this.m_fightSkillIconWidget == null) {
                    // The widget list is cached on the first selection change, so icons added to
                    // the parent later are not depth-shifted.
                    this.m_fightSkillIconWidget = this.m_fightSkillParent.GetComponentsInChildren<UIWidget>(true);
                }
                float num = 0.4f;
                float num2 = 0.4f;
                int num3 = 0;
                if (value) {
                    num3 = 5;
                    iTween.ScaleTo(this.m_fightSkillParent.gameObject, Vector3.one * 0.8f, num, null, null);
                } else {
                    num3 = -5;
                    iTween.ScaleTo(this.m_fightSkillParent.gameObject, new Vector3(num2, num2, 1f), num, null, null);
                }
                foreach (UIWidget current in this.m_fightSkillIconWidget) {
                    current.depth += num3;
                }
                BoxCollider[] componentsInChildren2 = this.m_fightSkillParent.GetComponentsInChildren<BoxCollider>(true);
                for (int j = 0; j < componentsInChildren2.Length; j++) {
                    BoxCollider boxCollider = componentsInChildren2[j];
                    boxCollider.enabled = value;
                }
            }
        }
    }

    public Hero HeroData {
        get {
            return (Hero)((object)this.Data);
        }
        // Calls Awake directly when the header does not exist yet, so data can be assigned before
        // Unity has run Awake. Awake only creates the header in play mode when a prefab is set.
        set {
            this.Data = value;
            if (this.m_heroHeader == null) {
                this.Awake();
            }
            this.m_heroHeader.HeroData = value;
            this.RefreshData(null, -1);
        }
    }

    public GameChaAttr PassiveSkillAttr {
        get {
            return this.m_passiveSkillAttr;
        }
    }

    public bool EnableGuardTimeShow {
        get;
        set;
    }

    public HeroHeaderSlot HeaderSlot {
        get {
            return this.m_heroHeader;
        }
    }

    /// <summary>
    /// Instantiates the header prefab as a child at zero position and unit scale. Header widgets
    /// whose depth is below the background sprite's depth have that depth added. For example, a
    /// background at depth 3 moves a widget at depth 1 to 4, so the header draws above the
    /// background.
    /// </summary>
    public override void Awake() {
        base.Awake();
        if (this.m_heroHeader == null && this.HeroHeaderSlotPrefab != null && Application.isPlaying) {
            this.EnableSelectedScale = true;
            GameObject gameObject = UnityEngine.Object.Instantiate(this.HeroHeaderSlotPrefab) as GameObject;
            this.m_heroHeader = gameObject.GetComponent<HeroHeaderSlot>();
            this.m_heroHeader.transform.parent = base.transform;
            this.m_heroHeader.transform.localScale = Vector3.one;
            this.m_heroHeader.transform.localPosition = Vector3.zero;
            UIWidget[] componentsInChildren = this.m_heroHeader.gameObject.GetComponentsInChildren<UIWidget>(true);
            UIWidget[] array = componentsInChildren;
            for (int i = 0; i < array.Length; i++) {
                UIWidget uIWidget = array[i];
                if (uIWidget.depth < this.BgSprite.depth) {
                    uIWidget.depth += this.BgSprite.depth;
                }
            }
            this.FlyShoes.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// With no hero, shows the add button and hides the close button, fly-shoes icon and step
    /// colour. With a hero, it builds a new GameChaAttr from the base attributes each time, so
    /// effects from earlier refreshes do not stack. It then applies passive skills, from _skillList
    /// if given or else the hero's own skills, then each item's skill, before refreshing the
    /// header.
    /// </summary>
    public virtual void RefreshData(List<SkillLevel> _skillList = null, int _skillPoint = -1) {
        if (this.HeroData == null) {
            if (this.AddBtn != null && this.ShowAddBtn) {
                this.AddBtn.gameObject.SetActive(true);
            }
            if (this.CloseBtn != null) {
                this.CloseBtn.gameObject.SetActive(false);
            }
            this.BgSprite.color = Color.white;
            this.FlyShoes.gameObject.SetActive(false);
        } else {
            if (this.AddBtn != null) {
                this.AddBtn.gameObject.SetActive(false);
            }
            if (this.CloseBtn != null && this.ShowCloseBtn) {
                this.CloseBtn.gameObject.SetActive(true);
            }
            this.m_passiveSkillAttr = new GameChaAttr(this.HeroData.Attrs.BaseAttr, null);
            this.m_passiveSkillAttr.HeroAttribute = this.HeroData.Attrs;
            this.m_passiveSkillAttr.RemoveAllBuff();
            if (_skillList == null) {
                _skillList = this.HeroData.Skill;
            }
            for (int i = 0; i < _skillList.Count; i++) {
                SkillLevel skillLevel = _skillList[i];
                SkillConfig config = ConfigBase.GetConfig<SkillConfig>(skillLevel.SkillID);
                if (config.SkillType == SkillTypeEnum.Passive) {
                    config.PreparePassiveSkill(skillLevel.Level, this.m_passiveSkillAttr, null);
                }
            }
            foreach (ItemAttr current in this.HeroData.ItemList) {
                ItemConfig config2 = ConfigBase.GetConfig<ItemConfig>(current.LogicID);
                SkillConfig config3 = ConfigBase.GetConfig<SkillConfig>(config2.Skill);
                config3.PrepareItemPassiveSkill(current, this.m_passiveSkillAttr);
            }
            this.m_heroHeader.RefreshStaticData(true, this.m_passiveSkillAttr);
            this.m_heroHeader.RefreshDynamicData();
            this.RefreshGuardTime();
            this.BgSprite.color = HeroConfig.GetHeroStepColor(this.HeroData.Step);
            if (this.FlyShoes != null) {
                this.FlyShoes.gameObject.SetActive(this.HasFlyShoesItem());
            }
        }
    }

    /// <summary>
    /// Elapsed time is server time minus the hero's GuardTime. If that exceeds
    /// GUICityGuard.GuardHeroCDTime, the display is switched off; otherwise the remaining time
    /// seeds the countdown. For example, a CD of 3600 with 600 elapsed leaves 3000 seconds.
    /// </summary>
    public void RefreshGuardTime() {
        if (this.EnableGuardTimeShow) {
            float num = (float)(Singleton<Globals>.Instance.MStart.GetServerGMTTime() - this.HeroData.GuardTime);
            if (num > (float)GUICityGuard.GuardHeroCDTime) {
                this.EnableGuardTimeShow = false;
                this.HeaderSlot.IdleFlag.gameObject.SetActive(false);
            } else {
                this.m_guardTimeDowncounter = (float)GUICityGuard.GuardHeroCDTime - num;
                this.HeaderSlot.IdleFlag.gameObject.SetActive(true);
            }
        } else {
            this.HeaderSlot.IdleFlag.gameObject.SetActive(false);
        }
    }

    public virtual void Update() {
        this.UpdateGuardTime();
    }

    /// <summary>
    /// Counts down by frame time. At zero it hides IdleFlag and stops; until then it shows the
    /// floor of the remaining seconds formatted as "HH:mm:ss".
    /// </summary>
    private void UpdateGuardTime() {
        if (this.EnableGuardTimeShow) {
            this.m_guardTimeDowncounter -= Time.deltaTime;
            if (this.m_guardTimeDowncounter < 0f) {
                this.EnableGuardTimeShow = false;
                this.HeaderSlot.IdleFlag.gameObject.SetActive(false);
            } else {
                this.HeaderSlot.IdleFlag.text = Utils.TimeStampFormat(Mathf.FloorToInt(this.m_guardTimeDowncounter), "HH:mm:ss", false);
            }
        }
    }

    /// <summary>
    /// True when any equipped item has one of the two listed logic ids. An empty slot returns
    /// false.
    /// </summary>
    public bool HasFlyShoesItem() {
        if (this.HeroData != null) {
            foreach (ItemAttr current in this.HeroData.ItemList) {
                if (current.LogicID == 5010 || current.LogicID == 5310) {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Formats a bonus as a coloured signed string closed by "[-]", or returns an empty string when
    /// the value is effectively zero. The magnitude, multiplied by 100 when _percent is set, uses
    /// no decimals above 10, two decimals below 0.1 and one otherwise. For example, 0.025 as a
    /// percent prints "+2.5%", and -15 prints "-15".
    /// </summary>
    public static string GetBuffIncValue(float _incValue, bool _percent = false) {
        if (!Utils.FloatEquals(0f, _incValue)) {
            float num = Mathf.Abs(_incValue);
            if (_percent) {
                num *= 100f;
            }
            string text;
            if (num > 10f) {
                text = num.ToString("F0");
            } else if (num < 0.1f) {
                text = num.ToString("F2");
            } else {
                text = num.ToString("F1");
            }
            string text2 = UILabel.ParseColorTypeTagString(UILabel.UIColorType.NewColor9H) + ((_incValue <= 0f) ? "-" : "+") + text;
            if (_percent) {
                text2 += "%";
            }
            return text2 + "[-]";
        }
        return string.Empty;
    }
}

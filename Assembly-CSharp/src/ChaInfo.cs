/*
 * Builds a character detail panel: a name label, a scrollable text description and a 3D preview
 * model placed under a snapshot camera. The two public ShowCharInfo overloads are the entry
 * points, one for a player hero with its passive-skill attributes and one for a monster looked up
 * by config id. Each one assembles rich text in a StringBuilder through the static Compose helpers
 * and then calls ShowInfo, which sets the label and text and rebuilds the preview model. Only one
 * preview instance is kept in m_shapeModel at a time, and it is destroyed on replacement and in
 * OnDestroy.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using proto;
using pdata;
using CharAttr = pdata.CharAttr;
using Hero = pdata.Hero;
using HeroAttr = pdata.HeroAttr;
using SkillLevel = pdata.SkillLevel;

public class ChaInfo : MonoBehaviour {
    public Transform CharSnapRefPos;

    public Transform CharSnapCamera;

    public UILabel NameLabel;

    public ScrollTextArea InfoDesc;

    private GameObject m_shapeModel;

    private Animation m_modelAnimation;

    /// <summary>
    /// Multipliers indexed by hero Step. ComposeHeroUpstepText subtracts 1 from the entry, so Step
    /// 0 adds nothing and Step 4 adds twice the base growth. A Step outside 0..4 throws
    /// IndexOutOfRangeException.
    /// </summary>
    private static readonly float[] IncreaseSteps = new float[] {
        1f,
        1.5f,
        2f,
        2.5f,
        3f
    };

    /// <summary>
    /// Writes the name and description, then replaces the preview model. Callers that change the
    /// model afterwards, such as hiding the Wing child, must run after this call.
    /// </summary>
    private void ShowInfo(string _name, string _desc, string _shape) {
        this.NameLabel.text = _name;
        this.InfoDesc.SetText(_desc, true);
        this.CreateCharSnap(_shape);
    }

    /// <summary>
    /// Reloads the preview for a shape name. The prefab comes from Resources under
    /// "CharacterPrefab/", and the instance is parented under CharSnapCamera and placed at
    /// CharSnapRefPos's local rotation and position.
    /// </summary>
    private void CreateCharSnap(string _shape) {
        if (this.m_shapeModel != null) {
            UnityEngine.Object.Destroy(this.m_shapeModel);
        }
        // Holds the loaded prefab asset only briefly; the next line overwrites it with the
        // instance, so Destroy calls in this class only ever target instances.
        this.m_shapeModel = Resources.Load("CharacterPrefab/" + _shape) as GameObject;
        this.m_shapeModel = UnityEngine.Object.Instantiate(this.m_shapeModel) as GameObject;
        this.m_shapeModel.transform.parent = this.CharSnapCamera;
        Utils.SetLayerRecursively(this.m_shapeModel, 14);
        // GetComponent returns null when the component is missing, so the prefab must carry both
        // an Animation with an "idle1" clip and a CharacterController, or these calls throw.
        this.m_modelAnimation = this.m_shapeModel.GetComponent<Animation>();
        this.m_modelAnimation.Play("idle1");
        CharacterController component = this.m_shapeModel.GetComponent<CharacterController>();
        // Normalises every model to the same visual height. For example, a controller height of
        // 1.3 gives a uniform scale of 2, so the controller ends up 2.6 local units tall.
        float d = 2.6f / component.height;
        this.m_shapeModel.transform.localScale = new Vector3(d, d, d);
        this.m_shapeModel.transform.localEulerAngles = this.CharSnapRefPos.localEulerAngles;
        this.m_shapeModel.transform.localPosition = this.CharSnapRefPos.localPosition;
    }

    /// <summary>
    /// Destroys the preview instance made by CreateCharSnap and clears the reference.
    /// </summary>
    public void OnDestroy() {
        if (this.m_shapeModel != null) {
            UnityEngine.Object.Destroy(this.m_shapeModel);
            this.m_shapeModel = null;
        }
    }

    /// <summary>
    /// Builds the hero view. The name is formatted with a step string whose text id is offset by
    /// Step and wrapped in the step colour tag. The body is made of: description, extra skills,
    /// combat values, level and experience, the three main stats, the per-step growth, and the base
    /// attributes. After ShowInfo, the model's "Wing" child is hidden when none of the hero's
    /// skills is Active.
    /// </summary>
    public void ShowCharInfo(Hero _hero, GameChaAttr _passiveSkillAttr) {
        HeroAttr attrs = _hero.Attrs;
        HeroConfig config = ConfigBase.GetConfig<HeroConfig>(attrs.BaseAttr.LogicID);
        string text = HeroConfig.GetHeroName(_hero);
        string text2 = LocalText.GetString(1118 + _hero.Step);
        text = LocalText.GetString(1127, new object[] {
            text,
            text2
        });
        text = HeroConfig.GetHeroStepColorTag(_hero.Step) + text + "[-]";
        StringBuilder stringBuilder = new StringBuilder(LocalText.GetString(config.Desc));
        stringBuilder.Append("\n\n");
        // ExtraSkill is a '|'-separated list of skill ids. Each entry goes through int.Parse, so a
        // blank or non-numeric entry throws FormatException. Each skill's full description is
        // rendered at the hero's level.
        if (!string.IsNullOrEmpty(attrs.ExtraSkill)) {
            stringBuilder.Append(LocalText.GetString(463)).Append("\n");
            string[] array = attrs.ExtraSkill.Split(new char[] {
                '|'
            });
            foreach (string s in array) {
                int id = int.Parse(s);
                SkillConfig config2 = ConfigBase.GetConfig<SkillConfig>(id);
                stringBuilder.Append(config2.GetSkillFullDesc(attrs.Level)).Append("\n");
            }
            stringBuilder.Append("\n");
        }
        stringBuilder.Append(LocalText.GetString(1129)).Append(_hero.Combat).Append("\n");
        stringBuilder.Append(LocalText.GetString(1137)).Append(_hero.MaxCombat).Append("\n");
        stringBuilder.Append(LocalText.GetString(1123)).Append(attrs.Level).Append("\n");
        // Experience config is keyed by level. Its Upgrade value is shown next to the current Exp
        // as the amount needed for the next level.
        ExpConfig config3 = ConfigBase.GetConfig<ExpConfig>(attrs.Level);
        stringBuilder.Append(LocalText.GetString(1126, new object[] {
            _hero.Exp,
            config3.Upgrade
        })).Append("\n\n");
        this.ComposeHero3Values(stringBuilder, _hero.Attrs, config);
        ChaInfo.ComposeHeroUpstepText(stringBuilder, _hero);
        stringBuilder.Append("\n\n");
        ChaInfo.ComposeBaseAttrString(stringBuilder, attrs.BaseAttr, _passiveSkillAttr);
        stringBuilder.Append("\n").Append(LocalText.GetString(1128));
        // Must come before the Wing lookup below, because it replaces m_shapeModel with a fresh
        // instance.
        this.ShowInfo(text, stringBuilder.ToString(), config.Shape);
        bool flag = false;
        foreach (SkillLevel skillLevel in _hero.Skill) {
            SkillConfig config4 = ConfigBase.GetConfig<SkillConfig>(skillLevel.SkillID);
            if (config4.SkillType == SkillTypeEnum.Active) {
                flag = true;
                break;
            }
        }
        if (!flag && this.m_shapeModel != null) {
            Transform transform = Utils.FindChildByName(this.m_shapeModel.transform, "Wing");
            if (transform != null) {
                transform.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Builds the view for a monster config id. Its config is converted to a CharAttr, which serves
    /// both as the base values and, wrapped in a GameChaAttr, as the bonus source for
    /// ComposeBaseAttrString. When the AI string contains "Skill" and Param is not empty, the
    /// monster's resisted-buff skill names are appended.
    /// </summary>
    public void ShowCharInfo(int _enemyId) {
        MonsterConfig config = ConfigBase.GetConfig<MonsterConfig>(_enemyId);
        string @string = LocalText.GetString(config.Name);
        StringBuilder stringBuilder = new StringBuilder(LocalText.GetString(config.Desc));
        stringBuilder.Append("\n\n");
        CharAttr charAttr = GameDataManager.ConvertServerToClient<CharAttr>(config, null);
        ChaInfo.ComposeBaseAttrString(stringBuilder, charAttr, new GameChaAttr(charAttr, null));
        string ai = config.AI;
        // Only the first ','-separated segment of Param is read. It is split on '|' into skill
        // ids, which go through int.Parse and so must be numeric.
        if (ai.IndexOf("Skill") != -1 && !string.IsNullOrEmpty(config.Param)) {
            string[] array = config.Param.Split(new char[] {
                ','
            });
            if (array.Length >= 1) {
                array = array[0].Split(new char[] {
                    '|'
                });
                stringBuilder.Append(LocalText.GetString(1136));
                List<int> list = new List<int>();
                foreach (string s in array) {
                    int num = int.Parse(s);
                    SkillConfig config2 = ConfigBase.GetConfig<SkillConfig>(num);
                    // A Buff of -1 marks a skill with no buff. For the others, each id in the
                    // buff's ResistBuff is looked up as a skill, and its name is written once,
                    // with the list used to skip duplicates across all skills.
                    if (config2.Buff != -1) {
                        BuffConfig config3 = ConfigBase.GetConfig<BuffConfig>(config2.Buff);
                        if (config3.ResistBuff != null) {
                            foreach (int key in config3.ResistBuff) {
                                if (!list.Contains(key)) {
                                    list.Add(key);
                                    SkillConfig config4 = ConfigBase.GetConfig<SkillConfig>(key);
                                    if (config4 != null) {
                                        stringBuilder.Append(LocalText.GetString(config4.Name)).Append(", ");
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        this.ShowInfo(@string, stringBuilder.ToString(), config.Shape);
    }

    /// <summary>
    /// Writes the three main-stat rows. The row matching the hero type is coloured: Bandit colours
    /// power, Optional colours agility, and any other type colours wisdom. Each row shows the stat
    /// minus its additive part, followed by the additive part as a signed bonus. For example, Power
    /// 120 with PowerAdditive 20 prints "100" then "+20".
    /// </summary>
    private void ComposeHero3Values(StringBuilder _sb, HeroAttr _heroAttr, HeroConfig _config) {
        string powerPrefix = string.Empty;
        string agilityPrefix = string.Empty;
        string wisdomPrefix = string.Empty;
        string heroTypeColorPrefix = HeroConfig.GetHeroTypeColorPrefix(_config.Type);
        if (_config.Type == HeroType.Bandit) {
            powerPrefix = heroTypeColorPrefix;
        } else if (_config.Type == HeroType.Optional) {
            agilityPrefix = heroTypeColorPrefix;
        } else {
            wisdomPrefix = heroTypeColorPrefix;
        }
        float num = _heroAttr.Power - _heroAttr.PowerAdditive;
        float num2 = _heroAttr.Agility - _heroAttr.AgilityAdditive;
        float num3 = _heroAttr.Wisdom - _heroAttr.WisdomAdditive;
        _sb.Append(powerPrefix).Append(LocalText.GetString(453)).Append(num.ToString("F0")).Append(FightHeroItem.GetBuffIncValue(_heroAttr.PowerAdditive, false)).Append("[-]\n");
        _sb.Append(agilityPrefix).Append(LocalText.GetString(454)).Append(num2.ToString("F0")).Append(FightHeroItem.GetBuffIncValue(_heroAttr.AgilityAdditive, false)).Append("[-]\n");
        _sb.Append(wisdomPrefix).Append(LocalText.GetString(455)).Append(num3.ToString("F0")).Append(FightHeroItem.GetBuffIncValue(_heroAttr.WisdomAdditive, false)).Append("[-]\n");
    }

    /// <summary>
    /// Writes the three per-step growth rows. Each shows the growth value to one decimal, then the
    /// extra growth gained from the current step. For example, Step 2 gives a factor of 2 - 1 = 1,
    /// so PowerInc 3.0 prints 3.0 with a "+3.0" bonus.
    /// </summary>
    public static void ComposeHeroUpstepText(StringBuilder _sb, Hero _hero) {
        HeroAttr attrs = _hero.Attrs;
        float num = ChaInfo.IncreaseSteps[_hero.Step] - 1f;
        float num2 = attrs.PowerInc * num;
        float num3 = attrs.AgilityInc * num;
        float num4 = attrs.WisdomInc * num;
        _sb.Append(LocalText.GetString(466, new object[] {
            attrs.PowerInc.ToString("F1")
        })).Append(FightHeroItem.GetBuffIncValue(num2, false)).Append("\n");
        _sb.Append(LocalText.GetString(467, new object[] {
            attrs.AgilityInc.ToString("F1")
        })).Append(FightHeroItem.GetBuffIncValue(num3, false)).Append("\n");
        _sb.Append(LocalText.GetString(468, new object[] {
            attrs.WisdomInc.ToString("F1")
        })).Append(FightHeroItem.GetBuffIncValue(num4, false));
    }

    /// <summary>
    /// Appends the base attribute rows, each as a label, the base value and a coloured signed bonus
    /// from _passiveSkillAttr. Rows are skipped when the matching getter called with false returns
    /// zero, while HP, attack type, attack, attack rate, range, interval and move speed are always
    /// written. Rate-type values are shown as whole percentages, so 0.15 prints "15%".
    /// </summary>
    private static void ComposeBaseAttrString(StringBuilder _sb, CharAttr _baseAttr, GameChaAttr _passiveSkillAttr) {
        _sb.Append(LocalText.GetString(1124)).Append(_baseAttr.HP.ToString("F0")).Append(FightHeroItem.GetBuffIncValue(_passiveSkillAttr.GetMaxHP(true, false), false)).Append("\n");
        if (!Utils.FloatEquals(0f, _passiveSkillAttr.GetMaxAP(false))) {
            _sb.Append(LocalText.GetString(1125)).Append(_baseAttr.AP.ToString("F0")).Append(FightHeroItem.GetBuffIncValue(_passiveSkillAttr.GetMaxAP(true), false)).Append("\n");
        }
        _sb.Append(LocalText.GetString(1100));
        // Opens a colour tag chosen by attack type. The tag is closed by the "[-]" written with
        // the type name below.
        switch (_baseAttr.AttackType) {
        case AttackTypeEnum.ATTACK_COMMON:
            _sb.Append(UILabel.ParseColorTypeTagString(UILabel.UIColorType.NewColor8H));
            break;

        case AttackTypeEnum.ATTACK_SKILL:
            _sb.Append(UILabel.ParseColorTypeTagString(UILabel.UIColorType.NewColor9H));
            break;

        case AttackTypeEnum.ATTACK_PUNCTURE:
            _sb.Append(UILabel.ParseColorTypeTagString(UILabel.UIColorType.NewColor3H));
            break;

        default:
            _sb.Append(UILabel.ParseColorTypeTagString(UILabel.UIColorType.NewColor4H));
            break;
        }
        // ATTACK_ANTI uses a fixed text id. Every other type uses its enum value plus 1101 as the
        // text id.
        if (_baseAttr.AttackType == AttackTypeEnum.ATTACK_ANTI) {
            _sb.Append(LocalText.GetString(1117)).Append("[-]\n");
        } else {
            _sb.Append(LocalText.GetString((int)(_baseAttr.AttackType + 1101))).Append("[-]\n");
        }
        _sb.Append(LocalText.GetString(1104)).Append(_baseAttr.AttackMin.ToString("F0") + "-" + _baseAttr.AttackMax.ToString("F0") + FightHeroItem.GetBuffIncValue(_passiveSkillAttr.GetAttack(true), false)).Append("[-]\n");
        _sb.Append(LocalText.GetString(1111)).Append((100f * _baseAttr.AttackRate).ToString("F0") + "%" + FightHeroItem.GetBuffIncValue(_passiveSkillAttr.GetAttackRate(true), true)).Append("[-]\n");
        if (!Utils.FloatEquals(0f, _passiveSkillAttr.GetCritRate(false))) {
            _sb.Append(LocalText.GetString(1115)).Append((100f * _baseAttr.CritRate).ToString("F0") + "%" + FightHeroItem.GetBuffIncValue(_passiveSkillAttr.GetCritRate(true), true)).Append("[-]\n");
            _sb.Append(LocalText.GetString(1116)).Append((100f * _baseAttr.CritHit).ToString("F0") + "%" + FightHeroItem.GetBuffIncValue(_passiveSkillAttr.GetCritHit(true), true)).Append("[-]\n");
        }
        if (!Utils.FloatEquals(0f, _passiveSkillAttr.GetReduceCritHit(false))) {
            // Reduction values are negated for display, so both the base value and the bonus read
            // as negative percentages.
            _sb.Append(LocalText.GetString(1134)).Append((-100f * _baseAttr.ReduceCritHit).ToString("F0") + "%" + FightHeroItem.GetBuffIncValue(-_passiveSkillAttr.GetReduceCritHit(true), true)).Append("[-]\n");
        }
        if (!Utils.FloatEquals(0f, _passiveSkillAttr.GetSkillCritRate(false))) {
            _sb.Append(LocalText.GetString(1130)).Append((100f * _baseAttr.SkillCritRate).ToString("F0") + "%" + FightHeroItem.GetBuffIncValue(_passiveSkillAttr.GetSkillCritRate(true), true)).Append("[-]\n");
            _sb.Append(LocalText.GetString(1131)).Append((100f * _baseAttr.SkillCritHit).ToString("F0") + "%" + FightHeroItem.GetBuffIncValue(_passiveSkillAttr.GetSkillCritHit(true), true)).Append("[-]\n");
        }
        if (!Utils.FloatEquals(0f, _passiveSkillAttr.GetReduceSkillCritHit(false))) {
            _sb.Append(LocalText.GetString(1135)).Append((-100f * _baseAttr.ReduceSkillCritHit).ToString("F0") + "%" + FightHeroItem.GetBuffIncValue(-_passiveSkillAttr.GetReduceSkillCritHit(true), true)).Append("[-]\n");
        }
        // Range and move speed are multiplied by 100 before being shown as whole numbers; for
        // example, a range of 1.25 prints "125".
        float num = _baseAttr.AttackRange * 100f;
        float num2 = _passiveSkillAttr.GetAttackRange(true) * 100f;
        _sb.Append(LocalText.GetString(1105)).Append(num.ToString("F0") + FightHeroItem.GetBuffIncValue(num2, false)).Append("[-]\n");
        // The interval row shows the base interval, with the difference to the current interval as
        // a negated bonus. For example, base 1.5 and current 1.2 give 0.3, which prints as "-0.3":
        // a shorter interval shows as a minus.
        float baseAttackInterval = _passiveSkillAttr.GetBaseAttackInterval();
        float num3 = _passiveSkillAttr.GetAttackInterval(false);
        float num4 = baseAttackInterval - num3;
        _sb.Append(LocalText.GetString(1106)).Append(baseAttackInterval.ToString("F1") + FightHeroItem.GetBuffIncValue(-num4, false)).Append("[-]\n");
        if (!Utils.FloatEquals(0f, _passiveSkillAttr.GetHPRegen(false))) {
            _sb.Append(LocalText.GetString(1113)).Append(_baseAttr.HPRegen.ToString("F1") + FightHeroItem.GetBuffIncValue(_passiveSkillAttr.GetHPRegen(true), false)).Append("[-]\n");
        }
        if (!Utils.FloatEquals(0f, _passiveSkillAttr.GetAPRegen(false))) {
            // AP regeneration is printed with two decimals, while HP regeneration uses one.
            _sb.Append(LocalText.GetString(1114)).Append(_baseAttr.APRegen.ToString("F2") + FightHeroItem.GetBuffIncValue(_passiveSkillAttr.GetAPRegen(true), false)).Append("[-]\n");
        }
        num = _baseAttr.MoveSpeed * 100f;
        num2 = _passiveSkillAttr.GetMoveSpeed(true) * 100f;
        _sb.Append(LocalText.GetString(1107)).Append(num.ToString("F0") + FightHeroItem.GetBuffIncValue(num2, false)).Append("[-]\n");
        if (!Utils.FloatEquals(0f, _passiveSkillAttr.GetCommonDef(false))) {
            _sb.Append(LocalText.GetString(1108)).Append((100f * _baseAttr.CommonDef).ToString("F0") + "%" + FightHeroItem.GetBuffIncValue(_passiveSkillAttr.GetCommonDef(true), true)).Append("[-]\n");
        }
        if (!Utils.FloatEquals(0f, _passiveSkillAttr.GetDodge(false))) {
            _sb.Append(LocalText.GetString(1112)).Append((100f * _baseAttr.Dodge).ToString("F0") + "%" + FightHeroItem.GetBuffIncValue(_passiveSkillAttr.GetDodge(true), true)).Append("[-]\n");
        }
        if (!Utils.FloatEquals(0f, _passiveSkillAttr.GetPunctureDefence(false))) {
            _sb.Append(LocalText.GetString(1110)).Append((100f * _baseAttr.PunctureDefence).ToString("F0") + "%" + FightHeroItem.GetBuffIncValue(_passiveSkillAttr.GetPunctureDefence(true), true)).Append("[-]\n");
        }
        if (!Utils.FloatEquals(0f, _passiveSkillAttr.GetSkillDefence(false))) {
            _sb.Append(LocalText.GetString(1109)).Append((100f * _baseAttr.SkillDefence).ToString("F0") + "%" + FightHeroItem.GetBuffIncValue(_passiveSkillAttr.GetSkillDefence(true), true)).Append("[-]\n");
        }
        if (!Utils.FloatEquals(0f, _passiveSkillAttr.GetReduceAttack(false))) {
            _sb.Append(LocalText.GetString(1132)).Append((-100f * _baseAttr.ReduceAttack).ToString("F0") + "%" + FightHeroItem.GetBuffIncValue(-_passiveSkillAttr.GetReduceAttack(true), true)).Append("[-]\n");
        }
        if (!Utils.FloatEquals(0f, _passiveSkillAttr.GetReduceSkill(false))) {
            _sb.Append(LocalText.GetString(1133)).Append((-100f * _baseAttr.ReduceSkill).ToString("F0") + "%" + FightHeroItem.GetBuffIncValue(-_passiveSkillAttr.GetReduceSkill(true), true)).Append("[-]\n");
        }
    }
}

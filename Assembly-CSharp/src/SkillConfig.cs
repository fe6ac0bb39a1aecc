/*
 * Holds one skill's configuration row and turns it into localized tooltip text and runtime skill
 * objects. PostprocessData parses the raw string columns into SkillTypeLowHP and three integer
 * arrays, and every other method reads those arrays, so it must run first. GetSkillFullDesc joins
 * GetSkillName and GetSkillDesc. GetSkillDesc formats awake skills per skill id through
 * LoadAwakeSkill, and other skills through GetBuffDesc, which calls LoadBuffDesc and recurses into
 * each attached skill. PreparePassiveSkill and PrepareSkill build GameSkill instances and walk the
 * same AttachIDList. Linked buff and skill rows are looked up through GetConfig.
 */
using UnityEngine;
using proto;

#pragma warning disable 168
public class SkillConfig : ConfigBase
{
    [ConfigAttribute("")]
    public string Icon;
    [ConfigAttribute(0)]
    public int Name;
    [ConfigAttribute(0)]
    public int Desc;
    [ConfigAttribute(null)]
    public string CallPet;
    [ConfigAttribute(SkillTypeEnum.Continuous)]
    public SkillTypeEnum SkillType;
    [ConfigAttribute("")]
    public string Param;
    /// <summary>
    /// Stays -1 unless Param is non-empty, in which case PostprocessData parses Param into it.
    /// GetBuffDesc reads it as a fraction of HP, so 0.3 is shown as "30%".
    /// </summary>
    public float SkillTypeLowHP = -1;
    [ConfigAttribute(0)]
    public int AttachAwake;
    [ConfigAttribute("")]
    public string AwakeScript;
    [ConfigAttribute(0)]
    public int MaxLevel;

    [ConfigAttribute]
    public string LimitHeroLev;
    /// <summary>
    /// Parsed from LimitHeroLev in PostprocessData and indexed by skill level in GetLimitHeroLev.
    /// </summary>
    int[] LimitHeroLevValues;

    [ConfigAttribute]
    public string StartPoint;
    /// <summary>
    /// Parsed from StartPoint in PostprocessData and indexed by skill level in GetStartPoint.
    /// </summary>
    int[] StartPointVal;

    [ConfigAttribute(-1)]
    public string AttachID;
    /// <summary>
    /// Parsed from AttachID. GetBuffDesc and the Prepare methods use these ids as skill ids. Added
    /// checks them as buff ids, and awake case 275 reads them as buff ids.
    /// </summary>
    public int[] AttachIDList;

    /// <summary>
    /// The value -1 means no buff; IsBuffAdded and GetBuffDesc skip any buff field holding -1.
    /// </summary>
    [ConfigAttribute(-1)]
    public int Buff;
    [ConfigAttribute(-1)]
    public int EnemyBuff;
    [ConfigAttribute(-1)]
    public int RateBuff;
    [ConfigAttribute(-1)]
    public int RateEnemyBuff;
    [ConfigAttribute(-1)]
    public int EnhanceBuff;
    [ConfigAttribute("")]
    public string Weapon;

    // returns 0 when limitHeroLev is empty
    public int GetLimitHeroLev(int _skillLevel)
    {
        if (string.IsNullOrEmpty(LimitHeroLev))
        {
            return 0;
        }

        // Only the upper end is clamped, so a level at or past the table length reuses the last
        // entry. For example, with values {1,5,10}, level 7 reads index 2 and returns 10.
        if (_skillLevel >= LimitHeroLevValues.Length)
        {
            _skillLevel = LimitHeroLevValues.Length - 1;
        }

        return LimitHeroLevValues[_skillLevel];
    }

    /// <summary>
    /// Returns the StartPointVal entry for the level, or 1 when there is no table or the level
    /// falls outside it.
    /// </summary>
    public int GetStartPoint(int _skillLevel)
    {
        if (StartPointVal != null)
        {
            if (_skillLevel >= 0 && _skillLevel < StartPointVal.Length)
            {
                return StartPointVal[_skillLevel];
            }
            else
            {
                return 1;
            }
        }
        else
        {
            return 1;
        }
    }

    public bool IsSkillHitHPType()
    {
        // True only for BeAttacking skills whose Param is exactly "1".
        return SkillType == SkillTypeEnum.BeAttacking && Param.Equals("1");
    }

    /// <summary>
    /// True only when every linked buff passes IsBuffAdded: the five buff fields, plus each
    /// AttachIDList entry looked up as a buff id. When this is false, GetSkillDesc appends the
    /// UnFinishedSkill note.
    /// </summary>
    public bool Added
    {
        get
        {
            if (!IsBuffAdded(Buff))
            {
                return false;
            }

            if (!IsBuffAdded(EnemyBuff))
            {
                return false;
            }

            if (!IsBuffAdded(RateBuff))
            {
                return false;
            }

            if (!IsBuffAdded(RateEnemyBuff))
            {
                return false;
            }

            if (!IsBuffAdded(EnhanceBuff))
            {
                return false;
            }

            if (AttachIDList != null)
            {
                foreach (int id2 in AttachIDList)
                {
                    if (!IsBuffAdded(id2))
                    {
                        return false;
                    }
                }
            }

            return true;
        }
    }

    static bool IsBuffAdded(int _buffId)
    {
        // A -1 id counts as added, and so does an id with no BuffConfig. Only a buff row that is
        // found and has Added false makes the check fail.
        if (_buffId != -1)
        {
            BuffConfig buffCfg = GetConfig<BuffConfig>(_buffId);
            if (buffCfg != null && !buffCfg.Added)
            {
                return false;
            }
        }
        return true;
    }

    protected override void PostprocessData()
    {
        // The base class runs first, and only then are this class's raw strings converted.
        base.PostprocessData();

        if (!string.IsNullOrEmpty(Param))
        {
            // InvariantCulture makes "0.3" parse the same on every system locale. A non-numeric
            // Param throws here.
            SkillTypeLowHP = float.Parse(Param, System.Globalization.CultureInfo.InvariantCulture);
        }

        AttachIDList = ParseIntegers(AttachID);
        LimitHeroLevValues = ParseIntegers(LimitHeroLev);
        StartPointVal = ParseIntegers(StartPoint);
    }

    public string GetSkillFullDesc(int _level)
    {
        // Always uses stage 0 and no appended text.
        return GetSkillName(_level) + "\n" + GetSkillDesc(_level, 0);
    }

    public string GetSkillName(int _level)
    {
        // Skill types without a case below leave this empty, so the name then starts with a single
        // space.
        string typeStr = string.Empty;
        switch (SkillType)
        {
            case SkillTypeEnum.Active:
            case SkillTypeEnum.Attacking:
            case SkillTypeEnum.ActiveSkilling:
            case SkillTypeEnum.BeAttacking:
            case SkillTypeEnum.LowHP:
                typeStr = LocalText.GetString(eText.Skill);
                break;
            case SkillTypeEnum.Passive:
                typeStr = LocalText.GetString(eText.PassiveSkill);
                break;
            case SkillTypeEnum.Continuous:
                typeStr = LocalText.GetString(eText.Enhancement);
                break;
            case SkillTypeEnum.AwakeSkill:
                typeStr = LocalText.GetString(eText.Zentan_ShengjiViewTitleAwake);
                break;
        }
        string nameStr = (typeStr + " " + LocalText.GetString(Name));
        // The type label and the localized name are passed as one argument, and the level as a
        // second, into the SkillLevel format.
        nameStr = LocalText.GetString(eText.SkillLevel, nameStr, _level);
        return nameStr;
    }

    public string GetSkillDesc(int _level, int _stage = 0, string _appendText = null)
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();

        // Awake formatting is chosen either by the skill type or by a non-empty AwakeScript, even
        // when the type is something else.
        if (SkillType == SkillTypeEnum.AwakeSkill || !string.IsNullOrEmpty(AwakeScript))
        {
            // Any exception inside LoadAwakeSkill is logged and replaced by a fixed error line.
            // Text appended before the throw stays in the builder, ahead of that line.
            try
            {
                LoadAwakeSkill(_level, sb);
            }
            catch(System.Exception ex)
            {
                sb.Append("Some error in SkillConfig happened for Awaken Skill!");
                Debug.LogError(ex.Message + "\n" + ex.StackTrace);
            }

            if (!string.IsNullOrEmpty(_appendText))
            {
                sb.Append(_appendText);
            }
        }
        else
        {
            // The output order is: description, caller text, hero-level requirement, newline, buff
            // details, and then the unfinished note if needed.
            sb.Append(LocalText.GetString(Desc));

            if (!string.IsNullOrEmpty(_appendText))
            {
                sb.Append(_appendText);
            }

            // The requirement lookup uses the level as passed. The remap of 0 to 1 below affects
            // only the buff values.
            int limitLev = GetLimitHeroLev(_level);
            if (limitLev > 0)
            {
                sb.Append(LocalText.GetString(eText.LearnFromHeroLev, limitLev));
            }

            // Level 0 shows the level-1 values, so an unlearned skill still displays numbers.
            if (_level == 0)
            {
                _level = 1;
            }

            sb.Append("\n");

            GetBuffDesc(sb, _level, _stage);

            if (!Added)
            {
                sb.Append("\n");
                sb.Append(LocalText.GetString(eText.UnFinishedSkill));
                sb.Append("\n");
            }
        }

        return sb.ToString();
    }

    /// <summary>
    /// When both buffs are present, it writes a friends line and then an enemies line. When only
    /// one is present, it writes a single line that gets a summon prefix if CallPet is set. When
    /// neither is present, it writes nothing.
    /// </summary>
    void LoadBuffDesc(System.Text.StringBuilder _sb, int _level, int _stage, BuffConfig _friendBuff, BuffConfig _enemyBuff)
    {
        if (_friendBuff != null && _enemyBuff != null)
        {
            if (_friendBuff.Rate != null)
            {
                _sb.Append(LocalText.GetString(eText.RateChangeBy, _friendBuff.Rate.GetAbsString(_level)));
            }
            // FriendsInRange is used whenever the friend buff defines a Distance.
            _sb.Append(LocalText.GetString(_friendBuff.Distance != null ? eText.FriendsInRange : eText.Friends));
            _friendBuff.LoadSkillDesc(_sb, _level, _stage, this, true);
            _sb.Append("\n");

            if (_enemyBuff.Rate != null)
            {
                _sb.Append(LocalText.GetString(eText.RateChangeBy, _enemyBuff.Rate.GetAbsString(_level)));
            }
            _sb.Append(LocalText.GetString(eText.Enemies));
            _enemyBuff.LoadSkillDesc(_sb, _level, _stage, this, false);                
        }
        else
        {
            // The friend buff takes priority; only enemy buffs get the Enemies label below.
            BuffConfig buffCfg = _friendBuff != null ? _friendBuff : _enemyBuff;
            if (buffCfg == null)
            {
                return;
            }

            if (buffCfg.Rate != null)
            {
                _sb.Append(LocalText.GetString(eText.RateChangeBy, buffCfg.Rate.GetAbsString(_level)));
            }

            if (!string.IsNullOrEmpty(CallPet))
            {
                _sb.Append(LocalText.GetString(eText.Call));
            }

            if (_enemyBuff != null)
            {
                _sb.Append(LocalText.GetString(eText.Enemies));
            }

            // The last argument tells the buff whether it is being described as the friend side.
            buffCfg.LoadSkillDesc(_sb, _level, _stage, this, _friendBuff != null);                
        }
    }

    /// <summary>
    /// Each case reads specific fields of the linked buffs and passes them in a fixed order into
    /// the Desc format string, so the order of arguments must match that string's placeholders.
    /// Level 0 is shown as level 1.
    /// </summary>
    void LoadAwakeSkill(int _level, System.Text.StringBuilder _sb)
    {
        if (_level == 0)
        {
            _level = 1;
        }

        // Dispatches on this row's own id, which is the same id the Prepare methods use as
        // SkillID.
        switch (_id)
        {
            case 115:
                {
                    // 自动反击
                    BuffConfig buffRateEnemy = GetConfig<BuffConfig>(RateEnemyBuff);
                    _sb.Append(LocalText.GetString(Desc, buffRateEnemy.Rate.GetAbsString(_level), buffRateEnemy.Time.GetAbsString(_level)));
                }
                break;
            case 125:
                {
                    // 庇护技能
                    BuffConfig buffSelf = GetConfig<BuffConfig>(Buff);
                    _sb.Append(LocalText.GetString(Desc, buffSelf.Time.GetAbsString(_level)));
                }
                break;
            case 145:
                {
                    // 反击技能
                    BuffConfig buffRate = GetConfig<BuffConfig>(RateBuff);
                    BuffConfig buffRateEnemy = GetConfig<BuffConfig>(RateEnemyBuff);
                    string sRate = buffRate.Rate.GetAbsString(_level);
                    string sTime = buffRate.Time.GetAbsString(_level);
                    string sTimeEnemy = buffRateEnemy.Time.GetAbsString(_level);
                    _sb.Append(LocalText.GetString(Desc, sRate, sTime, sTimeEnemy, sTimeEnemy));
                }
                break;
            case 200:
                {
                    // 击退技能
                    BuffConfig buffRateEnemy = GetConfig<BuffConfig>(RateEnemyBuff);
                    // The HitBack fraction becomes a whole percent by truncation, so 0.25 shows as
                    // 25. The time value is passed as a raw float.
                    float val = buffRateEnemy.HitBack.GetValue(_level);
                    float time = buffRateEnemy.Time.GetValue(_level);
                    _sb.Append(LocalText.GetString(Desc, buffRateEnemy.Rate.GetAbsString(_level), (int)(val * 100), time));
                }
                break;            
            case 215:
                {
                    // 获得护盾不需要说明了
                    BuffConfig buffSelf = GetConfig<BuffConfig>(Buff);
                    _sb.Append(LocalText.GetString(Desc, buffSelf.Time.GetAbsString(_level), buffSelf.MaxHP.GetAbsString(_level)));
                }
                break;
            case 235:
                {
                    // 追击特效
                    SkillConfig chasingSkill = GetConfig<SkillConfig>(AttachIDList[0]);
                    BuffConfig buffEnemy = GetConfig<BuffConfig>(chasingSkill.EnemyBuff);

                    int att = (int)(buffEnemy.Range.GetValue(_level) * 100);
                    string hitHP = buffEnemy.HitHP.GetAbsString(_level);
                    _sb.Append(LocalText.GetString(Desc, att, hitHP));
                }
                break;
            case 255:
                {
                    // 召唤诅咒兔
                    BuffConfig buffCall = GetConfig<BuffConfig>(256);
                    BuffConfig buffSuicide = GetConfig<BuffConfig>(257);
                    BuffConfig buffSummonerSelf = GetConfig<BuffConfig>(258);
                    string sTime = buffCall.Time.GetAbsString(_level);
                    string sAttack = buffCall.Attack.GetAbsString(_level);
                    string sInterval = buffCall.AttackInterval.GetAbsString(_level);
                    string sRate = buffSuicide.Rate.GetAbsString(_level);
                    string sSuicideTime = buffSuicide.Time.GetAbsString(_level);

                    string sReduce = buffSummonerSelf.ReduceSkill.GetAbsString(_level);
                    _sb.Append(LocalText.GetString(Desc, sTime, sAttack, sInterval, sRate, sSuicideTime, sReduce));
                }
                break;
            case 295:
                {
                    // 移动护盾
                    BuffConfig buff = GetConfig<BuffConfig>(EnemyBuff);
                    _sb.Append(LocalText.GetString(Desc, buff.Time.GetAbsString(_level), buff.MaxHP.GetAbsString(_level)));
                }
                break;
            case 315:
                {
                    // 三角形电击
                    BuffConfig buff = GetConfig<BuffConfig>(315);
                    BuffConfig triangleBuff = GetConfig<BuffConfig>(316);
                    string sMP = buff.Rate.GetAbsString(_level);
                    string sHP = buff.HP.GetAbsString(_level);
                    string sTime = buff.Time.GetAbsString(_level);

                    string sTriangleRate = triangleBuff.Rate.GetAbsString(_level);
                    string sTriangleTime = triangleBuff.Time.GetAbsString(_level);
                    string sTriangleReduced = triangleBuff.ReduceSkill.GetAbsString(_level);
                    _sb.Append(LocalText.GetString(Desc, sMP, sHP, sTime, sTriangleRate, sTriangleTime, sTriangleReduced));
                }
                break;
            case 325:
                {
                    // 云烟震撼
                    BuffConfig buff = GetConfig<BuffConfig>(Buff);
                    SkillConfig attachSkill = GetConfig<SkillConfig>(AttachIDList[0]);
                    BuffConfig bombBuff = GetConfig<BuffConfig>(attachSkill.Buff);
                    string sReducedWarm = buff.Time.GetAbsString(_level);
                    string sBurnTime = bombBuff.Time.GetAbsString(_level);
                    string sBurnReduced = bombBuff.HP.GetAbsString(_level);
                    _sb.Append(LocalText.GetString(Desc, sReducedWarm, sBurnReduced, sBurnTime));
                }
                break;
            case 365:
                {
                    SkillConfig attachSkill = GetConfig<SkillConfig>(AttachIDList[0]);
                    BuffConfig env = GetConfig<BuffConfig>(attachSkill.Buff);
                    _sb.Append(LocalText.GetString(Desc, env.HitHP.GetAbsString(_level)));
                }
                break;
            case 375:
                {
                    // 召唤小三角
                    SkillConfig attachSkill = GetConfig<SkillConfig>(AttachIDList[0]);
                    BuffConfig env = GetConfig<BuffConfig>(attachSkill.Buff);
                    string sTime = env.Time.GetAbsString(_level);
                    string sImmuneInterval = env.CD.GetAbsString(_level);
                    string sImmuneCount = env.MaxHurtHP.GetAbsString(_level);
                    _sb.Append(LocalText.GetString(Desc, sTime, sImmuneInterval, sImmuneCount));
                }
                break;            
            // enhanced    
            case 165:
                {
                    // 附加免伤
                    BuffConfig bf = GetConfig<BuffConfig>(EnhanceBuff);
                    // The fraction is scaled to percent and rounded with F0, so 0.2 becomes "20".
                    string strWoundDown = (bf.HitBack.GetValue(_level) * 100f).ToString("F0");
                    _sb.Append(LocalText.GetString(Desc, strWoundDown, _level));
                }
                break;
            case 185:
                {
                    // 反噬
                    BuffConfig bf = GetConfig<BuffConfig>(EnhanceBuff);
                    string backfireAttack = bf.AttackBounce.GetAbsString(_level);
                    _sb.Append(LocalText.GetString(Desc, _level, backfireAttack));
                }
                break;
            case 225:
                {
                    // 燃烧
                    BuffConfig bf = GetConfig<BuffConfig>(EnhanceBuff);
                    string rate = (bf.Range.GetValue(_level) * 100f).ToString("F0");
                    string hpChange = bf.LostAPHitHP.GetAbsString(_level);
                    _sb.Append(LocalText.GetString(Desc, rate, hpChange, _level));
                }
                break;
            case 273:
                {
                    BuffConfig bf = GetConfig<BuffConfig>(Buff);
                    string hp = bf.HitHP.GetAbsString(_level);
                    string ap = bf.HitAP.GetAbsString(_level);
                    _sb.Append(LocalText.GetString(Desc, hp, ap));
                }
                break;
            case 275:
                {
                    BuffConfig bf = GetConfig<BuffConfig>(Buff);
                    string rate = (bf.Range.GetValue(_level) * 100f).ToString("F0");

                    // bf is reused. Its Range has already been read from Buff; from here on it
                    // refers to fixed buff 276. Both AttachIDList entries are read as buff ids, so
                    // the list needs at least two.
                    bf = GetConfig<BuffConfig>(276);
                    string centerHP = bf.HitHP.GetAbsString(_level);
                    BuffConfig bf1 = GetConfig<BuffConfig>(AttachIDList[0]);
                    BuffConfig bf2 = GetConfig<BuffConfig>(AttachIDList[1]);

                    string ex1 =  bf1.HitHP.GetAbsString(_level);
                    string ex2 = bf2.HitHP.GetAbsString(_level);
                    _sb.Append(LocalText.GetString(Desc, rate, centerHP, ex1, ex2));
                }
                break;
            case 333:
                {
                    // 将进酒
                    BuffConfig bf = GetConfig<BuffConfig>(Buff);
                    string sRate = bf.Rate.GetAbsString(_level);
                    // The minus sign is added in front of the absolute CD reduction.
                    string sCDRate = "-" + bf.DecCD.GetAbsString(_level);
                    _sb.Append(LocalText.GetString(Desc, sRate, sCDRate));
                }
                break;
            case 335:
                {
                    // 酒入愁肠
                    BuffConfig bf = GetConfig<BuffConfig>(EnhanceBuff);
                    string sTime = bf.Time.GetAbsString(_level);    
                    _sb.Append(LocalText.GetString(Desc, sTime));
                }
                break;
            case 405:
                {
                    // 循环启动技能
                    SkillConfig skill = GetConfig<SkillConfig>(406);
                    // Appends skill 406's whole description, which may take the awake path again.
                    _sb.Append(skill.GetSkillDesc(_level, 0));
                }
                break;            
            default:
                _sb.Append("Awake Skill Error!");
                break;
        }        
    }

    /// <summary>
    /// Picks one primary buff for the AP and CD header, trying Buff, EnemyBuff, RateBuff and
    /// RateEnemyBuff in that order. It then describes the direct pair, then the rate pair, and then
    /// each attached skill recursively. If no buff is set at all, it returns before describing any
    /// attached skill.
    /// </summary>
    public void GetBuffDesc(System.Text.StringBuilder _sb, int _level, int _stage = 0)
    {
        BuffConfig friendBuff = Buff != -1 ? GetConfig<BuffConfig>(Buff) : null;
        BuffConfig enemyBuff = EnemyBuff != -1 ? GetConfig<BuffConfig>(EnemyBuff) : null;
        BuffConfig friendBuffRate = RateBuff != -1 ? GetConfig<BuffConfig>(RateBuff) : null;
        BuffConfig enemyBuffRate = RateEnemyBuff != -1 ? GetConfig<BuffConfig>(RateEnemyBuff) : null;

        BuffConfig buffCfg = friendBuff != null ? friendBuff : enemyBuff;
        if (buffCfg == null)
        {
            buffCfg = friendBuffRate != null ? friendBuffRate : enemyBuffRate;
        }

        if (buffCfg == null)
        {
            return;
        }

        // A newline follows the header only when an AP cost or a CD was written.
        bool descAdded = false;

        if (buffCfg.ConsumeAP != null)
        {
            // Passive skills get the combo prefix in front of the AP cost.
            if (SkillType == SkillTypeEnum.Passive)
            {
                _sb.Append(LocalText.GetString(eText.ComboSkillAPCost));
            }
            _sb.Append(LocalText.GetString(eText.SkillAPCost, buffCfg.ConsumeAP.GetAbsString(_level)));
            descAdded = true;
        }

        if (buffCfg.CD != null)
        {
            _sb.Append(LocalText.GetString(eText.SkillCD, buffCfg.CD.GetAbsString(_level)));
            descAdded = true;
        }

        if (descAdded)
        {
            _sb.Append("\n");
        }

        LoadBuffDesc(_sb, _level, _stage, friendBuff, enemyBuff);
        // A separator is written only when both the direct pair and the rate pair have text.
        if ((friendBuff != null || enemyBuff != null) && (friendBuffRate != null || enemyBuffRate != null))
        {
            _sb.Append("\n");
        }

        LoadBuffDesc(_sb, _level, _stage, friendBuffRate, enemyBuffRate);
        if (AttachIDList != null)
        {
            // For each attached skill, it writes a newline, then a trigger label for the four
            // triggered types (other types get none), and then that skill's own buff text. That
            // text in turn includes its own attachments.
            foreach (int attachId in AttachIDList)
            {
                _sb.Append("\n");

                SkillConfig skillAttached = GetConfig<SkillConfig>(attachId);
                switch (skillAttached.SkillType)
                {
                    case SkillTypeEnum.Attacking:
                        _sb.Append(LocalText.GetString(eText.SkillHit));
                        break;
                    case SkillTypeEnum.ActiveSkilling:
                        _sb.Append(LocalText.GetString(eText.SkillMagic));
                        break;
                    case SkillTypeEnum.BeAttacking:
                        _sb.Append(LocalText.GetString(eText.SkillAttacked));
                        break;
                    case SkillTypeEnum.LowHP:
                        // For example, SkillTypeLowHP 0.3 is shown as "30%".
                        _sb.Append(LocalText.GetString(eText.SkillAttackLowHP, (skillAttached.SkillTypeLowHP * 100f).ToString("F0") + "%"));
                        break;
                }
                skillAttached.GetBuffDesc(_sb, _level, _stage);
            }
        }
    }

    /// <summary>
    /// Adds this skill's buff to the character as a standing effect, then does the same for
    /// attached skills, passing the same level and item.
    /// </summary>
    public void PreparePassiveSkill(int _level, GameChaAttr _chaAttr, pdata.ItemAttr _itemAttr = null)
    {
        if (Buff != -1)
        {
            // This return exits the whole method, so a triggered skill that has a Buff also skips
            // its attachments.
            if (SkillType == SkillTypeEnum.Attacking
                || SkillType == SkillTypeEnum.BeAttacking
                || SkillType == SkillTypeEnum.ActiveSkilling
                || SkillType == SkillTypeEnum.LowHP)
            {
                return;
            }

            // The skill is created with no main skill, and the buff config at index 0 is added to
            // the character.
            GameSkill newSkill = new GameSkill(new pdata.SkillLevel() { SkillID = _id, Level = _level }, _chaAttr, null);
            newSkill.AttachItemAttr = _itemAttr;
            _chaAttr.AddBuff(newSkill.GetBuffConfig(0), newSkill);
        }

        if (AttachIDList != null)
        {
            foreach (int attachId in AttachIDList)
            {
                // Only a direct reference to the skill's own id is skipped; deeper cycles are not
                // checked here.
                if (attachId == _id)
                {
                    continue;
                }

                GetConfig<SkillConfig>(attachId).PreparePassiveSkill(_level, _chaAttr, _itemAttr);
            }
        }
    }

    /// <summary>
    /// First applies this skill at the item's own level. Each SkillList entry's SkillID is then
    /// looked up as an ItemConfig id, and that item's Skill field gives the skill to apply, at the
    /// level stored in the entry.
    /// </summary>
    public void PrepareItemPassiveSkill(pdata.ItemAttr _item, GameChaAttr _chaAttr)
    {
        PreparePassiveSkill(_item.Level, _chaAttr, _item);

        foreach (pdata.SkillLevel skillLev in _item.SkillList)
        {
            ItemConfig itemCfg = GetConfig<ItemConfig>(skillLev.SkillID);
            SkillConfig skillCfg = GetConfig<SkillConfig>(itemCfg.Skill);
            skillCfg.PreparePassiveSkill(skillLev.Level, _chaAttr, _item);
        }
    }

    public delegate void PrepareSkillDele(GameSkill _newSkill);

    /// <summary>
    /// Builds one GameSkill and passes it to the delegate before any attachment is processed. Each
    /// attached skill is built with this new skill as its main skill, which forms a tree rooted at
    /// the top-level skill.
    /// </summary>
    public void PrepareSkill(int _level, GameChaAttr _chaAttr, PrepareSkillDele _dele, GameSkill _mainSkill = null)
    {
        GameSkill newSkill = new GameSkill(new pdata.SkillLevel() { SkillID = _id, Level = _level }, _chaAttr, _mainSkill);
        _dele(newSkill);

        if (AttachIDList != null)
        {
            foreach (int attachId in AttachIDList)
            {
                if (attachId == _id)
                {
                    continue;
                }

                GetConfig<SkillConfig>(attachId).PrepareSkill(_level, _chaAttr, _dele, newSkill);
            }
        }
    }
}

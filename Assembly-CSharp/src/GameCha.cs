using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// A fighting unit: attributes and buffs (ChaAttr), HP and AP, skills, and the state machine that
/// GameHero, GameEnemy, GameTower and GameWizard refine. Each frame a living, unfrozen unit updates
/// its buffs, skills and regeneration, turns toward its facing target and, unless stunned, runs
/// the step of its state: Idle, Move (to a point or after ChaseTarget) or Attack (AttackTarget).
/// Damage goes through OnBeenAttacked and OnHurt; at 0 HP the unit dies, plays its death, fades
/// out, and then the subclasses' OnDie removes it.
/// </summary>
[RequireComponent(typeof(CharacterController))]
[RequireComponent(typeof(GameChaConfig))]
public class GameCha : GameEntity
{
    /// <summary>
    /// Length of an action whose clip is missing.
    /// </summary>
    private const float DefaultActionTime = 1f;

    /// <summary>
    /// Seconds the body takes to fade out after the death action.
    /// </summary>
    private const float DisappearTime = 1f;

    /// <summary>
    /// How far an escaping unit runs before it picks a new direction.
    /// </summary>
    private const float EscapeDistance = 4f;

    /// <summary>
    /// Skill whose passive buff weakens a duel defender, taken at the level the server sends.
    /// </summary>
    private const int DuelDebuffSkillId = 901;

    /// <summary>
    /// First of the skills the union fight towers give the defenders: tower i gives skill
    /// UnionFightTowerSkillId + i at the tower level.
    /// </summary>
    private const int UnionFightTowerSkillId = 902;

    private float m_currHP;
    private float m_currAP;
    private float m_attackActionTime;
    private Vector3 m_rotateDir = Vector3.zero;
    private Animation m_animation;
    private HitWeapon m_attackWeapon;

    protected List<GameSkill> m_skillList = new List<GameSkill>();
    protected Vector3 m_moveDst;
    protected Vector3 m_moveDir;
    protected CharacterController m_controller;
    protected bool m_escapeState;
    protected float m_disappearTimer;
    protected float m_attackAnimationTimer;
    protected bool m_attackAnimationPointStarted;

    public GameChaAttr ChaAttr { get; set; }

    public GameChaConfig ChaConfig { get; private set; }

    public GameEntity ChaseTarget { get; set; }

    public GameEntity AttackTarget { get; set; }

    /// <summary>
    /// Marker placed where the current active skill is to land; the unit chases it until the skill
    /// can be released.
    /// </summary>
    public GameEntity ActiveSkillTarget { get; private set; }

    /// <summary>
    /// What the unit was fighting when it went to release its active skill; single-target buffs
    /// cast on the marker go to this unit, and the fight resumes with it afterwards.
    /// </summary>
    public GameEntity FormerActiveSkillTarget { get; private set; }

    /// <summary>
    /// Active skill chosen by the player or auto fight, cleared once released.
    /// </summary>
    public GameSkill CurrActiveSkill { get; set; }

    /// <summary>
    /// Place in the arena order of its side; the lowest attackable one is the other side's main
    /// target.
    /// </summary>
    public int ArenaProperPos { get; set; }

    /// <summary>
    /// Kept between 0 and the maximum HP.
    /// </summary>
    public float CurrHP
    {
        get { return m_currHP; }
        set { m_currHP = Mathf.Clamp(value, 0f, ChaAttr.GetMaxHP()); }
    }

    /// <summary>
    /// Kept between 0 and the maximum AP.
    /// </summary>
    public virtual float CurrAP
    {
        get { return m_currAP; }
        set { m_currAP = Mathf.Clamp(value, 0f, ChaAttr.GetMaxAP()); }
    }

    /// <summary>
    /// Share of the remaining turn made per second while facing a new direction.
    /// </summary>
    public virtual float RotateSpeed
    {
        get { return 10f; }
    }

    /// <summary>
    /// Current speed; 0 under a buff that freezes movement.
    /// </summary>
    public float MoveSpeed
    {
        get { return ChaAttr.HasMoveFrozenBuff() ? 0f : Mathf.Max(0f, ChaAttr.GetMoveSpeed()); }
    }

    public override void Awake()
    {
        base.Awake();

        m_controller = GetComponent<CharacterController>();
        ChaConfig = GetComponent<GameChaConfig>();
        m_animation = GetComponentInChildren<Animation>();
        // The skyfire of a wizard is a skill of its own, not the normal attack.
        foreach (HitWeapon weapon in GetComponentsInChildren<HitWeapon>())
        {
            if (!(weapon is SkyfireWeapon))
            {
                m_attackWeapon = weapon;
                break;
            }
        }

        GameObject skillTarget = new GameObject(name + "_SkillTarget");
        ActiveSkillTarget = skillTarget.AddComponent<SkillHitEntity>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        if (ActiveSkillTarget != null)
        {
            Destroy(ActiveSkillTarget.gameObject);
        }
    }

    public override void Update()
    {
        base.Update();

        // A frozen (paused) unit keeps its buffs, cooldowns and HP as they are.
        if (State == ChaState.Die || State == ChaState.Freez)
        {
            return;
        }

        ChaAttr.UpdateAttr();
        // Indexed, because a skill's effect may add skills to this unit.
        for (int i = 0; i < m_skillList.Count; i++)
        {
            m_skillList[i].UpdateSkill();
        }
        CurrHP += ChaAttr.GetHPRegen() * Time.deltaTime;
        CurrAP += ChaAttr.GetAPRegen() * Time.deltaTime;

        UpdateRotation();

        if (ChaAttr.HasStunBuff())
        {
            return;
        }

        switch (State)
        {
            case ChaState.Idle:
                ProcessIdle();
                break;
            case ChaState.Move:
                ProcessMoving();
                break;
            case ChaState.Attack:
                ProcessAttacking();
                break;
        }
    }

    #region Attributes and skills

    /// <summary>
    /// Full HP as the unit's own buffs give it, and the extra AP its buffs grant at the start.
    /// </summary>
    public void PrepareHPAP()
    {
        CurrHP = ChaAttr.GetMaxHP(false, true);
        CurrAP = ChaAttr.GetExtraAP();
    }

    /// <summary>
    /// Adds the hero's learned skills and the skills of its items (with their passive buffs) to
    /// the unit's skills.
    /// </summary>
    public virtual void PrepareSkill(pdata.Hero _hero)
    {
        foreach (pdata.SkillLevel t_skill in _hero.Skill)
        {
            SkillConfig t_config = ConfigBase.GetConfig<SkillConfig>(t_skill.SkillID);
            if (t_config == null || t_skill.Level <= 0)
            {
                continue;
            }
            t_config.PrepareSkill(t_skill.Level, ChaAttr, m_skillList.Add);
            if (t_config.SkillType == proto.SkillTypeEnum.Passive)
            {
                t_config.PreparePassiveSkill(t_skill.Level, ChaAttr);
            }
        }

        foreach (pdata.ItemAttr t_item in _hero.ItemList)
        {
            SkillConfig t_config = GetItemSkill(t_item.LogicID);
            if (t_config == null)
            {
                continue;
            }
            t_config.PrepareItemPassiveSkill(t_item, ChaAttr);
            pdata.ItemAttr t_attachItem = t_item;
            t_config.PrepareSkill(t_item.Level, ChaAttr, delegate(GameSkill _skill)
            {
                _skill.AttachItemAttr = t_attachItem;
                m_skillList.Add(_skill);
            });
            // Skills of the items embedded in this one.
            foreach (pdata.SkillLevel t_embed in t_item.SkillList)
            {
                SkillConfig t_embedConfig = GetItemSkill(t_embed.SkillID);
                if (t_embedConfig != null)
                {
                    t_embedConfig.PrepareSkill(t_embed.Level, ChaAttr, delegate(GameSkill _skill)
                    {
                        _skill.AttachItemAttr = t_attachItem;
                        _skill.IsEmbedItemSkill = true;
                        m_skillList.Add(_skill);
                    });
                }
            }
        }
    }

    private static SkillConfig GetItemSkill(int _itemId)
    {
        ItemConfig t_itemConfig = ConfigBase.GetConfig<ItemConfig>(_itemId);
        return t_itemConfig != null ? ConfigBase.GetConfig<SkillConfig>(t_itemConfig.Skill) : null;
    }

    public GameSkill GetSkill(int _idx)
    {
        return m_skillList[_idx];
    }

    public int GetSkillCount()
    {
        return m_skillList.Count;
    }

    public GameSkill GetSkillByLogicId(int _id)
    {
        return m_skillList.Find(delegate(GameSkill s) { return s.SkillAttr._id == _id; });
    }

    public GameSkill GetAwakeSkill()
    {
        return m_skillList.Find(delegate(GameSkill s) { return s.SkillAttr.SkillType == proto.SkillTypeEnum.AwakeSkill; });
    }

    /// <summary>
    /// Adds the skill and its attached skills at the level.
    /// </summary>
    public void AddSkill(int _id, int _level)
    {
        ConfigBase.GetConfig<SkillConfig>(_id).PrepareSkill(_level, ChaAttr, m_skillList.Add);
    }

    /// <summary>
    /// Removes every skill with the id, with the buffs it put on this unit.
    /// </summary>
    public void RemoveSkillByLogicId(int _id)
    {
        for (int i = m_skillList.Count - 1; i >= 0; i--)
        {
            GameSkill t_skill = m_skillList[i];
            if (t_skill.SkillAttr._id == _id)
            {
                t_skill.Enabled = false;
                ChaAttr.RemoveBuff(t_skill);
                m_skillList.RemoveAt(i);
            }
        }
    }

    /// <summary>
    /// Fires the unit's skills of a trigger type (hit, being hit, casting, low HP, crit) at _target.
    /// Their own rate, cooldown and AP decide whether they take effect.
    /// </summary>
    private void TriggerSkills(proto.SkillTypeEnum _type, Transform _target)
    {
        for (int i = 0; i < m_skillList.Count; i++)
        {
            if (m_skillList[i].SkillAttr.SkillType == _type)
            {
                m_skillList[i].SkillWeaponEffect(_target);
            }
        }
    }

    /// <summary>
    /// A duel defender's debuff; 0 or less means none.
    /// </summary>
    public void AttachDuelDebuff(int _debuffLevel)
    {
        SkillConfig t_config = ConfigBase.GetConfig<SkillConfig>(DuelDebuffSkillId);
        if (_debuffLevel > 0 && t_config != null)
        {
            t_config.PreparePassiveSkill(_debuffLevel, ChaAttr);
        }
    }

    /// <summary>
    /// The buffs of the defending union's towers, one skill per tower at the tower level.
    /// </summary>
    public void AttachUnionFightSkill(int _towers, int _towerLev)
    {
        for (int i = 0; i < _towers; i++)
        {
            SkillConfig t_config = ConfigBase.GetConfig<SkillConfig>(UnionFightTowerSkillId + i);
            if (t_config != null)
            {
                t_config.PreparePassiveSkill(_towerLev, ChaAttr);
            }
        }
    }

    #endregion

    #region Damage

    public override float GetBloodPercent()
    {
        return CurrHP / ChaAttr.GetMaxHP();
    }

    public override float GetMaxBlood()
    {
        return ChaAttr.GetMaxHP();
    }

    /// <summary>
    /// A normal attack by _who, directly or through its weapon. It hits with the attacker's attack
    /// rate less this unit's dodge (a miss shows 0). The attack (weapon's, else the attacker's) is
    /// reinforced, multiplied by a crit, reduced by Defence, then by the defence of its type, by
    /// ReduceAttack and capped by MaxHurtHP. Bounce buffs return part of it to the attacker. Then
    /// the attacker's hit and crit skills and this unit's being-hit skills fire.
    /// </summary>
    public override void OnBeenAttacked(GameCha _who, HitWeapon _how)
    {
        if (State == ChaState.Die || _who == null)
        {
            return;
        }

        if (Random.Range(0f, 1f) >= _who.ChaAttr.GetAttackRate() - ChaAttr.GetDodge())
        {
            Singleton<Globals>.Instance.MGUIManager.HitNumberEffect(0f, _who, this, false, true);
            return;
        }

        float t_attack = _how != null ? _how.GetWeaponAttack() : _who.ChaAttr.GetAttack();
        proto.AttackTypeEnum t_type = _how != null ? _how.GetWeaponAttackType() : _who.ChaAttr.BaseAttr.AttackType;
        t_attack += _who.ChaAttr.GetAttackReinforce(t_attack, t_type);

        float t_critHit = _who.ChaAttr.GetCritRateAndValue();
        bool t_crited = t_critHit > 0f;
        if (t_crited)
        {
            // This unit's ReduceCritHit (negative) weakens the crit, e.g. 2.0 - 0.5 gives 1.5 times.
            t_attack *= Mathf.Max(0f, _who.ChaAttr.ClampCritHit(t_critHit + ChaAttr.GetReduceCritHit()));
        }

        float t_hurt = ChaAttr.CalcHurt(Mathf.Max(0f, t_attack - ChaAttr.GetDefence()), t_type);
        t_hurt *= Mathf.Max(0f, 1f + ChaAttr.GetReduceAttack());
        float t_maxHurt = ChaAttr.GetMaxHurtHP();
        if (t_maxHurt > 0f && t_hurt > t_maxHurt)
        {
            t_hurt = t_maxHurt;
        }

        float t_bounce = ChaAttr.GetAttackBounce(t_hurt);
        if (t_bounce > 0f && !_who.ChaAttr.HasNonAttackBounceBuff())
        {
            _who.OnHurt(this, ref t_bounce);
            Singleton<Globals>.Instance.MGUIManager.HitNumberEffect(t_bounce, this, _who, false, false);
        }

        OnHurt(_who, ref t_hurt);
        Singleton<Globals>.Instance.MGUIManager.HitNumberEffect(t_hurt, _who, this, t_crited, false);

        _who.TriggerSkills(proto.SkillTypeEnum.Attacking, transform);
        if (t_crited)
        {
            foreach (GameSkill t_skill in _who.m_skillList)
            {
                t_skill.CritAttackHurt = t_hurt;
                t_skill.CritBeenAttacker = this;
            }
            _who.TriggerSkills(proto.SkillTypeEnum.CritAttacking, transform);
        }
        foreach (GameSkill t_skill in m_skillList)
        {
            t_skill.BeenAttackedHurtVal = t_hurt;
        }
        TriggerSkills(proto.SkillTypeEnum.BeAttacking, _who.transform);
    }

    /// <summary>
    /// Takes _hurtHP of damage (positive) from _who, which may be null. An invincible unit takes
    /// none, and shields (ExtraHP) absorb first; _hurtHP is left as the HP actually lost. Low HP
    /// skills fire when HP falls below their share of the maximum. Returns true when the unit is
    /// dead.
    /// </summary>
    public virtual bool OnHurt(GameCha _who, ref float _hurtHP)
    {
        if (State == ChaState.Die)
        {
            _hurtHP = 0f;
            return true;
        }

        if (ChaAttr.HasInvincibleBuff())
        {
            _hurtHP = 0f;
            return false;
        }

        ChaAttr.DecExtraHP(ref _hurtHP);
        float t_maxHP = ChaAttr.GetMaxHP();
        float t_formerPercent = CurrHP / t_maxHP;
        m_currHP -= _hurtHP;

        if (m_currHP <= 0f)
        {
            m_currHP = 0f;
            StartDie();
            if (_who != null)
            {
                _who.OnKilledGameCha(this);
            }
            return true;
        }

        for (int i = 0; i < m_skillList.Count; i++)
        {
            GameSkill t_skill = m_skillList[i];
            if (t_skill.SkillAttr.SkillType == proto.SkillTypeEnum.LowHP
                && t_formerPercent >= t_skill.SkillAttr.SkillTypeLowHP && CurrHP / t_maxHP < t_skill.SkillAttr.SkillTypeLowHP)
            {
                t_skill.SkillWeaponEffect(transform);
            }
        }
        return false;
    }

    public virtual void OnKilledGameCha(GameCha _who)
    {
    }

    /// <summary>
    /// Called once the body has faded out, and again each frame while the unit is still there and
    /// dead, so an override may wait before removing it.
    /// </summary>
    public virtual void OnDie()
    {
    }

    #endregion

    #region State machine

    public virtual void StartIdle()
    {
        // A dead unit stays dead; reviving sets the state first.
        if (State == ChaState.Die)
        {
            return;
        }
        State = ChaState.Idle;
        PlayIdleAction();
    }

    public virtual void StartMoveTo(Vector3 _dst)
    {
        if (State == ChaState.Die)
        {
            return;
        }
        ChaseTarget = null;
        m_moveDst = _dst;
        State = ChaState.Move;
        AdjustRotationDir(_dst);
        PlayMoveAction();
    }

    public virtual void StartChase(GameEntity _target)
    {
        if (State == ChaState.Die)
        {
            return;
        }
        ChaseTarget = _target;
        if (_target == null)
        {
            return;
        }
        m_moveDst = _target.transform.position;
        State = ChaState.Move;
        PlayMoveAction();
    }

    public virtual void StartAttack(GameEntity _target)
    {
        if (State == ChaState.Die)
        {
            return;
        }
        ChaseTarget = _target;
        AttackTarget = _target;
        State = ChaState.Attack;
        if (_target != null)
        {
            AdjustRotationDir(_target.transform.position);
        }
        PlayAttackAction();
    }

    /// <summary>
    /// Goes to release CurrActiveSkill at _pos: the unit walks until _pos is within the skill's
    /// release distance (its attack range when the skill has none).
    /// </summary>
    public virtual void StartSkillHitTarget(Vector3 _pos)
    {
        if (State == ChaState.Die || CurrActiveSkill == null)
        {
            return;
        }
        if (ChaseTarget != ActiveSkillTarget)
        {
            FormerActiveSkillTarget = AttackTarget != null ? AttackTarget : ChaseTarget;
        }
        ActiveSkillTarget.transform.position = _pos;
        StartChase(ActiveSkillTarget);
    }

    /// <summary>
    /// Runs off in a random direction; on arrival the idle step of an escaping unit runs again
    /// until EndEscape.
    /// </summary>
    public virtual void StartEscape()
    {
        if (State == ChaState.Die)
        {
            return;
        }
        m_escapeState = true;
        Vector3 t_dir = Quaternion.AngleAxis(Random.Range(0f, 360f), Vector3.up) * Vector3.forward;
        StartMoveTo(transform.position + t_dir * EscapeDistance);
    }

    public virtual void EndEscape()
    {
        m_escapeState = false;
        if (State == ChaState.Move)
        {
            StartIdle();
        }
    }

    /// <summary>
    /// Holds the unit still while the copy is paused; StartIdle wakes it.
    /// </summary>
    public virtual void StartFreez()
    {
        if (State == ChaState.Die)
        {
            return;
        }
        State = ChaState.Freez;
        PlayIdleAction();
    }

    public virtual void StartDie()
    {
        State = ChaState.Die;
        CurrActiveSkill = null;
        DestroyHeaders();
        SetIgnoreCollision(true);
        ChaConfig.PlayDieSound();
        StartCoroutine(DieProcess(PlayAction(GameChaConfig.ActionEnum.die)));
    }

    private IEnumerator DieProcess(float _dieActionTime)
    {
        yield return new WaitForSeconds(_dieActionTime);

        ProcessDieStartDisappear();
        Vector3 t_pos = transform.localPosition;
        m_disappearTimer = 0f;
        while (m_disappearTimer < DisappearTime)
        {
            ProcessDieDisappearing(t_pos, m_disappearTimer / DisappearTime);
            yield return null;
            m_disappearTimer += Time.deltaTime;
        }

        while (State == ChaState.Die && gameObject.activeInHierarchy)
        {
            OnDie();
            yield return null;
            m_disappearTimer += Time.deltaTime;
        }
    }

    protected virtual void ProcessDieStartDisappear()
    {
        SetShadowVisible(false);
    }

    /// <summary>
    /// _disappearTimer runs from 0 to 1 while the body sinks its own height into the ground.
    /// </summary>
    protected virtual void ProcessDieDisappearing(Vector3 _disappearPos, float _disappearTimer)
    {
        float t_y = Mathf.Lerp(_disappearPos.y, _disappearPos.y - GetColliderHeight(), _disappearTimer);
        transform.localPosition = new Vector3(_disappearPos.x, t_y, _disappearPos.z);
    }

    /// <summary>
    /// Resumes the fight with a chase target that can still be attacked, and forgets one that
    /// cannot.
    /// </summary>
    protected virtual void ProcessIdle()
    {
        if (ChaseTarget != null)
        {
            if (ChaseTarget.CanBeAttackTarget())
            {
                StartChase(ChaseTarget);
            }
            else
            {
                ChaseTarget = null;
            }
        }
    }

    /// <summary>
    /// Moves toward m_moveDst, or after ChaseTarget. A chased unit in attack range is attacked; an
    /// unattackable one (a waypoint marker) ends the move with ChaseTarget kept. The skill marker is
    /// reached at the skill's release distance, and the skill is released there.
    /// </summary>
    protected virtual CollisionFlags ProcessMoving()
    {
        if (ChaseTarget != null)
        {
            if (ChaseTarget.State == ChaState.Die)
            {
                ChaseTarget = null;
                StartIdle();
                return CollisionFlags.None;
            }

            if (ChaseTarget == ActiveSkillTarget)
            {
                if (CurrActiveSkill == null)
                {
                    ChaseTarget = null;
                    StartIdle();
                    return CollisionFlags.None;
                }
                if (SkillRangeEnough())
                {
                    ReleaseActiveSkill();
                    return CollisionFlags.None;
                }
            }
            else if (AttackRangeEnough(ChaseTarget))
            {
                if (ChaseTarget.CanBeAttackTarget())
                {
                    StartAttack(ChaseTarget);
                }
                else
                {
                    StartIdle();
                }
                return CollisionFlags.None;
            }
            m_moveDst = ChaseTarget.transform.position;
        }

        Vector3 t_delta = m_moveDst - transform.position;
        t_delta.y = 0f;
        float t_step = MoveSpeed * Time.deltaTime;
        if (ChaseTarget == null && t_delta.magnitude <= t_step)
        {
            m_controller.Move(t_delta);
            StartIdle();
            return CollisionFlags.None;
        }

        m_moveDir = t_delta.normalized;
        AdjustRotationDir(m_moveDst);
        return m_controller.Move(m_moveDir * t_step);
    }

    private bool SkillRangeEnough()
    {
        float t_range = CurrActiveSkill.GetSkillReleaseDistance();
        t_range = t_range > 0f ? t_range + GetColliderWidthHalf() : ChaAttr.GetAttackRange();
        Vector3 t_delta = ActiveSkillTarget.transform.position - transform.position;
        t_delta.y = 0f;
        return t_delta.sqrMagnitude <= t_range * t_range;
    }

    /// <summary>
    /// Casts the active skill on its marker with the skill action, fires the unit's casting skills,
    /// then goes back to the former target.
    /// </summary>
    private void ReleaseActiveSkill()
    {
        GameSkill t_skill = CurrActiveSkill;
        CurrActiveSkill = null;
        Transform t_target = ActiveSkillTarget.transform;
        AdjustRotationDir(t_target.position);
        PlayAttackAction(1, true);
        t_skill.SkillWeaponEffect(t_target);
        TriggerSkills(proto.SkillTypeEnum.ActiveSkilling, t_target);

        if (FormerActiveSkillTarget != null && FormerActiveSkillTarget.CanBeAttackTarget())
        {
            StartChase(FormerActiveSkillTarget);
        }
        else
        {
            ChaseTarget = null;
            StartIdle();
        }
    }

    /// <summary>
    /// One attack takes the attack interval: the hit lands at the action's attack point
    /// (ChaConfig.Skill1AttackPointPercent of it), and the attack ends once both have passed.
    /// </summary>
    protected virtual void ProcessAttacking()
    {
        // A target that can no longer be attacked is dropped and ends the attack at once.
        if (AttackTarget != null && !AttackTarget.CanBeAttackTarget())
        {
            AttackTarget = null;
            ProcessAttackEnd();
            return;
        }

        m_attackAnimationTimer += Time.deltaTime;
        if (!m_attackAnimationPointStarted && m_attackAnimationTimer >= m_attackActionTime * ChaConfig.Skill1AttackPointPercent)
        {
            m_attackAnimationPointStarted = true;
            ProcessAttackPoint();
        }
        if (m_attackAnimationPointStarted && m_attackAnimationTimer >= ChaAttr.GetAttackInterval())
        {
            ProcessAttackEnd();
        }
    }

    /// <summary>
    /// The hit: the normal attack weapon strikes (its projectile may land later), or without one
    /// the target is hit at once.
    /// </summary>
    protected virtual void ProcessAttackPoint()
    {
        if (AttackTarget == null || !AttackTarget.CanBeAttackTarget())
        {
            return;
        }

        if (m_attackWeapon != null)
        {
            if (m_attackWeapon.StartAttackEffect())
            {
                m_attackWeapon.AttackEffectEmit(AttackTarget.transform);
            }
        }
        else
        {
            AttackTarget.OnBeenAttacked(this, null);
        }
        ChaConfig.PlayAttackSound();
    }

    /// <summary>
    /// Idles when ProcessAttackEndChangeIdle says so, otherwise starts the next attack if still
    /// attacking.
    /// </summary>
    protected virtual void ProcessAttackEnd()
    {
        if (ProcessAttackEndChangeIdle())
        {
            StartIdle();
        }
        else if (State == ChaState.Attack)
        {
            if (AttackTarget != null)
            {
                AdjustRotationDir(AttackTarget.transform.position);
            }
            PlayAttackAction();
        }
    }

    /// <summary>
    /// True (go idle) when the target is gone or cannot be attacked; a target out of range is
    /// chased.
    /// </summary>
    protected virtual bool ProcessAttackEndChangeIdle()
    {
        if (AttackTarget == null || !AttackTarget.CanBeAttackTarget())
        {
            return true;
        }
        if (!AttackRangeEnough(AttackTarget))
        {
            StartChase(AttackTarget);
        }
        return false;
    }

    /// <summary>
    /// Chases the nearest attackable unit of the other side within the attack region. Outside the
    /// fight scene (arena, city grab) only the other side's main target counts.
    /// </summary>
    public bool FindTargetAttack()
    {
        CopyScene t_scene = AbsScene.GetInstance<CopyScene>();
        if (t_scene == null)
        {
            return false;
        }

        List<GameCha> t_list = new List<GameCha>();
        if (this is GameEnemy || this is EnemyWizard)
        {
            t_list.AddRange(t_scene.GetHeroList());
            t_list.AddRange(t_scene.GetCallingList());
            t_list.AddRange(t_scene.GetHeroTowerList());
        }
        else
        {
            t_list.AddRange(t_scene.GetEnemyList());
        }

        bool t_mainTargetOnly = !AbsScene.IsInFightScene();
        float t_minSqr = ChaAttr.GetAttackRegion();
        t_minSqr *= t_minSqr;
        GameCha t_target = null;
        foreach (GameCha t_cha in t_list)
        {
            if (t_cha == this || !t_cha.CanBeAttackTarget() || (t_mainTargetOnly && !t_scene.IsMainAttackTarget(t_cha)))
            {
                continue;
            }
            float t_sqr = (t_cha.transform.position - transform.position).sqrMagnitude;
            if (t_sqr <= t_minSqr)
            {
                t_minSqr = t_sqr;
                t_target = t_cha;
            }
        }

        if (t_target == null)
        {
            return false;
        }
        StartChase(t_target);
        return true;
    }

    /// <summary>
    /// Whether _target is within attack range on the ground, counting both units' half widths.
    /// </summary>
    public bool AttackRangeEnough(GameEntity _target)
    {
        Vector3 t_delta = _target.transform.position - transform.position;
        t_delta.y = 0f;
        float t_range = ChaAttr.GetAttackRange() + _target.GetColliderWidthHalf();
        return t_delta.sqrMagnitude <= t_range * t_range;
    }

    #endregion

    #region Visuals

    /// <summary>
    /// Turns the unit, at RotateSpeed, to face the point.
    /// </summary>
    public void AdjustRotationDir(Vector3 _pos)
    {
        Vector3 t_dir = _pos - transform.position;
        t_dir.y = 0f;
        if (t_dir.sqrMagnitude > 1e-6f)
        {
            m_rotateDir = t_dir.normalized;
        }
    }

    private void UpdateRotation()
    {
        if (m_rotateDir == Vector3.zero)
        {
            return;
        }
        transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(m_rotateDir), Mathf.Clamp01(RotateSpeed * Time.deltaTime));
        // Done turning, so a facing set from outside is left alone.
        if (Vector3.Dot(transform.forward, m_rotateDir) > 0.999f)
        {
            m_rotateDir = Vector3.zero;
        }
    }

    /// <summary>
    /// Plays the action and returns its length.
    /// </summary>
    private float PlayAction(GameChaConfig.ActionEnum _action)
    {
        string t_name = _action.ToString();
        if (m_animation != null)
        {
            AnimationClip t_clip = m_animation.GetClip(t_name);
            m_animation.CrossFade(t_name);
            if (t_clip != null)
            {
                return t_clip.length;
            }
        }
        return DefaultActionTime;
    }

    /// <summary>
    /// Plays the normal (0) or crit/skill (1) attack action and returns its length. Unless it is a
    /// skill's action, it starts a new attack cycle.
    /// </summary>
    public virtual float PlayAttackAction(int _skillActIdx = 0, bool _skillAct = false)
    {
        float t_length = PlayAction(_skillActIdx == 0 ? ChaConfig.NormalAttackAct : ChaConfig.CritAttackAct);
        if (!_skillAct)
        {
            m_attackActionTime = t_length;
            m_attackAnimationTimer = 0f;
            m_attackAnimationPointStarted = false;
        }
        return t_length;
    }

    public void PlayIdleAction()
    {
        PlayAction(GameChaConfig.ActionEnum.idle1);
    }

    public void PlayMoveAction()
    {
        PlayAction(GameChaConfig.ActionEnum.move);
    }

    public void SetMeterialShader(string _shaderName)
    {
        Shader t_shader = Shader.Find(_shaderName);
        foreach (Renderer t_renderer in GetComponentsInChildren<Renderer>())
        {
            t_renderer.material.shader = t_shader;
        }
    }

    public void SetMeterialShaderColor(string _propName, Color _color)
    {
        foreach (Renderer t_renderer in GetComponentsInChildren<Renderer>())
        {
            t_renderer.material.SetColor(_propName, _color);
        }
    }

    public void SetShadowVisible(bool _visible)
    {
        foreach (Renderer t_renderer in GetComponentsInChildren<Renderer>())
        {
            t_renderer.castShadows = _visible;
        }
    }

    /// <summary>
    /// Lets other units pass through this one (summons, the dead, some buffs).
    /// </summary>
    public void SetIgnoreCollision(bool _ignore)
    {
        m_controller.detectCollisions = !_ignore;
    }

    #endregion
}

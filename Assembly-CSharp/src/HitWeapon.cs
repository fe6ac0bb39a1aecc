/*
 * Models a weapon's hit. A component on the attacker acts as a template: AttackEffectEmit either
 * applies the hit at once, or spawns a flying object and adds a copy of this component with
 * m_flyInstance set. That copy moves toward the target in Update, linearly or along a parabola,
 * and calls OnHit on arrival. A copy is dropped without hitting if its target dies or ten seconds
 * pass. OnHit applies the attached skill, or calls the target's OnBeenAttacked directly, and
 * spawns hit effects. While a copy is in flight, the skill's IsFlyState stays true.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 这个类的目的主要用于模拟人物攻击武器
/// 物理武器(远程发射，手雷之类击中状态)
/// </summary>
public class HitWeapon : Weapon
{
    /// <summary>
    /// Controls which characters get hit effects when a skill is attached: Everyone and Own go
    /// through the skill's affected list, and Single uses only the attack target.
    /// </summary>
    public enum HitStyle
    {
        Everyone,           // 所有人
        Single,             // 单人目标
        Own,                // 自己以及治疗的人
    };

    // 直线飞出去，产生击中效果，目前只支持子弹这种有位置移动类的武器，还有法术类
    public enum FlyStyle
    {
        Nothing,            // 在父类的位置上直接播放
        Linear,             // 直线
        Parabola,           // 抛物线
    };
    
    // 飞行中的效果prefab
    public GameObject WeaponFlyPrefab;
    // 击中目标后的效果prefab
    public GameObject WeaponHitPrefab;

    public AudioClip[] WeaponHitSound;
    public AudioClip[] WeaponFlySound;
    public float WeaponHitShakeCameraTime = 0.0f;
    // 武器飞行方式
    public HitWeapon.FlyStyle WeaponFlyStyle = FlyStyle.Nothing;
    public Weapon.StartPosition FlyEffectPosition = StartPosition.RightHand;
    // 武器在目标身上的停留方式
    public Weapon.StartPosition HitEffectPosition = StartPosition.Mid;

    public HitWeapon.HitStyle WeaponHitStyle = HitStyle.Single;
    //武器击中目标停留时间
    public float HitDelayDisappear = 0.0f;
    // 飞行速度
    public float FlySpeed;
    // 重力
    public float Gravity;
    /// <summary>
    /// Elapsed flight time of a fly copy, used for the ten second cut-off in Update.
    /// </summary>
    private float m_disappearTimer = 0;
    private Transform m_attackTarget;
    protected bool m_hasBeenHit = false;
    private ParabolaLogic m_parabolaLogic;

    /// <summary>
    /// True only on copies created by CopyWeaponInstance. Update skips movement and Start skips the
    /// fly sound and parabola setup when it is false.
    /// </summary>
    protected bool m_flyInstance = false;

    public bool HasBeenHit
    {
        get 
        {
            return m_hasBeenHit;
        }
    }

    //攻击目标
    public Transform AttackTarget
    {
        get
        {
            return m_attackTarget;
        }
    }
    public override void Start()
    {
        base.Start();
        // Only fly copies play the fly sound here; the template plays it in AttackEffectEmit when
        // it hits at once.
        if (m_flyInstance)
        {
            AudioManager.CreatePlaySoundIns(WeaponFlySound, transform, 0.4f);
        }
        // The landing point is taken once here, so parabolic shots do not follow a moving target.
        // Flight time is distance over speed, for example 20 units at FlySpeed 10 gives 2 seconds.
        if (m_flyInstance && WeaponFlyStyle == FlyStyle.Parabola)
        {
            // 创建需要的物理数据
            m_parabolaLogic = new ParabolaLogic();

            // 计算目的地位置
            Vector3 t_targetPos = this.GetTargetHitPos();
            // 计算运动方向
            Vector3 t_skySpeed = t_targetPos - transform.localPosition;
            float t_len = t_skySpeed.magnitude;
            t_skySpeed.Normalize();
            // 初始化抛物线逻辑
            m_parabolaLogic.Init(transform, t_len / this.FlySpeed, t_len, 15.0f, t_skySpeed);
        }
    }


    /// <summary>
    /// Refuses to start when an active skill's owner is silenced or the skill cannot pay its AP
    /// cost of 1. Otherwise the base class decides.
    /// </summary>
    public override bool StartAttackEffect()
    {
        if (AttachSkill != null)
        {
            if (AttachSkill.SkillAttr.SkillType == proto.SkillTypeEnum.Active && AttachSkill.SkillOwner.HasSilenceBuff())
            {
                return false;
            }

            if (!AttachSkill.ConsumeAP(1.0f))
            {
                return false;
            }
        }

        return base.StartAttackEffect();
    }

    /// <summary>
    /// Returns the spawned fly object, or null when the hit was applied immediately. Immediate hits
    /// happen with no fly prefab or with FlySpeed 0; in the second case the spawned prefab only
    /// lingers for 3 seconds as a visual.
    /// </summary>
    public virtual GameObject AttackEffectEmit(Transform _target)
    {
        m_attackTarget = _target;
        if (WeaponFlyPrefab != null)
        {
            GameObject t_weaponGameObject = (GameObject)GameObject.Instantiate(WeaponFlyPrefab);
            t_weaponGameObject.transform.localPosition = GetFlyStartPos();
            t_weaponGameObject.transform.forward = m_attackSrc != null ? m_attackSrc.transform.forward : transform.forward;

            // 速度0的话，直接产生击中特效
            if (Utils.FloatEquals(FlySpeed, 0.0f))
            {
                GameObject.Destroy(t_weaponGameObject, 3.0f);
                OnHit();
                m_hasBeenHit = true;

                AudioManager.CreatePlaySoundIns(WeaponFlySound, transform);
            }
            else
            {
                // Adds a component of the runtime type, so subclasses fly with their own
                // overrides; the copy carries the state it needs to hit on its own.
                CopyWeaponInstance((HitWeapon)t_weaponGameObject.AddComponent(this.GetType()));
                return t_weaponGameObject;
            }
        }
        else
        {
            // 为攻击特效
            OnHit();
            m_hasBeenHit = true;
            AudioManager.CreatePlaySoundIns(WeaponFlySound, transform);
        }
        return null;
    }

    /// <summary>
    /// Copies all serialized settings plus target, source and skill onto the new fly component. It
    /// marks that component as a fly instance and flags the skill as in flight until a HitWeapon
    /// with that skill is destroyed.
    /// </summary>
    protected virtual void CopyWeaponInstance(HitWeapon _weapon)
    {
        _weapon.WeaponHitPrefab = WeaponHitPrefab;
        _weapon.WeaponFlyPrefab = WeaponFlyPrefab;
        _weapon.WeaponHitSound = WeaponHitSound;
        _weapon.WeaponFlySound = WeaponFlySound;
        _weapon.WeaponFlyStyle = WeaponFlyStyle;
        _weapon.FlyEffectPosition = FlyEffectPosition;
        _weapon.HitEffectPosition = HitEffectPosition;
        _weapon.WeaponHitShakeCameraTime = WeaponHitShakeCameraTime;
        _weapon.FlySpeed = FlySpeed;
        _weapon.Gravity = Gravity;
        _weapon.WeaponHitStyle = WeaponHitStyle;
        _weapon.HitDelayDisappear = HitDelayDisappear;
        _weapon.m_attackTarget = m_attackTarget;
        _weapon.m_attackSrc = AttackSrc;
        _weapon.m_flyInstance = true;
        _weapon.AttachSkill = AttachSkill;
        if (AttachSkill != null)
        {
            AttachSkill.IsFlyState = true;
        }

    }

    /// <summary>
    /// Runs for the template as well as fly copies, so destroying either one clears the skill's
    /// in-flight flag.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();

        if (AttachSkill != null)
        {
            AttachSkill.IsFlyState = false;
        }

    }

    public override void Update()
    {
        base.Update();
        if (m_hasBeenHit || !m_flyInstance)
        {
            return;
        }
        // 检查目标是否已经死亡
        if (AttackTarget != null &&  AttackTarget.GetComponent<GameEntity>() != null && AttackTarget.GetComponent<GameEntity>().State == GameEntity.ChaState.Die)
        {
            m_hasBeenHit = true;
            GameObject.Destroy(this.gameObject);
            return;
        }

        m_disappearTimer += Time.deltaTime;
        if (m_disappearTimer > 10.0f)
        {
            // 10秒武器还没消失的话，可能前面出现一些问题，所以直接强制消失
            // 这个10秒可以通过技能相关的变量可能出来
            m_hasBeenHit = true;
            GameObject.Destroy(this.gameObject);
        }

        else if (WeaponFlyStyle == FlyStyle.Nothing || WeaponFlyStyle == FlyStyle.Linear)
        {
            // Homing movement that steers toward the target's current hit point each frame;
            // Gravity here changes speed per second, not direction.
            float t_dt = Time.deltaTime;
            this.FlySpeed += this.Gravity * t_dt;

            Vector3 t_targetPos = GetTargetHitPos();
            Vector3 t_normDir = (t_targetPos - this.transform.localPosition).normalized;
            this.transform.localPosition = transform.localPosition + t_normDir * this.FlySpeed * t_dt;

            Vector3 t_dir = t_targetPos - this.transform.localPosition;
            // Arrival is being within about 0.32 units (squared distance under 0.1), or having
            // passed the target, which the negative dot product between the old and new directions
            // shows.
            if ((this.transform.localPosition - t_targetPos).sqrMagnitude < 0.1f || 
                Vector3.Dot(t_normDir, t_dir) < 0.0f)//表示已经超过目标
            {
                this.OnHit();
                this.m_hasBeenHit = true;
                // HitDelayDisappear keeps the fly object visible for that many seconds after the
                // hit.
                GameObject.Destroy(this.gameObject, HitDelayDisappear);
            }
        }

        else if (WeaponFlyStyle == FlyStyle.Parabola)
        {
            // ParabolaLogic moves the transform and reports landing by returning true.
            if (m_parabolaLogic.Update())
            {
                OnHit();
                m_hasBeenHit = true;

                GameObject.Destroy(this.gameObject, HitDelayDisappear);
            }
        }
    }

    // 击中目标
    public virtual void OnHit()
    {
        if (AttachSkill != null)
        {
            if (AttachSkill.SkillAttr.SkillType == proto.SkillTypeEnum.Active && AttachSkill.SkillOwner.HasSilenceBuff())
            {
                return;
            }

            AttachSkill.Effect(m_attackTarget);
            if (WeaponHitPrefab != null)
            {
                if ((WeaponHitStyle == HitStyle.Everyone || WeaponHitStyle == HitStyle.Own))
                {
                    List<GameCha> t_effectList = AttachSkill.EffectChaList;
                    for (int i = 0; i < t_effectList.Count; ++i)
                    {
                        // Characters without a buff from this skill get no effect. With Everyone,
                        // characters whose buff owner is the skill owner's ChaOwner are also
                        // skipped.
                        GameBuff t_buff = t_effectList[i].ChaAttr.GetBuffBySkill(AttachSkill);
                        if (t_buff == null)
                        {
                            continue;
                        }
                        if (WeaponHitStyle == HitStyle.Own || t_buff.BuffOwner != AttachSkill.SkillOwner.ChaOwner)
                        {
                            GameObject t_hitEffect = CreateHitEffect(t_effectList[i].transform);
                            // A buff that is already disposed cannot hold the effect, so the
                            // effect is removed after 2 seconds instead; otherwise the buff owns
                            // its lifetime.
                            if (t_buff.IsDisposed())
                            {
                                GameObject.Destroy(t_hitEffect, 2.0f);
                            }
                            else
                            {
                                t_buff.AttachEffectObj(t_hitEffect);
                            }
                        }
                    }
                }
                else
                {
                    GameObject t_hitEffect = CreateHitEffect(m_attackTarget);
                    GameObject.Destroy(t_hitEffect, 5.0f);
                }
            }
        }
        else
        {
            GameObject t_hitEffect = CreateHitEffect(m_attackTarget);
            GameObject.Destroy(t_hitEffect, 5.0f);

            // 否则直接对目标掉用被攻击函数,在这个武器类中，攻击者，应该是武器本身的持有者
            if (m_attackTarget != null)
            {
                GameEntity t_attacktarget = m_attackTarget.GetComponent<GameEntity>();
                if (t_attacktarget != null)
                {
                    t_attacktarget.OnBeenAttacked(AttackSrc, this);
                }
            }
        }
    }

    #region Help Functions
    /// <summary>
    /// Always plays the hit sound and, when configured, shakes the screen. The effect is parented
    /// to the target so it moves with it. The method returns null when there is no hit prefab, so
    /// callers must accept null.
    /// </summary>
    public GameObject CreateHitEffect(Transform _attackTarget)
    {
        AudioManager.CreatePlaySoundIns(WeaponHitSound, _attackTarget, 0.4f);
        if (WeaponHitShakeCameraTime > 0.0f)
        {
            Utils.ShakeScreen(0.5f, WeaponHitShakeCameraTime);
        }
        if (WeaponHitPrefab != null)
        {
            GameObject t_hitEffect = (GameObject)GameObject.Instantiate(WeaponHitPrefab);
            t_hitEffect.transform.parent = _attackTarget;
            t_hitEffect.transform.position = GetTargetHitPos(_attackTarget);

            if (AttackSrc != null)
            {
                t_hitEffect.transform.forward = AttackSrc.transform.forward;
            }

            return t_hitEffect;
        }
        return null;
    }

    public virtual Vector3 GetFlyStartPos()
    {
        return Weapon.GetEffectStartPos(AttackSrc.transform, FlyEffectPosition).position;
    }

    /// <summary>
    /// When no target is passed, it uses the current attack target. When GetEffectStartPos returns
    /// the target transform itself, a fixed height is added for some anchors: 0.1 for Feet, 2.2 for
    /// LeftHand, 1.1 for Mid. Other anchors get no offset.
    /// </summary>
    public virtual Vector3 GetTargetHitPos(Transform _target = null)
    {
        if (_target == null)
        {
            _target = m_attackTarget;
        }

        Transform t_hitpos = Weapon.GetEffectStartPos(_target, HitEffectPosition);
        Vector3 t_posVec = t_hitpos.position;
		if( t_hitpos == _target)
		{
			if(HitEffectPosition == StartPosition.Feet)
			{
				t_posVec.y += 0.1f;
			}
			else if(HitEffectPosition == StartPosition.LeftHand)
			{
				t_posVec.y += 2.2f;
			}
			else if(HitEffectPosition == StartPosition.Mid)
			{
				t_posVec.y += 1.1f;
			}
		}

        return t_posVec;
    }
    #endregion

}

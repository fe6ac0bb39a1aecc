/*
 * Spawns a weapon's start-of-attack effect and sound for the character wielding it, and removes
 * the effect after its lifetime. StartAttackEffect and AttachStartEffect both go through
 * CreateStartEffect. That method places the instance at an anchor chosen by StartEffectPosition,
 * replaces any previous instance, sets the lifetime from the attached skill and plays the sounds
 * prepared in Start. Update counts the tracked instance's age, and DestroyWeaponStartInst removes
 * it. Attack value and type come from the attacking character, which is found on this object or a
 * parent unless a skill supplies it.
 */
using UnityEngine;

public class Weapon : MonoBehaviour
{
	public GameObject WeaponStartPrefab = null;

    /// <summary>
    /// start attack sound.
    /// </summary>
    public AudioClip[] StartAudioSound;
    /// <summary>
    /// Sound instances are built once in Start from StartAudioSound and replayed each time a start
    /// effect is created.
    /// </summary>
    private AudioSource[] m_startAudioSoundIns;

	[HideInInspector]
	public GameObject WeaponStartInstance = null;
	/// <summary>
	/// Seconds the current instance has existed and its allowed lifetime; both reset to zero when
	/// it is destroyed.
	/// </summary>
	protected float m_weaponStartDurationTimer = 0f;
	protected float m_weaponStartDuration = 0f;

	protected GameCha m_attackSrc = null;
    private GameSkill m_skill = null;

    public StartPosition StartEffectPosition = StartPosition.Mid;
	
	public Color HitColor = Color.white;

    /// <summary>
    /// 重置Start特效存放时间.
    /// </summary>
    public void ResetWeaponStartInstDestroyTimer()
    {
        // Restarting the count gives the current instance its full lifetime again, counted from
        // now.
        m_weaponStartDurationTimer = 0;
    }

    public enum StartPosition
    {
        Top = 0,
        Mid,
        Feet,
        RightHand,
        LeftHand,
    }
	
	/// <summary>
	/// Resolved lazily on first access, from a GameCha on this object or else one in a parent, and
	/// then cached.
	/// </summary>
	protected GameCha AttackSrc
    {
    	get
    	{
			if( null == m_attackSrc )
			{
				m_attackSrc = GetComponent<GameCha>();
				if (null == m_attackSrc)
					m_attackSrc = Utils.GetComponentInParent<GameCha>(transform);
			}
			return m_attackSrc;
    	}
    }

    public GameSkill AttachSkill
    {
        get
        {
            return m_skill;
        }
        set
        {
            m_skill = value;
            // Setting a skill makes its owner's character the attack source, replacing any cached
            // lookup; setting null keeps the previous source.
            if (m_skill != null)
                m_attackSrc = m_skill.SkillOwner.ChaOwner;
        }
    }

	// Use this for initialization
	public virtual void Start ()
    {
        m_startAudioSoundIns = AudioManager.CreateSoundIns(StartAudioSound, transform, 0.4f);
	}
	
	public virtual void Update ()
    {
		if(WeaponStartInstance != null)
		{
			// The timer only advances while an instance exists. With the default 1.5 seconds at 60
			// frames per second, the effect is destroyed after about 90 frames.
			if((m_weaponStartDurationTimer += Time.deltaTime) > m_weaponStartDuration)
			{
				DestroyWeaponStartInst();
			}
		}
	}

	public void DestroyWeaponStartInst()
	{
		if(WeaponStartInstance != null)
		{
			Destroy(WeaponStartInstance);
			WeaponStartInstance = null;
			m_weaponStartDurationTimer = 0;
			m_weaponStartDuration = 0;
		}
	}
	
	public virtual void OnDestroy()
	{
		DestroyWeaponStartInst();
	}
	
	public virtual bool StartAttackEffect()
	{
		CreateStartEffect(true);
		return true;
	}

	/// <summary>
	/// Creates the effect unparented at the attacker's anchor, then moves it under the same named
	/// anchor on the target; returns null when there is no prefab.
	/// </summary>
	public GameObject AttachStartEffect(GameCha _target)
	{
		GameObject startInst = CreateStartEffect(false);
		if (startInst != null)
		{
			startInst.transform.parent = GetEffectStartPos(_target.transform, StartEffectPosition);
			startInst.transform.localPosition = Vector3.zero;
		}
		return startInst;
	}
	
	/// <summary>
	/// With _attachParent the instance becomes a child of the attacker's anchor and follows it;
	/// otherwise it is only placed at that anchor's current position. Either way it faces along the
	/// attacker's forward direction.
	/// </summary>
	GameObject CreateStartEffect(bool _attachParent)
	{
		if(WeaponStartPrefab == null)
		{
			return null;
		}
		
		GameObject inst = (GameObject)Instantiate(WeaponStartPrefab);
		if (_attachParent)
		{
			inst.transform.parent = GetEffectStartParent();
			inst.transform.localPosition = Vector3.zero;
		}
		else
		{
			inst.transform.position = GetEffectStartParent().transform.position;
		}
		inst.transform.localScale = Vector3.one;
		// Only one instance is tracked. The destroy call below runs before the new instance is
		// assigned, so it removes the previous effect and resets the timer, and the new effect
		// starts with a fresh count.
		inst.transform.forward = AttackSrc.transform.forward;
		// destroy non-attach instance
		DestroyWeaponStartInst();
		// Default lifetime is 1.5 seconds; a Time in the skill's effect buff config replaces it,
		// read at the skill's level.
		m_weaponStartDuration = 1.5f;
        if (AttachSkill != null)
        {
            BuffConfig cfg = AttachSkill.GetBuffConfig(2);
            if (cfg.Time != null)
                m_weaponStartDuration = cfg.Time.GetValue(AttachSkill.Level, 0);
        }
		
		// assign attach instance
		WeaponStartInstance = inst;

        // fire sound
        AudioManager.PlaySoundIns(m_startAudioSoundIns);

		return inst;
	}
	
	public virtual float GetWeaponAttack()
	{
		return AttackSrc.ChaAttr.GetAttack(false);
	}

    public virtual proto.AttackTypeEnum GetWeaponAttackType()
    {
		return AttackSrc.ChaAttr.BaseAttr.AttackType;
    }

	public virtual Transform GetEffectStartParent()
	{
		return GetEffectStartPos(AttackSrc.transform, StartEffectPosition);
	}

	/// <summary>
	/// Maps the position to a named child of _trans, with Feet and any unlisted value using
	/// Fx-Feet. When no such child is found, _trans itself is returned.
	/// </summary>
	public static Transform GetEffectStartPos(Transform _trans, StartPosition _pos)
	{
		string posPath;
		if (_pos == StartPosition.Top)
			posPath = "Fx-Top";
		else if (_pos == StartPosition.Mid)
			posPath = "Fx-Mid";
		else if (_pos == StartPosition.LeftHand)
			posPath = "SK_LHand";
		else if (_pos == StartPosition.RightHand)
			posPath = "SK_RHand";
		else
			posPath = "Fx-Feet";
		
		Transform posTrans = Utils.FindChildByName(_trans, posPath);
        if (posTrans != null)
			return posTrans;
		return _trans;
	}
}

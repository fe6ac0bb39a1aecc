/*
 * Models a castle whose current HP is refilled to full each time its attribute record is assigned;
 * each attack subtracts the attacker's attack minus the castle's defence, floored at zero, and
 * sets the state to Die once HP reaches zero.
 */
using UnityEngine;

public abstract class GameCastle : GameEntity 
{
    private proto.CastleAttr m_attr;

    private float m_currHP;

    protected GameCastle()
    {
    }

    public proto.CastleAttr Attr
    {
        get
        {
            return m_attr;
        }
        set
        {
            m_attr = value;

            // 设置
            m_currHP = m_attr.HP;
        }
    }

    public float CurrHP
    {
        get
        {
            return m_currHP;
        }
        set
        {
            m_currHP = value;
        }
    }

    public override void Awake()
    {
        base.Awake();
        // 场景中物体的碰撞体关闭
        if (collider != null)
        {
            collider.enabled = false;
        }
    }

    public override void OnBeenAttacked(GameCha _who, HitWeapon _how)
    {
        float attackValue = _who.ChaAttr.GetAttack(false);
        float realCost = attackValue - Attr.Defence;
        // Example: attack 30 against defence 50 gives -20, which is clamped to 0, so a high
        // defence never heals the castle.
        if (realCost < 0.0f)
        {
            realCost = 0.0f;
        }

        CurrHP -= realCost;
        if (CurrHP <= 0.0f)
        {
            // Clamping keeps overkill damage from leaving negative HP in the blood percent.
            CurrHP = 0.0f;
            State = GameEntity.ChaState.Die;
        }
    }

    public override float GetBloodPercent()
    {
        if (m_attr == null)
        {
            return 0.0f;
        }
		// Example: 25 HP left of 100 gives 0.25.
		return m_currHP / m_attr.HP;
    }

    public override float GetMaxBlood()
    {
        if (m_attr == null)
        {
            return 1.0f;
        }
        return m_attr.HP;
    }
}

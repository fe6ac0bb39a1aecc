/*
 * Marks an entity on the minimap with a box object. Enemies, enemy castles and enemy wizards get
 * an enemy box scaled to their collider width; any other entity gets a hero box.
 */
using UnityEngine;

public class MiniMapHeader : AbsHeader
{
	public const float HeaderHeight = 80f;

	private GameObject m_boxHeader;

	public MiniMapHeader(GameEntity _entity)
		: base(_entity, true)
	{
		if (_entity is GameEnemy || _entity is EnemyCastle || _entity is EnemyWizard)
		{
			m_boxHeader = (GameObject)Object.Instantiate(Singleton<Globals>.Instance.MEffectManager.MiniMapEnemyBox);
			float colliderWidth = _entity.GetColliderWidth();
			m_boxHeader.transform.localScale = new Vector3(colliderWidth, colliderWidth, colliderWidth);
		}
		else
		{
			m_boxHeader = (GameObject)Object.Instantiate(Singleton<Globals>.Instance.MEffectManager.MiniMapHeroBox);
		}
		UpdatePos();
	}

	public override void UpdatePos()
	{
		if (IsValid())
		{
			Vector3 position = m_attachEntity.transform.position;
			// The box follows the entity in x and z but stays at a fixed height, the value of
			// HeaderHeight.
			position.y = 80f;
			m_boxHeader.transform.position = position;
		}
	}

	public override bool IsValid()
	{
		return m_boxHeader != null;
	}

	public override void Destroy()
	{
		if (m_boxHeader != null)
		{
			Object.Destroy(m_boxHeader);
			m_boxHeader = null;
		}
	}
}

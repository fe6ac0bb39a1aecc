/*
 * Stands in for a dead hero: assigning DeadHero finds that hero's slot in the fight GUI and, if
 * found, adds a name header that Update refreshes each frame with the slot's idle text. Once the
 * hero leaves the Die state, the tombstone removes itself.
 */
using UnityEngine;

public class HeroTombstone : GameEntity
{
	private NameHeader m_nameHeader;

	private HeroHeaderSlot m_heroHeaderSlot;

	private GameHero m_deadHero;

	public GameHero DeadHero
	{
		get
		{
			return m_deadHero;
		}
		set
		{
			// The slot is reset first, so a hero with no matching GUI item is left with no slot
			// and gets no name header.
			m_heroHeaderSlot = null;
			DestroyHeaders();
			m_deadHero = value;
			if (m_deadHero != null)
			{
				GUIFight gUIWindow = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIFight>();
				if (gUIWindow != null)
				{
					FightHeroItem[] fightHeroItems = gUIWindow.FightHeroItems;
					foreach (FightHeroItem fightHeroItem in fightHeroItems)
					{
						if (fightHeroItem.HeaderSlot.HeroCha == m_deadHero)
						{
							m_heroHeaderSlot = fightHeroItem.HeaderSlot;
							break;
						}
					}
				}
				if (m_heroHeaderSlot != null)
				{
					// The empty brackets are filled from the slot's IdleFlag text on each Update.
					string textStr = HeroConfig.GetHeroName(m_deadHero.HeroAttr) + "(  )";
					m_nameHeader = new NameHeader(this, textStr, _topOrFoot: false);
					AddHeader(m_nameHeader);
				}
			}
		}
	}

	public override void Start()
	{
	}

	public override void Update()
	{
		base.Update();
		// A hero no longer in the Die state has come back, so the tombstone is destroyed through
		// that hero.
		if (m_deadHero != null && m_deadHero.State != ChaState.Die)
		{
			m_deadHero.DestroyTombstone();
			m_deadHero = null;
		}
		else if (m_heroHeaderSlot != null && m_nameHeader != null)
		{
			m_nameHeader.GetTextLabel().text = HeroConfig.GetHeroName(m_deadHero.HeroAttr) + "(" + m_heroHeaderSlot.IdleFlag.text + ")";
		}
	}

	/// <summary>
	/// A marker of a dead hero: it has no health and ignores hits (max blood 1 avoids a zero).
	/// </summary>
	public override void OnBeenAttacked(GameCha _who, HitWeapon _how)
	{
	}

	public override float GetBloodPercent()
	{
		return 0f;
	}

	public override float GetMaxBlood()
	{
		return 1f;
	}
}

/// <summary>
/// An entity that has no start-up, no health and no reaction to hits; its max blood is 1.
/// </summary>
public class SkillHitEntity : GameEntity
{
	public override void Awake()
	{
	}

	public override void Start()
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

	public override void OnBeenAttacked(GameCha _who, HitWeapon _how)
	{
	}
}

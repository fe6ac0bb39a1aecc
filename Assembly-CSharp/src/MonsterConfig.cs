/*
 * Holds one monster row from a config table. Fields tagged with ConfigAttribute take their column
 * values, and the attribute argument gives the default. PostprocessData then turns the Attack
 * range text into the numeric AttackMin and AttackMax, which other code can read without parsing.
 */
using UnityEngine;
using proto;

public class MonsterConfig : ConfigBase
{
	[ConfigAttribute(0)]
	public int Name;
	[ConfigAttribute("")]
	public string Icon;
	[ConfigAttribute(0)]
	public int Desc;
	[ConfigAttribute("")]
	public string Shape;
	[ConfigAttribute(default(MonsterBaseType))]
	public MonsterBaseType BaseType;
	[ConfigAttribute("GameEnemy")]
	public string AI;
	[ConfigAttribute]
	public string Param;
	[ConfigAttribute(0)]
	public float HP;
	[ConfigAttribute(0)]
	public float HPRegen;
	[ConfigAttribute(0)]
	public float AP;
	[ConfigAttribute(0)]
	public float APRegen;
	[ConfigAttribute("")]
	public string Attack;
	/// <summary>
	/// These two are derived in PostprocessData, not read from the table.
	/// </summary>
	public float AttackMin;
	public float AttackMax;
	[ConfigAttribute(default(AttackTypeEnum))]
	public AttackTypeEnum AttackType;
	[ConfigAttribute(0)]
	public float AttackRange;
	[ConfigAttribute(0)]
	public float AttackInterval;
	[ConfigAttribute(0)]
	public float MoveSpeed;
	[ConfigAttribute(0)]
	public float Defence;
	[ConfigAttribute(0)]
	public float Dodge;
	[ConfigAttribute(0)]
	public float PunctureDefence;
	[ConfigAttribute(0)]
	public float SkillDefence;
	[ConfigAttribute(0)]
	public float CommonDef;
	[ConfigAttribute(0)]
	public float CritRate;
	[ConfigAttribute(0)]
	public float CritHit;
	[ConfigAttribute(0)]
	public float AttackRate;
	[ConfigAttribute(0)]
	public float ReduceAttack;
	[ConfigAttribute(0)]
	public float ReduceSkill;
	[ConfigAttribute(0)]
	public float ReduceCritHit;
	[ConfigAttribute(0)]
	public float ReduceSkillCritHit;

	protected override void PostprocessData()
	{
		// The base call must run first so that Attack already holds its column text before it is
		// split below.
		base.PostprocessData();

		// Attack is "min-max". For example, "80-120" gives 80 and 120, and "100" gives 100 for
		// both. When empty, both stay 0.
		if (!string.IsNullOrEmpty(Attack))
		{
			string[] attack = Attack.Split('-');
			// InvariantCulture makes "." the decimal separator whatever the device locale, so
			// "80.5" parses the same everywhere.
			AttackMin = float.Parse(attack[0], System.Globalization.CultureInfo.InvariantCulture);
			// Only the first two parts are read, so "1-2-3" gives 1 and 2 and the rest is ignored.
			if (attack.Length >= 2)
				AttackMax = float.Parse(attack[1], System.Globalization.CultureInfo.InvariantCulture);
			else
				AttackMax = AttackMin;
		}
	}
}

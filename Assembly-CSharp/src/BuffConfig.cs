using UnityEngine;
using System.Collections.Generic;
using System.Reflection;
using System.Text;

/// <summary>
/// One buff row, built from the server's BuffConfigAttr at login (ConfigBase.LoadBuffConfig). Every
/// non-empty value string of the message becomes a BuffValue in BuffValuesMap under its field name,
/// and fills the BuffValue field of that name below; flags and ints are copied by name. A part after
/// '$' (which BuffValue ignores) carries an extra parameter: the SuckHP cap, the SkillHP buff ids and
/// the width of a rectangular Range.
/// </summary>
public class BuffConfig : ConfigBase
{
    /// <summary>
    /// Splits a base from its per-level (or per-stage) step, e.g. "10,2".
    /// </summary>
    public const char ValueSplit = ',';

    public proto.AttackTypeEnum Type;
    public bool Added;
    public bool Escape;
    public bool Aggressive;
    public bool IgnoreCollision;
    public bool NonCrit;
    public bool Increasing;
    public bool Free;
    public bool Silence;
    public bool ResistOnce;
    public bool NonAttackBounce;
    public bool NonSkillBounce;
    public int EffectHeroType;

    public BuffValue Time, Range, Rate, CD, Distance, ConsumeAP, RandomEffect;
    public BuffValue HitHP, HitAP, HP, AP, MaxHP, MaxAP, ExtraHP, SkillHP;
    public BuffValue Attack, AttackRate, Defence, Dodge, SkillDefence, PunctureDefence, ReduceSkill, MaxHurtHP;
    public BuffValue AttackRange, AttackRegion, AttackInterval, AttackBounce, MoveSpeed, DecCD;
    public BuffValue SuckHP, SuckAP, HitBack, LostAPHitHP;

    /// <summary>
    /// Buff ids this buff removes on arrival and blocks afterwards (the Resist column, e.g. "201,202").
    /// </summary>
    public int[] ResistBuff;
    /// <summary>
    /// Heal buffs that SkillHP boosts; null boosts every heal.
    /// </summary>
    public int[] SkillHPIds;
    /// <summary>
    /// Upper limit of one SuckHP drain; 0 means no limit.
    /// </summary>
    public float SuckHPMax;

    public Dictionary<string, BuffValue> BuffValuesMap = new Dictionary<string, BuffValue>();

    private float m_retangleWidth;

    public BuffConfig(proto.BuffConfigAttr _attr)
    {
        _id = _attr.LoginID;
        foreach (PropertyInfo prop in typeof(proto.BuffConfigAttr).GetProperties())
        {
            object value = prop.GetValue(_attr, null);
            if (value is string)
            {
                // An absent string reads as "", so empty values leave their field null.
                if (string.IsNullOrEmpty((string)value) || prop.Name == "Resist")
                {
                    continue;
                }
                value = new BuffValue((string)value);
                BuffValuesMap.Add(prop.Name, (BuffValue)value);
            }

            FieldInfo field = typeof(BuffConfig).GetField(prop.Name);
            if (field != null && value != null && field.FieldType == value.GetType())
            {
                field.SetValue(this, value);
            }
        }

        ResistBuff = ParseIntegers(_attr.Resist);
        SkillHPIds = ParseIntegers(ExtraParam(_attr.SkillHP));
        string suckMax = ExtraParam(_attr.SuckHP);
        if (suckMax != null)
        {
            SuckHPMax = float.Parse(suckMax, System.Globalization.CultureInfo.InvariantCulture);
        }
        string width = ExtraParam(_attr.Range);
        if (width != null)
        {
            m_retangleWidth = float.Parse(width, System.Globalization.CultureInfo.InvariantCulture);
        }
    }

    private static string ExtraParam(string _value)
    {
        int idx = _value.IndexOf('$');
        return idx == -1 ? null : _value.Substring(idx + 1);
    }

    /// <summary>
    /// Rolls Rate at the level; a buff without Rate always takes effect. Rate 0.3 succeeds about
    /// three times in ten.
    /// </summary>
    public bool RateEffect(int _level)
    {
        return Rate == null || Random.Range(0f, 1f) <= Rate.GetValue(_level);
    }

    /// <summary>
    /// Corners, in order, of the rectangle that starts at _src and runs Range long toward _dst, as
    /// wide as the Range width. Null when the Range is a plain radius.
    /// </summary>
    public Vector3[] GetRetangleRange(Vector3 _src, Vector3 _dst, int _level)
    {
        if (Range == null || m_retangleWidth <= 0f)
        {
            return null;
        }

        Vector3 dir = _dst - _src;
        dir.y = 0f;
        dir.Normalize();
        Vector3 side = new Vector3(-dir.z, 0f, dir.x) * (m_retangleWidth * 0.5f);
        Vector3 end = _src + dir * Range.GetValue(_level);
        return new Vector3[] { _src - side, _src + side, end + side, end - side };
    }

    /// <summary>
    /// Tests on the ground plane (x, z) whether _pos lies inside the convex polygon, edges included;
    /// the corners may run either way round.
    /// </summary>
    public static bool TestInRetangle(Vector3[] _retangle, Vector3 _pos)
    {
        bool left = false;
        bool right = false;
        for (int i = 0; i < _retangle.Length; i++)
        {
            Vector3 a = _retangle[i];
            Vector3 b = _retangle[(i + 1) % _retangle.Length];
            float cross = (b.x - a.x) * (_pos.z - a.z) - (b.z - a.z) * (_pos.x - a.x);
            left |= cross > 0f;
            right |= cross < 0f;
        }
        return !(left && right);
    }

    /// <summary>
    /// Appends each value of this buff as " Name +value", e.g. " Attack +10.0%, Time +5". Cost,
    /// cooldown and rate are written by SkillConfig itself.
    /// </summary>
    public void LoadSkillDesc(StringBuilder _sb, int _level, int _stage, SkillConfig _skill, bool _friend)
    {
        string separator = " ";
        foreach (KeyValuePair<string, BuffValue> pair in BuffValuesMap)
        {
            if (pair.Key == "ConsumeAP" || pair.Key == "CD" || pair.Key == "Rate")
            {
                continue;
            }
            _sb.Append(separator).Append(pair.Key).Append(pair.Value.GetValue(_level, _stage) < 0f ? " -" : " +");
            _sb.Append(pair.Value.GetAbsString(_level, 1, _stage));
            separator = ", ";
        }
    }
}

/*
 * Holds data only, with no methods or checks, so every field stays at its default until something
 * assigns it. The proto namespace is imported so that the Type field can use the server's HeroType
 * enum.
 */
using proto;

namespace pdata
{
    /// <summary>
    /// Client copy of proto.HeroAttr, filled by GameDataManager.ConvertServerToClient through its public fields.
    /// </summary>
    public class HeroAttr
    {
        public CharAttr BaseAttr;
        public HeroType Type;
        public int Level;
        public float Power;
        public float Agility;
        public float Wisdom;
        public float ReliveTime;
        public string HirePrice;
        public string ExtraSkill;
        public float PowerInc;
        public float AgilityInc;
        public float WisdomInc;
        public string CommSkill;
        public float PowerAdditive;
        public float AgilityAdditive;
        public float WisdomAdditive;
    }
}

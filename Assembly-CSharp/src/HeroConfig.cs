/*
 * Holds per-hero config entries, plus static helpers that build colored hero name strings and pick
 * type icons and colors. The hero step is cast to ItemColorEnum, so heroes share the item color
 * scale, and UILabel turns the resulting color type into a tag or a Color. GetHeroName combines
 * the configured localized name with an optional custom name, then wraps the result in a step
 * color tag closed by "[-]".
 */
using pdata;
using proto;
using UnityEngine;
using Hero = pdata.Hero;

public class HeroConfig : ConfigBase
{
    [ConfigAttribute("")]
    public string Shape;
    [ConfigAttribute(0)]
    public int Name;
    [ConfigAttribute(0)]
    public int Desc;
    /// <summary>
    /// Only an integer naming a defined HeroType is converted.
    /// </summary>
    [ConfigAttribute(0)]
    public HeroType Type;
    [ConfigAttribute(0)]
    public int AwakeSkill;       // 觉醒技能

    /// <summary>
    /// Types other than Optional and Bandit use the first icon.
    /// </summary>
    public string GetTypeIconSpriteName()
    {
        switch (this.Type)
        {
            case HeroType.Optional:
                return "Character_Type_Icon2";    // 剑 : 破坏               
            case HeroType.Bandit:
                return "Character_Type_Icon3";    // 盾 : 防御
            default:
                return "Character_Type_Icon1";    //        辅助            
        }
    }

    public static string GetHeroStepColorTag(int _step)
    {
        return UILabel.ParseColorTypeTagString(ItemConfig.GetItemColorType((ItemColorEnum)_step));
    }

    public static Color GetHeroStepColor(int _step)
    {
        return UILabel.ParseColorType(ItemConfig.GetItemColorType((ItemColorEnum)_step));
    }

    public static string GetHeroName(Hero _attr)
    {
        return GetHeroName(_attr.Step, _attr.Name, _attr.Attrs.BaseAttr.LogicID);
    }

    /// <summary>
    /// With a custom name, the configured name's prefix up to and including an em dash, or failing
    /// that a hyphen, is kept and the custom name appended, so "A—B" with "C" becomes "A—C". If the
    /// configured name has neither separator, the custom name is discarded and the configured name
    /// is used.
    /// </summary>
    public static string GetHeroName(int _step, string _heroName, int _logicId)
    {
        HeroConfig heroConfig = ConfigBase.GetConfig<HeroConfig>(_logicId);
        if (string.IsNullOrEmpty(_heroName))
        {
            _heroName = LocalText.GetString(heroConfig.Name);
        }
        else
        {
            string heroName = LocalText.GetString(heroConfig.Name);
            int seporate = heroName.IndexOf('—'.ToString());
            if (-1 == seporate)
                seporate = heroName.IndexOf("-");

            if (-1 != seporate)
                _heroName = heroName.Substring(0, seporate + 1) + _heroName;
            else
                _heroName = heroName;
        }

        return GetHeroStepColorTag(_step) + _heroName + "[-]";
    }

    public static string GetHeroTypeColorPrefix(HeroType _type)
    {
        switch (_type)
        {
            case HeroType.CityLord:               // 辅
                return UILabel.ParseColorTypeTagString(UILabel.UIColorType.NewColor8H);
            case HeroType.Optional:                // 剑
                return UILabel.ParseColorTypeTagString(UILabel.UIColorType.NewColor9H);
            case HeroType.Bandit:               // 盾  
                return UILabel.ParseColorTypeTagString(UILabel.UIColorType.NewColor3H);
        }
        // Any other type gets no color prefix.
        return string.Empty;
    }
}

/*
 * Shows one hireable hero in a list. Assigning HeroData stores the record, sets the header and
 * type icon sprites from the hero's LogicID, splits the hire price into gold or honor, and builds
 * the GameChaAttr that ChaAttr exposes.
 */
using UnityEngine;

public class HireHeroListItem : UIListItem
{
	public UILabel HeroHirePrice;
	public UISprite HeroHirePriceIcon;
	public UISprite HeroHeader;
	public UISprite TypeIcon;

	[HideInInspector]
	public string HeroHirePriceText = string.Empty;
	[HideInInspector]
	public int HireGold;
	[HideInInspector]
	public int HireHonor;

	private GameChaAttr m_gameChaAttr;
    public GameChaAttr ChaAttr {
        get { return m_gameChaAttr; }
    }
	public pdata.Hero HeroData
	{
		set
		{
			EnableSelectedScale = true;
			Data = value;
			// A null hero still replaces Data, but the sprites, price and ChaAttr from the
			// previous hero are left as they were.
			if (null != value)
			{
				HeroHeader.spriteName = value.Attrs.BaseAttr.LogicID.ToString();
				
				HeroHirePriceText = Utils.ParsePriceText(value.Attrs.HirePrice, ref HireGold, ref HireHonor);

				// Gold takes precedence: the honor icon and amount show only when the parsed gold
				// is zero or less.
				if (HireGold > 0)
				{
					HeroHirePriceIcon.spriteName = "Gold_Coin";
					HeroHirePrice.text =  Utils.GetCommaString(HireGold);
				}
				else
				{
					HeroHirePriceIcon.spriteName = "Honor";
					HeroHirePrice.text = Utils.GetCommaString(HireHonor);
				}

				m_gameChaAttr = new GameChaAttr(value.Attrs.BaseAttr, null);
				m_gameChaAttr.HeroAttribute = value.Attrs;

				HeroConfig config = ConfigBase.GetConfig<HeroConfig>(value.Attrs.BaseAttr.LogicID);

				TypeIcon.spriteName = config.GetTypeIconSpriteName();
			}
		}
		
		get { return (pdata.Hero) Data; }
	}
}

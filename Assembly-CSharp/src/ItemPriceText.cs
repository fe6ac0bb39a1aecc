/*
 * Holds the icon sprite and the label that together show a price.
 */
using UnityEngine;

public class ItemPriceText : MonoBehaviour
{
	public UISprite PriceIcon;
	public UILabel PriceText;
}

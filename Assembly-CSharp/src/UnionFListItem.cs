/*
 * Shows one union fighter as a list row: name coloured by VIP level, combat, rank, and two rows of
 * indicator sprites dimmed by counts. Assigning FighterData stores the fighter in the base Data
 * and redraws the row immediately.
 */
using System.Timers;
using UnityEngine;
using proto;

public class UnionFListItem : UIListItem
{
    public UILabel Name;
    public UILabel Combat;
    public UISprite[] Towers;
    public UISprite[] Attacks;
    public UILabel RankLabel;

    public pdata.UnionFighter FighterData
    {
        get
        {
            return (pdata.UnionFighter)Data;
        }
        set
        {
            Data = value;
            RefreshData();
        }
    }

    public void RefreshData()
    {
        Name.text = FighterData.Name;
        Name.color = UILabel.GetVipColor(FighterData.Vip);
        Combat.text = FighterData.Combat.ToString();
        for (int i = 0; i < Towers.Length; i++)
        {
            // The first FighterData.Towers sprites get alpha 0.2 and the rest 1; with Towers 2 and
            // three sprites, sprites 0 and 1 are dimmed and sprite 2 stays opaque. Attacks below
            // works the same way.
            Towers[i].alpha = i < FighterData.Towers ? 0.2f : 1f;
        }
        for (int i = 0; i < Attacks.Length; i++)
        {
            Attacks[i].alpha = i < FighterData.Attacks ? 0.2f : 1f;
        }
    }
}

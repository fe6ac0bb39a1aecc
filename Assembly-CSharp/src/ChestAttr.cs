/*
 * Shows a chest with a name header that counts the player's remaining free chest opens, and plays
 * a highlight effect and animation while any free open is left. Awake builds the header, finds the
 * child Animation and then calls RefreshData, which compares the honor and gold free-open limits
 * for the player's VIP level against the opens already used.
 */
using UnityEngine;
using System;

public class ChestAttr : GameEntity
{
    private GameObject m_highlightEffect;
    private NameHeader m_nameHeader;
    private Animation m_animation;

    public ChestAttr()
    {
    }

    public override void Awake()
    {
        base.Awake();
        m_nameHeader = new NameHeader(this, string.Empty, false);
        AddHeader(m_nameHeader);
        m_animation = GetComponentInChildren<Animation>();
        RefreshData();
    }

    private int GetFreeOpenChestNum()
    {
        int iFreeChoestNum = 0;
        pdata.PlayerEntry kEntry = GameDataManager.Instance.GetClientData<pdata.PlayerEntry>();
        // Sums what is left of both kinds, e.g. limits Honor 3 and Gold 2 with 1 and 2 used gives
        // 2 + 0 = 2.
        pdata.PriceData kMaxFreeChestData = kEntry.TiLiConfig[kEntry.Vip].MaxFreeChest;
        iFreeChoestNum += kMaxFreeChestData.Honor - kEntry.ChestOpenNum.Honor;
        iFreeChoestNum += kMaxFreeChestData.Gold - kEntry.ChestOpenNum.Gold;
        return iFreeChoestNum;
    }

    public void RefreshData()
    {
        pdata.PlayerEntry kEntry = GameDataManager.Instance.GetClientData<pdata.PlayerEntry>();
        pdata.PriceData kMaxFreeChestData = kEntry.TiLiConfig[kEntry.Vip].MaxFreeChest;
        // Either kind having an unused free open is enough to turn the highlight on.
        if ((kMaxFreeChestData.Honor > kEntry.ChestOpenNum.Honor) ||
            (kMaxFreeChestData.Gold > kEntry.ChestOpenNum.Gold))
        {
            CreateHighlightEffect();
            m_animation.Play();
        }
        else
        {
            DestroyHighlightEffect();
            m_animation.Stop();
        }

        int curFreeChoestNum = GetFreeOpenChestNum();
        // Only a nonzero count gets the colour tag; "[-]" closes the colour markup.
        string strNumColor = (curFreeChoestNum == 0 ? string.Empty : UILabel.ParseColorTypeTagString(UILabel.UIColorType.NewColor10H));
        m_nameHeader.SetText(LocalText.GetString(162) + "(" + strNumColor + curFreeChoestNum +  "[-])");
    }

    private void CreateHighlightEffect()
    {
        // Guards against stacking extra effect instances when RefreshData runs repeatedly.
        if (m_highlightEffect == null)
        {
            m_highlightEffect = UnityEngine.Object.Instantiate(Resources.Load("Speff/Castle_Highlight/Castle_Highlight")) as GameObject;
            // Parented at local origin so the effect follows the chest.
            m_highlightEffect.transform.parent = transform;
            m_highlightEffect.transform.localPosition = Vector3.zero;
            m_highlightEffect.transform.localEulerAngles = Vector3.zero;
        }
    }

    private void DestroyHighlightEffect()
    {
        if (m_highlightEffect != null)
        {
            Destroy(m_highlightEffect);
            // Cleared so a later CreateHighlightEffect builds a fresh instance.
            m_highlightEffect = null;
        }
    }

    /// <summary>
    /// A building: it has no health and ignores hits (max blood 1 avoids a zero).
    /// </summary>
    public override void OnBeenAttacked(GameCha _who, HitWeapon _how)
    {
    }

    public override float GetBloodPercent()
    {
        // Always reports zero.
        return 0f;
    }

    public override float GetMaxBlood()
    {
        return 1f;
    }
}

/*
 * Duel field building that, on Awake, spawns a floating name object under the UI header panel and
 * adds a duel state header only when the local player has at least twelve heroes. RefreshLabel
 * clears all headers and re-runs that check. OnDestroy removes the name object, and the blood
 * values are fixed whatever hits arrive.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class DuelFieldAttr : GameEntity
{
    private CastleName m_name;

    public DuelFieldAttr()
    {

    }

    public override void Awake()
    {
        base.Awake();

        m_name = (CastleName)MonoBehaviour.Instantiate(Globals.Instance.MEffectManager.CastleNamePrefab);
        m_name.transform.parent = Globals.Instance.MGUIManager.MUIHeaderPanel.transform;
        // Assigning transform.parent keeps the world scale, so the local scale is reset to one
        // after reparenting.
        m_name.transform.localScale = Vector3.one;
        m_name.Castle = this;

        AddDuelStateLabel();
    }

    private void AddDuelStateLabel()
    {
        pdata.PlayerEntry pe = GameDataManager.Instance.GetClientData<pdata.PlayerEntry>();

        if (pe.Heroes.Count >= 12)
        {
            DuelStateLabel l = new DuelStateLabel(this);
            AddHeader(l);
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        // The null check covers a destroy without a spawned name, and nulling the field stops a
        // second Destroy call.
        if (m_name != null)
        {
            MonoBehaviour.Destroy(m_name.gameObject);
            m_name = null;
        }
    }

    public void RefreshLabel()
    {
        // Old headers are removed first so a refresh cannot stack a second label.
        DestroyHeaders();
        AddDuelStateLabel();
    }

    /// <summary>
    /// A building: it has no health and ignores hits (max blood 1 avoids a zero).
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

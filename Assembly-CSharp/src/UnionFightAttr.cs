/*
 * Building entity that takes no damage. On Awake it creates a name label under the UI header
 * panel, linked back to itself, and it destroys that label in OnDestroy. RefreshOwnUnionState
 * clears the headers. It then adds one occupy header with the player's union state text, but only
 * when the player has a union id and a non-empty state.
 */
using UnityEngine;
using pdata;
using proto;
using PlayerEntry = pdata.PlayerEntry;

[RequireComponent(typeof(BoxCollider))]
public class UnionFightAttr : GameEntity
{
	private CastleName m_name;

	public override void Awake()
	{
		base.Awake();

		m_name = (CastleName)GameObject.Instantiate(Singleton<Globals>.Instance.MEffectManager.CastleNamePrefab);
		m_name.transform.parent = Singleton<Globals>.Instance.MGUIManager.MUIHeaderPanel.transform;
		m_name.transform.localScale = Vector3.one;
		m_name.Castle = this;

		RefreshOwnUnionState();
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		if(m_name != null)
		{
			GameObject.Destroy(m_name.gameObject);
			m_name = null;
		}
	}

	public void RefreshOwnUnionState()
	{
		DestroyHeaders();

		PlayerEntry _pe = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
		if (!string.IsNullOrEmpty(_pe.UnionId) && _pe.UnionState != UnionFState.UnionFEmpty)
		{
			// The inner text id is offset by the enum value, e.g. a state whose value is 2 gives
			// 6186.
			string _text = LocalText.GetString(6213, LocalText.GetString(6184 + (int)_pe.UnionState));
            AddHeader(new CastleOccupyHeader(this, _text));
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
		return 0f;
	}

	public override float GetMaxBlood()
	{
		return 1f;
	}
}

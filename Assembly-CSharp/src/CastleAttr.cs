/*
 * Represents one castle on the map, grouping a normal, a hero and an iron copy ID, and draws the
 * markers over it. Awake looks up the data for CastleCopyID and, if it exists, creates a name
 * label and, when the copy has guard heroes, a guard header; OnDestroy removes both. The complete
 * flag, highlight effect and CastleIndicator are each created at most once while their field is
 * set. Reset removes them and clears EnableEnter. PreCastle and PostCastle chain castles, and
 * CreateIndicatorToPostCastle targets PostCastle.
 */
using UnityEngine;
using System;
using pdata;
using proto;
using CopyCompleteAttr = pdata.CopyCompleteAttr;
using PlayerEntry = pdata.PlayerEntry;
using SkillLevel = pdata.SkillLevel;
using UnionOccupationData = pdata.UnionOccupationData;

[RequireComponent(typeof(BoxCollider))]
public class CastleAttr : GameEntity
{
	//默认为通关关卡ID，在所有关卡中ID唯一.
	public int CastleCopyID;

	//困难模式副本ID 
	public int CastleHeroCopyID;

	//精英模式副本ID
	public int CastleIronCopyID;

    /// <summary>
    /// Set true by a successful complete flag or by the highlight effect, and set false only by
    /// Reset.
    /// </summary>
    private bool m_enableEnter;
    private CastleName m_name;
	private GameObject m_completeFlag;
	private NameHeader m_occupationInfo;
	private GameObject m_highlightEffect;
	private CastleIndicator m_indicator;
	private BoxCollider m_collider;
	private GuardCastleHeader m_guardHeader;

	public CastleAttr PreCastle {get; set;}
	public CastleAttr PostCastle {get; set;}
    public bool EnableEnter {get{return m_enableEnter;}}
	public GuardCastleHeader GuardHeader {get{return m_guardHeader;}}

	public override void Awake()
	{
		base.Awake();

		// RequireComponent guarantees a BoxCollider on this object, and GetComponentInChildren
		// checks the object itself. CreateCompleteFlag uses this collider, so Awake must run
		// before it.
		m_collider = gameObject.GetComponentInChildren<BoxCollider>();

		//场景城堡中设置的城堡ID，在配置数据中必须存在
		CopyCompleteAttr t_attr = GameDataManager.Instance.GetCopyCompleteAttr(CastleCopyID);
		// Without data for CastleCopyID, neither the label nor the guard header is made, and
		// OnDestroy finds both null.
		if(t_attr != null)
		{
			if(t_attr.GuardHeroes.Count > 0)
			{
				m_guardHeader = (GuardCastleHeader)GameObject.Instantiate(Singleton<Globals>.Instance.MEffectManager.GuardCastleHeaderPrefab);
				m_guardHeader.SetCastleAttr(this);
			}

			m_name = (CastleName)GameObject.Instantiate(Singleton<Globals>.Instance.MEffectManager.CastleNamePrefab);
			// The label sits under the header panel and not under the castle, so it outlives the
			// castle unless OnDestroy removes it.
			m_name.transform.parent = Singleton<Globals>.Instance.MGUIManager.MUIHeaderPanel.transform;
			m_name.transform.localScale = Vector3.one;
			m_name.Castle = this;
		}
	}

	//当前城堡是否有指定的CopyId
	public bool ContainsCopyId(int _copyId)
	{
		return CastleCopyID == _copyId 
			|| CastleHeroCopyID == _copyId 
			|| CastleIronCopyID == _copyId;
	}

	//得到最高完成度的CopyAttr
	public int GetHighestCompleteCopyId()
	{
		// A harder tier counts only if every easier tier is also complete. If normal and iron are
		// done but hero is not, the hero check fails and CastleCopyID is returned. With nothing
		// completed, CastleCopyID is returned too.
		if(GameDataManager.Instance.IsCopyCompleted(CastleCopyID))
		{
			if(GameDataManager.Instance.IsCopyCompleted(CastleHeroCopyID))
			{
				if(GameDataManager.Instance.IsCopyCompleted(CastleIronCopyID))
				{
					return CastleIronCopyID;
				}
				else
				{
					return CastleHeroCopyID;
				}
			}
			else
			{
				return CastleCopyID;
			}
		}
		else
		{
			return CastleCopyID;
		}
	}

	public override void OnDestroy()
	{
		base.OnDestroy();

		if(m_guardHeader != null)
		{
			GameObject.Destroy(m_guardHeader.gameObject);
			m_guardHeader = null;
		}

		if(m_name != null)
		{
			GameObject.Destroy(m_name.gameObject);
			m_name = null;
		}
	}

	//此处只清除和角色身上挂接的物件
	public void Reset()
	{
        // The name label and guard header are not touched here; they last until OnDestroy.
        m_enableEnter = false;

		if(m_completeFlag != null)
		{
			GameObject.Destroy(m_completeFlag);
			m_completeFlag = null;
		}

		if(m_occupationInfo != null)
		{
			m_occupationInfo.Destroy();
		}

		if(m_highlightEffect != null)
		{
			GameObject.Destroy(m_highlightEffect);
			m_highlightEffect = null;
		}

		if(m_indicator != null)
		{
			// The path markers are separate GameObjects listed by the indicator, so they must be
			// destroyed before the component, or they would stay in the scene.
			m_indicator.DestroyPathObject();
			GameObject.Destroy(m_indicator);
			m_indicator = null;
		}
	}

	public void SetCompleteFlagVisible(bool _visible)
	{
		if(m_completeFlag != null)
		{	
			m_completeFlag.SetActive(_visible);
		}
	}

	public void CreateCompleteFlag(CopyCompleteAttr _attr)
	{
		// Any result other than success leaves the castle unchanged, including its headers.
		if(_attr.CompleteStyle == CopyComplete.result_success)
		{
            m_enableEnter = true;

			// The flag's local z is collider size.z plus center.z; for example, size 2 and center
			// 1 put it at 3.
			float t_height = m_collider.size.z + m_collider.center.z;

			if(m_completeFlag == null)
			{
				m_completeFlag = (GameObject)GameObject.Instantiate(Resources.Load("Speff/Flag/CompleteFlag"));
			}
			m_completeFlag.transform.parent = transform;
			m_completeFlag.transform.localPosition = new Vector3(0, 0, t_height);
			m_completeFlag.transform.localEulerAngles= Vector3.zero;

			RefreshOccupationInfo();
		}
	}

	public void RefreshOccupationInfo()
	{
		// Headers are cleared and rebuilt, with at most one each for occupation, double drop and
		// campaign exchange.
		DestroyHeaders();
		PlayerEntry t_entry = GameDataManager.Instance.GetClientData<PlayerEntry>();
		//加入城占信息
		if(GameDataManager.Instance.IsCopyCompleted(8) || !string.IsNullOrEmpty(t_entry.UnionId))
		{
			foreach(UnionOccupationData t_attr in t_entry.CitiesOccupationUnions)
			{
				if(t_attr.CopydId == CastleCopyID)
				{
					AddHeader(new CastleOccupyHeader(this, string.Empty, t_attr));
					break;
				}
			}
		}

        if (GameDataManager.Instance.IsCopyCompleted(CastleCopyID))
        {
            // Double-drop entries reuse SkillLevel, with SkillID holding the copy ID. Only the low
            // 16 bits of Level reach the header, so 0x00030005 passes 5.
            SkillLevel doubleDropState = t_entry.DoubleCopies.Find((SkillLevel sl) => {
                return sl.SkillID == CastleCopyID;
            });
            if (doubleDropState != null)
            {
                AddHeader(new DoubleDroppingHeader(this, doubleDropState.Level & 0xFFFF));
            }
        }

		if(CastleCopyID == 5)
		{
			// The exchange header needs cExIdx to be a valid index into CampaignExItems.
			if(t_entry.cExIdx >= 0 && t_entry.cExIdx < t_entry.CampaignExItems.Count)
			{
				AddHeader(new CampaignExHeader(this));
			}
		}
	}

	public void CreateCastleHighLightEffect()
	{
        m_enableEnter = true;

		if(m_highlightEffect == null)
		{
			m_highlightEffect = (GameObject)GameObject.Instantiate(Resources.Load("Speff/Castle_Highlight/Castle_Highlight"));
		}

		m_highlightEffect.transform.parent = transform;
		m_highlightEffect.transform.localPosition = Vector3.zero;
		m_highlightEffect.transform.localEulerAngles = Vector3.zero;
	}

	public void CreateIndicatorToPostCastle(bool _animation, GameObject _path, GameObject _arrow, iTween.EventDelegate _doneDelegate)
	{
		//如果有下一个城堡，则在头像上方创建指示路径

		MoveCameraToCastle(_animation, PostCastle, _path, _arrow, _doneDelegate);
	}

	public void MoveCameraToCastle(bool _animation, CastleAttr _to, GameObject _pathObj, GameObject _arrowObj, iTween.EventDelegate _doneDelegate)
	{
		// While an indicator exists, later calls are ignored until Reset removes it. The parent
		// passed is null, so markers end up at the scene root.
		if(m_indicator == null)
		{
			m_indicator = gameObject.AddComponent<CastleIndicator>();
			m_indicator.InitCastleIndicator(this, _to, _animation, null, _doneDelegate, _pathObj, _arrowObj);
		}
	}

	/// <summary>
	/// Castles take no damage and report zero health.
	/// </summary>
	public override void OnBeenAttacked(GameCha _who, HitWeapon _how)
	{
	}
	public override float GetBloodPercent()
	{
		return 0f;
	}
	public override float GetMaxBlood ()
	{
		return 0f;
	}
}

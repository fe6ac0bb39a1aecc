/*
 * Abstract fight HUD shared by fight windows. Each frame it waits until the CopyScene has heroes,
 * then binds one FightHeroItem per hero, builds icons for that hero's active and continuous
 * skills, and afterwards drives auto-fight. Pressing a hero item and releasing over terrain moves
 * that hero, or teleports it when the point lies near a tower. Clicking an active skill casts it
 * at an automatic target, while pressing it and releasing over terrain casts it at that point. The
 * selected item, the pressed skill and the icon list are shared between these handlers, and
 * subclasses choose through DontReviveHeroes whether heroes revive.
 */
using UnityEngine;
using System.Collections.Generic;
using pdata;
using proto;

public abstract class GUIFight : GUIWindow
{
	//--------------------------------------------------------------------------------------------------
	public UIButton ReturnMainBtn;
	public GameObject PauseMenuObj;
	
	public ActiveSkillIcon ActiveSkillIconPrefab;
	public ContinuesSkillIcon ContinuesSkillIconPrefab;
	
	public FightHeroItem[] FightHeroItems;
	private FightHeroItem m_currSelectHeroItem;
	
	/// <summary>
	/// Binding in UpdateInitFightHeroItem runs only while this is false.
	/// </summary>
	protected bool m_initHeroItem = false;
	
	/// <summary>
	/// While this is set for the icon held in m_activeSkillDraggedSkillIcon, SetActiveSkill ignores
	/// that icon; press resets it and release clears it.
	/// </summary>
	private bool m_activeSkillDragged = false;
	private ActiveSkillIcon m_activeSkillDraggedSkillIcon = null;
	
	public UIButton AutoFightBtn;
	private UISprite m_autoFightBtnPic;
	//--------------------------------------------------------------------------------------------------
	
	//--------------------------------------------------------------------------------------------------
	private List<SkillIcon> m_skillIconList	= new List<SkillIcon>();
	
	public bool AutoFight { get; set; }
	public FightHeroItem CurrSelectedHeroItem { get { return m_currSelectHeroItem; } }

	public List<SkillIcon> GetSkillIconList() { return m_skillIconList; }
	
	public FightHeroItem CurrPressFightHeroItem	{ get; set; }
	
	/// <summary>
	/// The setter keeps the highlight on at most one icon, turning the old one off before turning
	/// the new one on; null just clears it.
	/// </summary>
	public ActiveSkillIcon PressActiveSkill
	{ 
		get { return m_pressHeroActiveSkill; }
		set
		{
			if (m_pressHeroActiveSkill != null)
				m_pressHeroActiveSkill.HighlightState = false;
			m_pressHeroActiveSkill = value;
			if (m_pressHeroActiveSkill != null)
				m_pressHeroActiveSkill.HighlightState = true;
		}
	}
	
	//--------------------------------------------------------------------------------------------------
	
	public override void Awake()
	{
		base.Awake();
		
		UIEventListener.Get(ReturnMainBtn.gameObject).onClick			= BtnEvent;
		
		// Negative z puts the pause menu in front of the HUD.
		PauseMenuObj.transform.localPosition = new Vector3(0f,0f, -10f);
		PauseMenuObj.SetActive(false);
		
		if (AutoFightBtn != null)
		{
			UIEventListener.Get(AutoFightBtn.gameObject).onClick		= BtnEvent;
			m_autoFightBtnPic = AutoFightBtn.GetComponentInChildren<UISprite>();
			// The disabled sprite matches AutoFight starting false; BtnEvent swaps it on each
			// toggle.
			m_autoFightBtnPic.spriteName = "Button_Common2_disable";
		}
	}

	public override void Update()
	{
		base.Update();
		
		UpdateInitFightHeroItem();
		UpdateAutoFight();
	}
	
	public FightHeroItem FindFightHeroItem(GameHero h)
	{
		foreach (FightHeroItem item in FightHeroItems)
		{
			if (item.HeaderSlot.HeroCha == h)
				return item;
		}
		return null;
	}

	protected virtual void BtnEvent(GameObject obj)
	{
		if (obj == ReturnMainBtn.gameObject)
		{
			// The scene is paused only when in a fight scene, but the menu opens either way.
			if (AbsScene.IsInFightScene())
				AbsScene.GetInstance<global::CopyScene>().PauseCopyScene();
			
			PauseMenuObj.SetActive(true);
		}
		else if (AutoFightBtn != null && obj == AutoFightBtn.gameObject)
		{
			AutoFight = !AutoFight;
			m_autoFightBtnPic.spriteName = AutoFight ? "Button_Common2" : "Button_Common2_disable";
		}
	}
		
	private void UpdateInitFightHeroItem()
	{
		CopyScene copyScene = AbsScene.GetInstance<CopyScene>();
		
		// Retries every frame until the scene reports at least one hero; an empty list leaves
		// m_initHeroItem false.
		if (!m_initHeroItem && copyScene != null)
		{
			List<GameHero> bindHeros = copyScene.GetHeroList();
			if(bindHeros.Count != 0)
			{
				m_skillIconList.Clear();
				m_initHeroItem = true;
			
				for (int i = 0; i < FightHeroItems.Length; ++i)
				{
					FightHeroItem item = FightHeroItems[i];
					// Items beyond the hero count are hidden, and heroes beyond the item count get
					// no item.
					if (i < bindHeros.Count)
					{
						item.HeroData = bindHeros[i].HeroAttr;
						item.HeaderSlot.HeroCha = bindHeros[i];
						item.HeaderSlot.DontRevive = DontReviveHeroes();
					
						UIEventListener.Get(item.gameObject).onPress	= HeroItemPressEvent;
						UIEventListener.Get(item.gameObject).onClick	= HeroItemClickEvent;
						UIEventListener.Get(item.gameObject).onDoubleClick = HeroItemDoubleClickEvent;

						bool prepareContinuouslySkill	= false;

						int skillCount = bindHeros[i].GetSkillCount();
						for (int j = 0; j < skillCount; ++j)
						{
							GameSkill skill = bindHeros[i].GetSkill(j);
							// Skills from embedded items and skills attached to equipment get no
							// icon.
							if (skill.IsEmbedItemSkill)
								continue;
						
							// 非装备技能
							if (skill.AttachItemAttr == null)
							{
								// 只初始化主动技能和持续技能栏
								switch (skill.SkillAttr.SkillType)
								{
								case SkillTypeEnum.Active:
								case SkillTypeEnum.Continuous:
									PrepareGameSkill(item, skill);
									// Also set for continuous skills, so any hero with an icon row
									// gets the taller collider.
									prepareContinuouslySkill = true;
									break;
								}
							}
						}
						item.Selected = false;
						if (prepareContinuouslySkill)
						{
							BoxCollider background = (BoxCollider)item.collider;
							float yOffset = 50;
							// Adds 50 to the collider height and moves its center up by half that,
							// so the bottom edge stays put: a box 100 high centered at 0 becomes
							// 150 high centered at 25, spanning -50 to 100.
							background.center	+= new Vector3(0f, yOffset * 0.5f, 0f);
							background.size		+= new Vector3(0f, yOffset, 0f);
						}
					} 
					else
					{
						item.gameObject.SetActive(false);
					}
				}
			}
		}
	}

	private void PrepareGameSkill(FightHeroItem _item, GameSkill _skill)
	{
		SkillIcon skillIcon = null;
		if (_skill.SkillAttr.SkillType == SkillTypeEnum.Active)
		{
			skillIcon		= (ActiveSkillIcon)Object.Instantiate(ActiveSkillIconPrefab);
			UIEventListener.Get(skillIcon.gameObject).onClick = SkillIconClickEvent;
			
			BuffConfig bc = _skill.GetBuffConfig(2);
			// Press and drag handlers for aimed casting are added only when buff config 2 has both
			// Distance and Range.
			if (bc.Distance != null && bc.Range != null)
			{
				UIEventListener.Get(skillIcon.gameObject).onPress = ActiveSkillIconPressEvent;
				UIEventListener.Get(skillIcon.gameObject).onDrag  = ActiveSkillIconDragEvent;
			}
		}
		else
		{
			skillIcon		= (ContinuesSkillIcon)Object.Instantiate(ContinuesSkillIconPrefab);
		}
		skillIcon.transform.parent	= _item.FightSkillParent.transform;
		skillIcon.transform.localScale = Vector3.one;
		skillIcon.InitIcon(_skill);

		// 初始化排列position
		int childCount = _item.FightSkillParent.transform.childCount;
		float iconWidth = skillIcon.Icon.transform.localScale.x;
		float hdIconWidth = iconWidth * 0.5f;
		// Re-centers every icon under the parent each time one is added: three icons 40 wide land
		// at x -40, 0 and 40, raised by half a width, at z -1.
		float xPos = -(_item.FightSkillParent.transform.childCount-1) * (iconWidth * 0.5f);
		for (int i = 0; i < childCount; ++i)
		{
			Transform child = _item.FightSkillParent.transform.GetChild(i);
			child.localPosition = new Vector3(xPos, hdIconWidth, -1);
			xPos +=  iconWidth;
		}
		m_skillIconList.Add(skillIcon);
	}

	//--------------------------------------------------------------------------------------------------
	
	private ActiveSkillIcon m_pressHeroActiveSkill	= null;
		
	/// <summary>
	/// Press down arms the icon through SetActiveSkill; release casts at the terrain point under
	/// the pointer.
	/// </summary>
	private void ActiveSkillIconPressEvent(GameObject _skillIconObj, bool _pressOrUp)
	{
		if (_pressOrUp)
		{
			ActiveSkillIcon skillIcon = _skillIconObj.GetComponent<ActiveSkillIcon>();
			m_activeSkillDragged = false;
			m_activeSkillDraggedSkillIcon = skillIcon;
			SetActiveSkill(skillIcon, false);
		}
		else
		{
			if (PressActiveSkill != null)
			{
				Vector3 pos = Utils.GetButtonPosition();
				// Releasing over the GUI, with no selected character, or off the terrain casts
				// nothing, but PressActiveSkill is still cleared below.
				if (TestGUICamera(pos) == false)
				{
					CopyScene scene = AbsScene.GetInstance<CopyScene>();
					
					if (scene.CurrSelectedCha != null &&
					AbsScene.RayTestTerrain(ref pos))
					{
						GameCha cha = PressActiveSkill.SkillAttr.SkillOwner.ChaOwner;
						// No cast while the skill is flying or its owner is silenced.
						if (!PressActiveSkill.SkillAttr.IsFlyState && !cha.ChaAttr.HasSilenceBuff())
						{
							cha.CurrActiveSkill = PressActiveSkill.SkillAttr;
							cha.StartSkillHitTarget(pos);
						}
					}
				}
				PressActiveSkill = null;
			}
			m_activeSkillDragged			= false;
		}
	}
	
	private void ActiveSkillIconDragEvent(GameObject _skillIconObj, Vector2 _delta)
	{
		m_activeSkillDragged = true;
	}
	
	private void SkillIconClickEvent(GameObject _skillIconObj)
	{
		PressActiveSkill = null;
		
		foreach (SkillIcon h in m_skillIconList)
		{
			if (h.gameObject == _skillIconObj)
			{
				// The cast holds because click handlers are registered only on active skill icons.
				ActiveSkillIcon activeSkillIcon = (ActiveSkillIcon)h;
				switch (activeSkillIcon.SkillAttr.SkillAttr.SkillType)
				{
					case SkillTypeEnum.Active:
						SetActiveSkill(activeSkillIcon, true);
						break;
					case SkillTypeEnum.Continuous:
						break;
				}
				break;
			}
		}
	}
	
	//--------------------------------------------------------------------------------------------------
	protected void SetActiveSkill(ActiveSkillIcon h, bool _clickOrPress, bool _promptNoTarget = true)
	{
		// The checks run in order: the drag guard, ConsumeAP with false, then cooldown; only after
		// these does the click or press path run.
		if (m_activeSkillDragged && m_activeSkillDraggedSkillIcon == h)
			return;

		if (h.SkillAttr.ConsumeAP(1f, false)==false)
			return;

		if (h.IsCDTime())
			return;

		if (_clickOrPress)
		{
			GameEntity	target;
			h.SkillAttr.GetAutoReleaseTarget(out target);

			if (target == null)
			{
				// Auto-fight passes false here so failed automatic casts stay silent.
				if (_promptNoTarget)
				{
					Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(313, UILabel.UIColorType.NothingColor, 3f);
				}
				return;
			}

			if (h.SkillAttr.IsFlyState || h.SkillAttr.IsCDTime())
				return;

			GameCha cha = h.SkillAttr.SkillOwner.ChaOwner;
			if (cha.ChaAttr.HasSilenceBuff())
				return;
			
			cha.CurrActiveSkill = h.SkillAttr;
			cha.StartSkillHitTarget(target.transform.position);
		}
		else
		{
			// The press path only arms the icon; ActiveSkillIconPressEvent casts it on release.
			PressActiveSkill = h;
		}
	}

	private void HeroItemDoubleClickEvent(GameObject _obj)
	{
		HeroItemSelected(_obj, true, false);
	}
	
	/// <summary>
	/// A single click on the already selected item deselects it; a double click always selects and
	/// moves the camera.
	/// </summary>
	private void HeroItemClickEvent(GameObject _obj)
	{
		HeroItemSelected(_obj, false, true);
	}

	private void HeroItemPressEvent(GameObject _obj, bool _state)
	{
		if (_state)
		{
			FightScene scene = AbsScene.GetInstance<FightScene>();
			// The pressed item is recorded only when a FightScene exists.
			if( scene != null)
			{
				foreach (FightHeroItem bar in FightHeroItems)
				{
					if( bar.gameObject == _obj)
					{
						CurrPressFightHeroItem = bar;
						break;
					}
				}
			}
		}
		else
		{
			if (CurrPressFightHeroItem != null)
			{
				Vector3 pos = Utils.GetButtonPosition();
				FightScene scene = AbsScene.GetInstance<FightScene>();
				
				// A move is ordered only if the release is off the GUI, hits terrain, and the hero
				// is alive.
				if (TestGUICamera(pos) == false
					&& AbsScene.RayTestTerrain(ref pos)
					&& CurrPressFightHeroItem.HeaderSlot.HeroCha.State != GameEntity.ChaState.Die)
				{
					bool transTower = false;
					// 如果有闪现技能
					if (CurrPressFightHeroItem.HasFlyShoesItem())
					{
						// findDis stays -1 when there is no tower and no wizard; findDis2 holds
						// the best squared distance so far.
						float findDis = -1f;
						float findDis2 = float.MaxValue;
						// 找距离点击最近的塔
						foreach (GameTower item in scene.GetHeroTowerList())
						{
							Vector3 tPos = item.transform.position;
							CopyScene.TestTerrainHeight(ref tPos);
							
							float sqrt = (tPos - pos).sqrMagnitude;
							if (sqrt < findDis2)
							{
								findDis2	= sqrt;
								findDis		= item.TowerAttr.TowerAttr.AttackRange;
							}
						}
						// 测试wizard所有传送之间
						if (scene.HeroWizardObj != null)
						{
							Vector3 tPos = scene.HeroWizardObj.transform.position;
							CopyScene.TestTerrainHeight(ref tPos);
							float sqrt = (tPos - pos).sqrMagnitude;
							if (sqrt < findDis2)
							{
								findDis2	= sqrt;
								findDis		= scene.HeroWizardObj.WizardDataAttr.WizardActRange;
							}
						}
						// 找距离点击最近的塔和目的点距离的距离是否小于玩家点击的距离
						if (findDis != -1)
						{
							// Squared range is compared with squared distance: the nearest tower 6
							// away (36) with range 8 (64) teleports, while range 5 (25) walks.
							findDis *= findDis;
							if (findDis >= findDis2)
							{
								transTower = true;
							}
						}
					}
					
					if (transTower)
					{
						CurrPressFightHeroItem.HeaderSlot.HeroCha.StartTransTower(pos);
					}
					else
					{
						CurrPressFightHeroItem.HeaderSlot.HeroCha.StartFindWayPoint(pos, false);
					}

					scene.CreateMoveTargetPrefab(pos);
					
					CurrPressFightHeroItem.HeaderSlot.HeroCha.ChaConfig.PlayMoveSound();
				}
				// Cleared, with the range indicators hidden, whatever the outcome.
				CurrPressFightHeroItem = null;
				
				scene.SetAllTowersTransRangeVisible(false);
				scene.SetHeroTransRangeVisible(false);
			}
		}
	}

	//--------------------------------------------------------------------------------------------------
	private void HeroItemSelected(GameObject obj, bool _moveCamera, bool _deselected)
	{
		PressActiveSkill		= null;

		FightHeroItem item		= obj.GetComponentInChildren<FightHeroItem>();

		if (item != null)
		{
			CopyScene scene		= AbsScene.GetInstance<CopyScene>();
			if ( _deselected && item == CurrSelectedHeroItem)
			{
				scene.SetSelectCha(null);
				SelectedFightHeroItem(null);
			}
			else
			{
				SelectedFightHeroItem(item.HeaderSlot.HeroCha, _moveCamera);
				scene.SetSelectCha(item.HeaderSlot.HeroCha);
			}
		}
	}

	//--------------------------------------------------------------------------------------------------

	public void SelectedFightHeroItem(GameHero _hero, bool _moveCamera = false)
	{
		// Null clears the selection; a hero with no matching item changes nothing.
		if (_hero == null)
		{
			if (m_currSelectHeroItem != null)
				m_currSelectHeroItem.Selected = false;

			m_currSelectHeroItem = null;
		}
		else
		{
			for (int i = 0; i < FightHeroItems.Length; ++i)
			{
				FightHeroItem item = FightHeroItems[i];
				if (item.HeaderSlot.HeroCha == _hero)
				{
					_hero.ChaConfig.PlayMoveSound();

					if (m_currSelectHeroItem != null)
						m_currSelectHeroItem.Selected = false;

					m_currSelectHeroItem = item;
					m_currSelectHeroItem.Selected = true;

					CopyScene scene = AbsScene.GetInstance<CopyScene>();

					// 移动摄像机
					if (_moveCamera && !scene.IsPause)
					{
						GameHero h = m_currSelectHeroItem.HeaderSlot.HeroCha;
						
						if (h.State != GameEntity.ChaState.Die)
						{
							Vector3 cameraMovement;
							if (AbsScene.TestCameraFocus(out cameraMovement))
							{
								// Shifts the camera by the offset between the hero and the current
								// focus point so that focus lands on the hero, clamped by
								// RestrictCamera, over a 1 second ease-out.
								Vector3 movement = Camera.main.transform.position + (h.transform.position - cameraMovement);
								scene.RestrictCamera(ref movement);

								iTween.MoveTo(Camera.main.gameObject,
											  iTween.Hash("position", movement,
											  			  "time", 1,
														  "easeType", iTween.EaseType.easeOutQuad));
							}
						}
					}
					break;
				}
			}
		}
	}

	//--------------------------------------------------------------------------------------------------
	private void UpdateAutoFight()
	{
		// Auto-fight is suspended while the copy scene is paused.
		if (CopyScene.IsPauseState())
			return;
		
		if (AutoFightBtn != null && AutoFight)
		{
			foreach (SkillIcon h in m_skillIconList)
			{
				if (h is ActiveSkillIcon)
				{
					ActiveSkillIcon skillIcon = (ActiveSkillIcon)h;
					
					// Fires only enabled active icons whose owner is attacking with no skill in
					// progress, with no prompt when there is no target.
					if (skillIcon.SkillAttr.SkillAttr.SkillType == SkillTypeEnum.Active &&
						skillIcon.Enabled &&
						skillIcon.SkillAttr.SkillOwner.ChaOwner.CurrActiveSkill == null &&
						skillIcon.SkillAttr.SkillOwner.ChaOwner.State == GameEntity.ChaState.Attack)
					{
						SetActiveSkill(skillIcon, true, false);
					}
				}
			}
		}
	}

	/// <summary>
	/// Handed to each bound hero slot as DontRevive during binding.
	/// </summary>
	protected abstract bool DontReviveHeroes();
}

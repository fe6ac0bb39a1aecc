/*
 * Shows a pop-up menu anchored over a castle in the main scene, with a button into the castle's
 * city scene, a union occupation button, and fight buttons for the castle's copies. Awake routes
 * clicks to two handlers. A tap on the menu's own object raycasts the scene and either moves the
 * menu to another castle or closes it. SetCopyMenuVisible stores the castle in CopyMenuCastleAttr,
 * which the lock icons, remaining-count labels, score stars and both handlers read. While a scale
 * tween runs, m_isAnimating makes clicks and further visibility changes do nothing.
 */
using UnityEngine;
using System.Collections;

public class GUIMainEnterMenu : MonoBehaviour
{
	/// <summary>
	/// Duration in seconds of both the open and the close scale tween.
	/// </summary>
	private const float AnimationTime = 0.3f;
	/// <summary>
	/// FightBtnsEvent maps index 0 to CastleCopyID, 1 to CastleHeroCopyID and 2 to
	/// CastleIronCopyID. The instant-open path scales indices 0 to 2, so the array needs at least
	/// three entries.
	/// </summary>
	public UIButton[] CopyMenuFightBtns = null;
	/// <summary>
	/// Indexed in the same order as copyIndexs in PrepareCopyMenuBtn: normal, hero, iron.
	/// </summary>
	public GameObject[] CopyMenuScore = null;
	public UIButton CopyMenuCity = null;
	public CastleAttr CopyMenuCastleAttr { get; set; }
	public UIButton CityOccupationBtn = null;
	public UIButton CopyShortBtn = null;
	/// <summary>
	/// Label i shows the copy of type i-1. Labels 0 to 2 map to the normal, hero and iron copies,
	/// and any higher index maps to the CastleCopyID + 1000 copy.
	/// </summary>
	public UILabel[] CopyMenuRemainTime = null;
	/// <summary>
	/// Lock i is shown when CanEnterCopy(i) is false.
	/// </summary>
	public UISprite[] CopyEnterLock = null;

	/// <summary>
	/// Set when a tween starts and cleared only in that tween's completion callback.
	/// </summary>
	private bool m_isAnimating = false;
	private Camera m_uiCamera;

	public void Awake()
	{
		UIEventListener.Get(CopyMenuCity.gameObject).onClick = FuncBtnsEvent;
		UIEventListener.Get(CityOccupationBtn.gameObject).onClick = FuncBtnsEvent;
		// Clicks on the menu's own object, outside its buttons, also reach FuncBtnsEvent.
		UIEventListener.Get(this.gameObject).onClick = FuncBtnsEvent;

		foreach (var i in CopyMenuFightBtns)
			UIEventListener.Get(i.gameObject).onClick = FightBtnsEvent;
		// CopyShortBtn matches none of the indexed buttons, so FightBtnsEvent sends it to its last
		// branch, the CastleCopyID + 1000 copy.
		UIEventListener.Get(CopyShortBtn.gameObject).onClick = FightBtnsEvent;

		// Camera used to project castle world positions into GUI coordinates.
		m_uiCamera = Utils.GetComponentInParent<Camera>(this.transform);
	}

	private void FuncBtnsEvent(GameObject _btn)
	{
		if (m_isAnimating == true)
			return;

		if (_btn == CopyMenuCity.gameObject)
		{
			if (CopyMenuCastleAttr != null)
			{
				// The loading screen stays up until the scene-change callback hides it.
				GUILoading.Show();
				var mainUI = Globals.Instance.MGUIManager.GetGUIWindow<GUIMain>();
				mainUI.CityReturnMainBtn.gameObject.SetActive(true);
				var castleConfig = ConfigBase.GetConfig<CopyConfig>(CopyMenuCastleAttr.CastleCopyID);
				Globals.Instance.CurrCityCastleId = CopyMenuCastleAttr.CastleCopyID;
				Globals.Instance.MSceneLoadManager.ChangeScene(castleConfig.loadLevel,
				(string _levelName) =>
				{
					GUILoading.Hide();
				});
				// With a null castle and no animation, the menu is simply deactivated.
				SetCopyMenuVisible(null, true);
			}
		}
		else if (_btn == this.gameObject)
		{
			MainScene mainScene = AbsScene.GetInstance<MainScene>();
			if (mainScene != null)
			{
				// If the tap hits another castle, the menu closes instantly and reopens over that
				// castle with animation. Otherwise it closes with animation.
				CastleAttr tempAttr = mainScene.RayCastCastleProcess(Utils.GetButtonPosition(), false);
				if (tempAttr != null)
				{
					SetCopyMenuVisible(null, true);
					SetCopyMenuVisible(tempAttr);
					return;
				}
			}
			SetCopyMenuVisible(null);
		}
		else if (_btn == CityOccupationBtn.gameObject)
		{
			var playerData = GameDataManager.Instance.GetClientData<pdata.PlayerEntry>();
			// A player with no union gets prompt 6119, and the menu stays open.
			if (string.IsNullOrEmpty(playerData.UnionId))
			{
				Globals.Instance.MGUIManager.PopupTextPrompt(6119, UILabel.UIColorType.NothingColor);
				return;
			}

			// The request reads CopyMenuCastleAttr before the following call clears it to null, so
			// these two lines must stay in this order.
			NetSender.Instance.Request_C2GS_UnionOccupationInfo(CopyMenuCastleAttr.CastleCopyID);
			SetCopyMenuVisible(null, false);
		}

	}

	// 准备拓展菜单的评分按钮内容，这个是常驻内容，不会频繁更新
	private void PrepareCopyMenuBtn(CastleAttr _castle)
	{
		var copyIndexs = new int[] { _castle.CastleCopyID, _castle.CastleHeroCopyID, _castle.CastleIronCopyID };
		for( int i = 0; i < copyIndexs.Length; i ++ )
		{
			var data = GameDataManager.Instance.GetCopyCompleteAttr(copyIndexs[i]);
			if (data != null)
			{
				// 这个关卡通过了
				CopyMenuScore[i].SetActive(true);

				//分数星星
				var scoreSprite = CopyMenuScore[i].transform.Find("Score").GetComponent<UISprite>();
				// The star sprite is chosen from the stored score of the completed copy.
				scoreSprite.spriteName = GUIReward.GetSpriteNameByScore(data.Score);
			}
			else
			{
				CopyMenuScore[i].gameObject.SetActive(false);
			}
		}

	}

	/// <summary>
	/// 判断某个关卡是否能进入
	/// </summary>
	/// <param name="_type">类型： -1为普通关卡  0为英雄关卡  1为精英关卡  2为金币关卡  3为抽奖关卡</param>
	/// <returns></returns>
	private bool CanEnterCopy(int _type)
	{
		// 抽奖关卡
		if (_type == 3)
		{
			var playerData = GameDataManager.Instance.GetClientData<pdata.PlayerEntry>();
			return string.IsNullOrEmpty(playerData.UnionId) == false;
		}

		// Hero copies need this value to be at least 0, and iron copies need it to be at least 1.
		var compleateType = (int)GameDataManager.Instance.GetFinishAllCopiesType();

		#region 以下
		// 以下都是 普通关卡 必须通过 才出现的
		if (_type == 0)
		{
			if (compleateType < 0)
				return false;


			// A hero ID above 100 also needs the previous ID completed. For example, 105 needs
			// 104. An ID of 100 or less only needs the check above.
			if (CopyMenuCastleAttr.CastleHeroCopyID > 100)
			{
				int preID = CopyMenuCastleAttr.CastleHeroCopyID - 1;
				return GameDataManager.Instance.GetCopyCompleteAttr(preID) != null;
			}
		}
		else if (_type == 1)
		{
			if (compleateType < 1)
				return false;
			if (CopyMenuCastleAttr.CastleIronCopyID > 200)
			{
				int preID = CopyMenuCastleAttr.CastleIronCopyID - 1;
				return GameDataManager.Instance.GetCopyCompleteAttr(preID) != null;
			}
		}
		else if (_type == 2)
		{
			// The gold copy ID is CastleCopyID + 1000, so castle copy 7 gives 1007. A pre of -1
			// means no requirement. Type -1 and any type not handled here reach the final true.
			var copyConfig = ConfigBase.GetConfig<CopyConfig>(CopyMenuCastleAttr.CastleCopyID + 1000);
			if (copyConfig.pre != -1)
			{
				return GameDataManager.Instance.IsCopyCompleted(copyConfig.pre);
			}
		}
		#endregion
		return true;
	}


	// 解析关卡战斗次数, 激活的类型：0为英雄关卡  1为精英关卡	
	// 返回值：战斗次数, 最大战斗次数
	private void ParseCopyFightNum(int _copyId, out int _copyFightNum, out int _maxFightNum)
	{
		var config = ConfigBase.GetConfig<CopyConfig>(_copyId);
		var playerData = GameDataManager.Instance.GetClientData<pdata.PlayerEntry>();
		var copyFight = GameDataManager.Instance.GetCopyFightNum(_copyId);
		// The maximum comes from the player's VIP entry in TiLiConfig, indexed by the copy's
		// complete index.
		_maxFightNum = playerData.TiLiConfig[playerData.Vip].CopyLimit[config.GetCopyCompleteIndex()];
		if (copyFight != null)
		{
			// FightNum counts fights already used. With no record, the count is 0.
			_copyFightNum = copyFight.FightNum;
		}
		else
		{
			_copyFightNum = 0;
		}
	}

	private void RefreshRemainTimesLable()
	{
		int maxFightNum;
		int leftFightNum;
		for (int i = 0; i < CopyMenuRemainTime.Length; i++)
		{
			// The i-1 offset makes label 0 use type -1, which always passes. Label 3 uses type 2.
			if (!CanEnterCopy(i - 1))
			{
				// 如果这个关卡没激活，隐藏
				CopyMenuRemainTime[i].gameObject.SetActive(false);
			}
			else
			{
				int copyId;

				switch (i)
				{
					case 0:
						copyId = CopyMenuCastleAttr.CastleCopyID;
						break;
					case 1:
						copyId = CopyMenuCastleAttr.CastleHeroCopyID;
						break;
					case 2:
						copyId = CopyMenuCastleAttr.CastleIronCopyID;
						break;
					default:
						copyId = CopyMenuCastleAttr.CastleCopyID + 1000;
						break;
				}

				ParseCopyFightNum(copyId, out leftFightNum, out maxFightNum);
				// For example, max 3 with 1 fight used shows "2/3" in ModuleTitle colour. At 0
				// remaining, the label turns ColdDown.
				int remain = maxFightNum - leftFightNum;
				CopyMenuRemainTime[i].gameObject.SetActive(true);
				CopyMenuRemainTime[i].text = remain + "/" + maxFightNum;
				CopyMenuRemainTime[i].ColorType = remain > 0 ? UILabel.UIColorType.ModuleTitle : UILabel.UIColorType.ColdDown;
			}
		}
	}



	// 设置扩展菜单的可见性
	public void SetCopyMenuVisible(CastleAttr _castle, bool _noAnimation = false)
	{
		if (m_isAnimating == true)
			return;

		// This must be set before the checks below, because CanEnterCopy and
		// RefreshRemainTimesLable read CopyMenuCastleAttr. When hiding, it is cleared, so
		// FightBtnsEvent then does nothing.
		CopyMenuCastleAttr = _castle;

		if (_castle != null)
		{
			for (int i = 0; i < CopyEnterLock.Length; i++)
				CopyEnterLock[i].gameObject.SetActive(!CanEnterCopy(i));

			RefreshRemainTimesLable();
			gameObject.SetActive(true);

			// 计算需要的屏幕坐标
			Vector3 pos = _castle.transform.position + _castle.transform.up * _castle.GetColliderHeightHalf();
			pos = GUIManager.WorldToGUIPoint(pos, m_uiCamera);
			pos.z = transform.localPosition.z;
			this.transform.localPosition = pos;

			if (_noAnimation == true)
			{
				// Without a tween, the menu and each button are set to full scale directly.
				transform.localScale = Vector3.one;
				CopyMenuCity.transform.localScale = Vector3.one;
				CopyShortBtn.transform.localScale = Vector3.one;
				CopyMenuFightBtns[0].transform.localScale = Vector3.one;
				CopyMenuFightBtns[1].transform.localScale = Vector3.one;
				CopyMenuFightBtns[2].transform.localScale = Vector3.one;
			}
			else
			{
				m_isAnimating = true;
				//动画一个城堡的
				transform.localScale = Vector3.zero;
				Hashtable args = iTween.Hash("scale", Vector3.one, "time", AnimationTime, "easetype", iTween.EaseType.easeOutBack);
				iTween.ScaleTo(this.gameObject, args, null, () => 
				{
					m_isAnimating = false;
					//出现了关卡菜单
					GUINewbie.GetTeachUnit().CastleMenuPopup(_castle);
				});
			}
			// The score stars are filled in for both the animated and the instant path.
			PrepareCopyMenuBtn(_castle);
		}
		else
		{
			// 如果设置参数为空，则消失
			if (_noAnimation == true)
			{
				gameObject.SetActive(false);
			}
			else
			{
				// The menu shrinks to zero and is deactivated only when the tween completes.
				m_isAnimating = true;
				transform.localScale = Vector3.one;
				Hashtable args = iTween.Hash("scale", Vector3.zero, "time", AnimationTime, "easetype", iTween.EaseType.easeInCubic);
				iTween.ScaleTo(this.gameObject, args, null, () =>
				{
					m_isAnimating = false;
					gameObject.SetActive(false);
				});
			}
			
		}
	}



	private void FightBtnsEvent(GameObject _obj)
	{
		// Clicks are ignored while no castle is set or a tween is running.
		if (CopyMenuCastleAttr != null && m_isAnimating == false)
		{
			int copyID;

			if (_obj == CopyMenuFightBtns[0].gameObject)
				copyID = CopyMenuCastleAttr.CastleCopyID;
			else if (_obj == CopyMenuFightBtns[1].gameObject)
			{
				copyID = CopyMenuCastleAttr.CastleHeroCopyID;

				// 判断是否具备进入战斗的条件
				if (!CanEnterCopy(0))
				{
					// Prompt 147 is built from the prerequisite copy's name (config pre) and this
					// copy's name.
					var copyConfig = ConfigBase.GetConfig<CopyConfig>(copyID);
					var config2 = ConfigBase.GetConfig<CopyConfig>(copyConfig.pre);
					Globals.Instance.MGUIManager.PopupTextPrompt(LocalText.GetString(147, config2.GetFullName(), copyConfig.GetFullName()),
						UILabel.UIColorType.NothingColor);
					return;
				}
			}
			else if (_obj == CopyMenuFightBtns[2].gameObject)
			{
				copyID = CopyMenuCastleAttr.CastleIronCopyID;
				if (!CanEnterCopy(1))
				{
					var copyConfig = ConfigBase.GetConfig<CopyConfig>(copyID);
					var config2 = ConfigBase.GetConfig<CopyConfig>(copyConfig.pre);
					Globals.Instance.MGUIManager.PopupTextPrompt(LocalText.GetString(147, config2.GetFullName(), copyConfig.GetFullName()),
						UILabel.UIColorType.NothingColor);
					return;
				}
			}
			else  //金币关卡
			{
				copyID = CopyMenuCastleAttr.CastleCopyID + 1000;
				if (!CanEnterCopy(2))
				{
					var copyConfig = ConfigBase.GetConfig<CopyConfig>(copyID);
					var config2 = ConfigBase.GetConfig<CopyConfig>(copyConfig.pre);
					// The gold copy uses text 167 instead of 147.
					Globals.Instance.MGUIManager.PopupTextPrompt(LocalText.GetString(167, config2.GetFullName(), copyConfig.GetFullName()),
						UILabel.UIColorType.NothingColor);
					return;
				}

			}


			// GUIFightHero receives the chosen config through a static field before its window is
			// created. The menu then closes with animation.
			GUIFightHero.CurrCopyConfig = ConfigBase.GetConfig<CopyConfig>(copyID);
			Globals.Instance.MGUIManager.CreateWindow<GUIFightHero>();
			SetCopyMenuVisible(null);
		}
	}

}

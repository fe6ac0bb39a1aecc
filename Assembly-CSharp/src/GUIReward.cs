/*
 * Shows the end-of-copy result screen from the GS2C_EndCopy reply held by GameDataManager. Start
 * may first play a finish-all-copies movie with UI input off, then InitStart hides every widget.
 * The UpdateAnimation coroutine reveals the widgets in stages, each driven by a 0-to-1 progress
 * value advanced per frame: gold and honor count up, then the stats appear, fighting heroes pop
 * in, the totals count up, the ratio and score image tween in, the item list fills, and extra gold
 * and honor are added. ReturnBtnEvent leaves the screen and runs the victory follow-ups.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text;
using proto;
using pdata;
using ItemAttr = pdata.ItemAttr;

public class GUIReward : GUIResult
{
	public UISprite ScoreIcon;
	public UISprite ScoreImage;
	public UISprite ModeImage;
	public UISprite CopyImage;
	public UISprite GoldIcon;
	public UISprite HonorIcon;
	public UILabel EarnGold;
	public UILabel EarnHonor;
	public UISprite TimeIcon;
	public UILabel SpendTime;
	public UILabel CastleHP;
	public UILabel LostTower;
	public UILabel HeroDead;
	public UILabel Score;
	public UILabel Ratio;
	public FightHeroItem[] FightHeroItems;
	public UILabel[] FightHeroIncExp;
	public PackageItemSlot PickedItemsPrefab;
	public UIScrollList PickedItemsList;

	// Seconds of each count-up, and the scale the ratio text starts from.
	public float TimeToCount = 2.0f;
	public float ScoreRatio = 2.0f;

	/// <summary>
	/// Authored scales captured in Awake, before any tween changes them; the ratio and score-image
	/// tweens multiply them by an eased factor.
	/// </summary>
	private Vector3 m_scoreImageScale;
	private Vector3 m_ratioTextScale;

	public override void Awake()
	{
		base.Awake();

		// The template is hidden by zero scale and a hidden miss icon; each copy is rescaled to
		// one in AddPickedListItemImpl and sets its own miss icon.
		PickedItemsPrefab.transform.localScale = Vector3.zero;
		PickedItemsPrefab.MissIcon.gameObject.SetActive(false);

		m_scoreImageScale = ScoreImage.transform.localScale;
		m_ratioTextScale = Ratio.transform.localScale;
	}

	public override void Start()
	{
		base.Start();

		// Stays at -1 unless this is a first victory on the final copy, so the movie branch below
		// needs all three conditions.
		CopyType FinishCopyType = (CopyType)(-1);
		GS2C_EndCopy EndCopy = GameDataManager.Instance.GetServerData<GS2C_EndCopy>();
		if (EndCopy != null)	// is fight from main caste
		{
			if (EndCopy.Result == EndCopyResult.ECOPY_RESULT_VICTORY && EndCopy.FirstEndCopy && 
				GameDataManager.Instance.IsFinalCopy(EndCopy.CopyId))
			{
				FinishCopyType = GameDataManager.Instance.GetFinishAllCopiesType();
			}
		}

		if (FinishCopyType == CopyType.copy_plot)
		{
			//Disable all UI
			UICamera.enabled = false;
			GUISceneMovie.StartFinishAllCopyMovie(
				delegate
				{
					UICamera.enabled = true;
					InitStart();
				}
			);
		}
		else
		{
			InitStart();
		}
	}

	protected override void InitStart()
	{
		base.InitStart();

		//Begin all ui invisible
		ScoreIcon.gameObject.SetActive(false);
		ScoreImage.gameObject.SetActive(false);
		ModeImage.gameObject.SetActive(false);
		CopyImage.gameObject.SetActive(false);
		GoldIcon.gameObject.SetActive(false);
		HonorIcon.gameObject.SetActive(false);
		EarnGold.gameObject.SetActive(false);
		EarnHonor.gameObject.SetActive(false);
		TimeIcon.gameObject.SetActive(false);
		SpendTime.gameObject.SetActive(false);
		CastleHP.gameObject.SetActive(false);
		LostTower.gameObject.SetActive(false);
		HeroDead.gameObject.SetActive(false);
		Score.gameObject.SetActive(false);
		Ratio.gameObject.SetActive(false);
		foreach (FightHeroItem HeroItem in FightHeroItems)
		{
			HeroItem.gameObject.SetActive(false);
		}
		foreach (UILabel IncExp in FightHeroIncExp)
		{
			IncExp.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Unlike Start, this reads EndCopy.Result without a null check, so it needs the reply to be
	/// present.
	/// </summary>
	protected override EndCopyResult GetResult()
	{
		GS2C_EndCopy EndCopy = GameDataManager.Instance.GetServerData<GS2C_EndCopy>();

		return EndCopy.Result;
	}

	private void PrepareIconLabel(UISprite _icon, UILabel _text)
	{
		// The icon grows from zero to its current scale over 0.7 seconds; the label is shown empty
		// so the caller fills it.
		_icon.gameObject.SetActive(true);
		Vector3 Scale = _icon.transform.localScale;
		_icon.transform.localScale = Vector3.zero;
		iTween.ScaleTo(_icon.gameObject, Scale, 0.7f, null);
		_text.gameObject.SetActive(true);
		_text.text = string.Empty;
	}

	private GS2C_EndCopy.HeroUpdateInfo GetHeroUpdateInfo(string _heroId, GS2C_EndCopy _endCopy)
	{
		// Linear search of HeroesInfo by id; returns null when the hero is absent from the reply.
		foreach (GS2C_EndCopy.HeroUpdateInfo HeroInfo in _endCopy.HeroesInfo)
		{
			if (HeroInfo.HeroId.Equals(_heroId))
			{
				return HeroInfo;
			}
		}
		return null;
	}

	private void AddPickedListItemImpl(List<pdata.SkillLevel> _items, bool _pickedOrMissed)
	{
		// Each SkillLevel becomes one slot: SkillID as LogicID, Level as OverlayNum, item level
		// fixed at 1. The miss icon shows only when _pickedOrMissed is false.
		for (int i = 0; i < _items.Count; i++)
		{
			PackageItemSlot Slot = (PackageItemSlot)Instantiate(PickedItemsPrefab);
			Slot.transform.localScale = Vector3.one;
			Slot.SetEnablePressInfo(true);
			pdata.SkillLevel Skill = _items[i];
			ItemAttr Item = new ItemAttr();
			Item.LogicID = Skill.SkillID;
			Item.OverlayNum = Skill.Level;
			Item.Level = 1;
			Slot.ItemData = Item;
			Slot.MissIcon.gameObject.SetActive(!_pickedOrMissed);
			PickedItemsList.AddItem(Slot, -1);
		}
	}

	protected override System.Collections.IEnumerator UpdateAnimation()
	{
		GS2C_EndCopy EndCopy = GameDataManager.Instance.GetServerData<GS2C_EndCopy>();
		// _delta is the 0-to-1 progress reused by every stage below, reset to 0 before each one.
		float _delta = 0.0f;
		float EndGold = 0.0f;
		float EndHonor = 0.0f;
		float FloatValue;

		//Set text end value
		GUICopy CopyGUI = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUICopy>();
		EndGold = EndCopy.Gold;
		EndHonor = EndCopy.Honor;

		// Missed = dropped minus picked, per SkillID. Example: 5 dropped and 3 picked leaves 2
		// missed; 5 picked drops the entry. The reply lists only the items gained (ComeoutItems), so
		// it serves as both lists; its levels are reduced in place, so a second run would subtract again.
		List<pdata.SkillLevel> skillList = new List<pdata.SkillLevel>();
		List<pdata.SkillLevel> pickList = GameDataManager.ConvertServerObjList<pdata.SkillLevel>(EndCopy.ComeoutItems);
		{
			foreach (proto.SkillLevel skill in EndCopy.ComeoutItems)
			{
				pdata.SkillLevel skillPick = pickList.Find(p => p.SkillID == skill.SkillID);
				if (skillPick != null)
				{
					skill.Level -= skillPick.Level;
					if (skill.Level <= 0)
					{
						continue;
					}
				}

				pdata.SkillLevel dropSkill = new pdata.SkillLevel();
				dropSkill.SkillID = skill.SkillID;
				dropSkill.Level = skill.Level;
				skillList.Add(dropSkill);
			}
		}

		//Gold and Honor
		PrepareIconLabel(GoldIcon, EarnGold);
		PrepareIconLabel(HonorIcon, EarnHonor);
		// Writes the first frame at progress 0, so the labels start as "+0".
		if (EarnGold.gameObject.activeSelf)
		{
			FloatValue = (float)Mathf.Lerp(0, EndGold, _delta);
			EarnGold.text = "+" + Mathf.FloorToInt(FloatValue).ToString();
		}
		if (EarnHonor.gameObject.activeSelf)
		{
			FloatValue = (float)Mathf.Lerp(0, EndHonor, _delta);
			EarnHonor.text = "+" + Mathf.FloorToInt(FloatValue).ToString();
		}

		while (true)
		{
			// Dividing by TimeToCount stretches the count over that many seconds: at 2 seconds and
			// 60 fps each frame adds about 0.0083. Clamp01 makes _delta land on exactly 1, which
			// the equality test needs to end the loop.
			_delta = Mathf.Clamp01(_delta + (Time.deltaTime / TimeToCount));

			if (EarnGold.gameObject.activeSelf)
			{
				FloatValue = (float)Mathf.Lerp(0, EndGold, _delta);
				EarnGold.text = "+" + Mathf.FloorToInt(FloatValue).ToString();
			}
			if (EarnHonor.gameObject.activeSelf)
			{
				FloatValue = (float)Mathf.Lerp(0, EndHonor, _delta);
				EarnHonor.text = "+" + Mathf.FloorToInt(FloatValue).ToString();
			}

			if (_delta == 1.0f)
			{
				// Once the count ends, waits about one second of frame time before the Result
				// sound.
				float DelayPlayTime = 1.0f;
				while (DelayPlayTime > 0.0f)
				{
					DelayPlayTime -= Time.deltaTime;
					if (DelayPlayTime <= 0.0f)
					{
						DelayPlayTime = 0.0f;
						break;
					}
					yield return new WaitForEndOfFrame();
				}
				Singleton<Globals>.Instance.MAudioManager.PlayUISound(AudioManager.UISoundEnum.Result);
				break;
			}

			yield return new WaitForEndOfFrame();
		}

		//Time, Hp...
		ScoreIcon.gameObject.SetActive(true);
		ScoreImage.gameObject.SetActive(true);
		ModeImage.gameObject.SetActive(true);
		CopyImage.gameObject.SetActive(true);
		GoldIcon.gameObject.SetActive(true);
		HonorIcon.gameObject.SetActive(true);
		EarnGold.gameObject.SetActive(true);
		EarnHonor.gameObject.SetActive(true);
		TimeIcon.gameObject.SetActive(true);
		SpendTime.gameObject.SetActive(true);
		CastleHP.gameObject.SetActive(true);
		LostTower.gameObject.SetActive(true);
		HeroDead.gameObject.SetActive(true);
		Score.gameObject.SetActive(true);
		Ratio.gameObject.SetActive(true);

		float EndSpendTime = EndCopy.SpendTime;
		float EndCastleHp = EndCopy.CastleHPPercent;
		float EndLostTower = EndCopy.LostTowerNum;
		float EndHeroDead = EndCopy.HeroDeadNum;
		float EndScore = EndCopy.FinalScore;

		pdata.PlayerEntry Player = GameDataManager.Instance.GetClientData<pdata.PlayerEntry>();
		CopyConfig CurrentCopyConfig = ConfigBase.GetConfig<CopyConfig>(EndCopy.CopyId);

		//Hero Sprit
		List<pdata.Hero> Heroes = Player.Heroes.FindAll(h => Player.FightHeroes.Contains(h.Id));
		for (int i = 0; i < Heroes.Count; i++)
		{
			pdata.Hero HeroInfo = Heroes[i];
			GS2C_EndCopy.HeroUpdateInfo HeroUpdateInfo = GetHeroUpdateInfo(HeroInfo.Id, EndCopy);
			// Heroes missing from HeroesInfo keep their exp label hidden.
			if (HeroUpdateInfo != null)
			{
				//Add UI valid
				FightHeroIncExp[i].gameObject.SetActive(true);
				FightHeroIncExp[i].text = "+Exp " + HeroUpdateInfo.Exp;
			}
		}

		//Hero Level
		for (int i = 0; i < Heroes.Count; i++)
		{
			pdata.Hero HeroInfo = Heroes[i];

			FightHeroItem HeroItem = FightHeroItems[i];
			HeroItem.HeaderSlot.Level.text = "Lv." + HeroInfo.Attrs.Level;
			// Green when the hero meets the copy's suggested level, e.g. level 10 against
			// lvSuggest 10; red below it.
			if (HeroInfo.Attrs.Level >= CurrentCopyConfig.lvSuggest)
			{
				HeroItem.HeaderSlot.Level.color = Color.green;
			}
			else
			{
				HeroItem.HeaderSlot.Level.color = Color.red;
			}

			//Add UI valid
			FightHeroItems[i].gameObject.SetActive(true);

			_delta = 0.0f;
			while (true)
			{
				// Without a divisor each pop lasts about one second; easeOutBack overshoots past 1
				// before settling.
				_delta = Mathf.Clamp01(_delta + Time.deltaTime);
				FloatValue = (float)iTween.easeOutBack(0, 1.0f, _delta);
				HeroItem.transform.localScale = new Vector3(FloatValue, FloatValue, 1.0f);
				if (_delta == 1.0f)
				{
					break;
				}
				yield return new WaitForEndOfFrame();
			}

			// The label's authored scale is read first, then the label grows from zero back to it.
			float LevelScale = HeroItem.HeaderSlot.Level.transform.localScale.x;
			_delta = 0.0f;
			while (true)
			{
				_delta = Mathf.Clamp01(_delta + Time.deltaTime);
				FloatValue = (float)iTween.easeOutCirc(0, LevelScale, _delta);
				HeroItem.HeaderSlot.Level.transform.localScale = new Vector3(
					FloatValue, FloatValue, 1.0f);
				if (_delta == 1.0f)
				{
					break;
				}
				yield return new WaitForEndOfFrame();
			}
		}
		//Seconds, Percent, Count...
		_delta = 0.0f;
		while (true)
		{
			_delta = Mathf.Clamp01(_delta + (Time.deltaTime / TimeToCount));

			FloatValue = (float)Mathf.Lerp(0, EndSpendTime, _delta);
			SpendTime.text = Utils.TimeStampFormat(Mathf.FloorToInt(FloatValue), "mm:ss", false);

			FloatValue = (float)Mathf.Lerp(0, EndCastleHp, _delta);
			// The value is already an integer, so F0 adds no decimals; e.g. 73.9 shows as "73%".
			CastleHP.text = Mathf.FloorToInt(FloatValue).ToString("F0") + "%";

			FloatValue = (float)Mathf.Lerp(0, EndLostTower, _delta);
			// Total is recounted every frame: the fight scene's towers standing plus those lost (none
			// outside a fight scene). The label reads lost/total, e.g. "2/14".
			FightScene Scene = AbsScene.GetInstance<FightScene>();
			int Total = Scene == null ? 0 : Scene.GetHeroTowerList().Count + Scene.LostTowerNum;
			LostTower.text = Mathf.FloorToInt(FloatValue).ToString() + '/' + Total;

			FloatValue = (float)Mathf.Lerp(0, EndHeroDead, _delta);
			HeroDead.text = Mathf.FloorToInt(FloatValue).ToString();

			FloatValue = (float)Mathf.Lerp(0, EndScore, _delta);
			Score.text = Mathf.FloorToInt(FloatValue).ToString();

			if (_delta == 1.0f)
			{
				break;
			}

			yield return new WaitForEndOfFrame();
		}

		//Ratio Text
		Singleton<Globals>.Instance.MAudioManager.PlayUISound(AudioManager.UISoundEnum.ButtonClick);
		// The ratio text starts at ScoreRatio times its authored scale and shrinks to it over
		// about a second, e.g. from double size with the default 2.
		float BeginScale = ScoreRatio;
		_delta = 0.0f;
		while (true)
		{
			_delta = Mathf.Clamp01(_delta + Time.deltaTime);
			FloatValue = (float)iTween.easeOutCirc(BeginScale, 1.0f, _delta);
			Ratio.transform.localScale = m_ratioTextScale * FloatValue;
			if (_delta == 1.0f)
			{
				break;
			}
			yield return new WaitForEndOfFrame();
		}

		//Score image
		Singleton<Globals>.Instance.MAudioManager.PlayUISound(AudioManager.UISoundEnum.CopyStar);
		// Grows the score image from zero with easeInCirc, slow then fast, before the star effect
		// spawns at its position.
		BeginScale = 0.0f;
		_delta = 0.0f;
		while (true)
		{
			_delta = Mathf.Clamp01(_delta + Time.deltaTime);
			FloatValue = (float)iTween.easeInCirc(BeginScale, 1.0f, _delta);
			ScoreImage.transform.localScale = m_scoreImageScale * FloatValue;
			if (_delta == 1.0f)
			{
				break;
			}
			yield return new WaitForEndOfFrame();
		}

		Instantiate(Resources.Load("Prefab_Character_VFX/Particle/vfx_result_xing_01[BigPoint]"),
			ScoreImage.transform.position, Quaternion.identity);

		//Set item
		AddPickedListItemImpl(pickList, true);
		AddPickedListItemImpl(skillList, false);
		PickedItemsList.ArrageItems(true);

		//Score sprite
		if (EndCopy.FinalScore < 16800)
		{
			if (EndCopy.FinalScore >= 15000)
			{
				Singleton<Globals>.Instance.MAudioManager.PlayUISound(AudioManager.UISoundEnum.ResultA);
			}
			else if (EndCopy.FinalScore >= 13200)
			{
				Singleton<Globals>.Instance.MAudioManager.PlayUISound(AudioManager.UISoundEnum.ResultB);
			}
			else if (EndCopy.FinalScore >= 12400)
			{
				Singleton<Globals>.Instance.MAudioManager.PlayUISound(AudioManager.UISoundEnum.ResultC);
			}
			else
			{
				Singleton<Globals>.Instance.MAudioManager.PlayUISound(AudioManager.UISoundEnum.ResultD);
			}
		}

		// The final pass counts up from the base amounts by ExtraGold and ExtraHonor, e.g. 100
		// gold with 20 extra goes from 100 to 120 over about a second. The scroll position is
		// reset each frame while the list is still tweening.
		float BeginValue_Gold = EndGold;
		float BeginValue_Honor = EndHonor;

		_delta = 0.0f;
		while (true)
		{
			_delta = Mathf.Clamp01(_delta + Time.deltaTime);
			if (PickedItemsList.IsTweening)
			{
				PickedItemsList.ResetScrollPos();
			}

			if (EarnGold.gameObject.activeSelf)
			{
				FloatValue = (float)Mathf.Lerp(BeginValue_Gold, BeginValue_Gold + EndCopy.ExtraGold, _delta);
				EarnGold.text = "+" + Mathf.FloorToInt(FloatValue).ToString();
			}
			if (EarnHonor.gameObject.activeSelf)
			{
				FloatValue = (float)Mathf.Lerp(BeginValue_Honor, BeginValue_Honor + EndCopy.ExtraHonor, _delta);
				EarnHonor.text = "+" + Mathf.FloorToInt(FloatValue).ToString();
			}

			if (_delta == 1.0f)
			{
				break;
			}

			yield return new WaitForEndOfFrame();
		}
	}

	/// <summary>
	/// Lower bounds are inclusive: 16800 is S, 16799 is A, 12399 is D. _evaluation picks the bare
	/// letter instead of the sprite name.
	/// </summary>
	public static string GetSpriteNameByScore(int _score, bool _evaluation = false)
	{
		if (_score >= 16800)
		{
			return _evaluation ? "S" : "Score_S";
		}
		else if (_score >= 15000)
		{
			return _evaluation ? "A" : "Score_A";
		}
		else if (_score >= 13200)
		{
			return _evaluation ? "B" : "Score_B";
		}
		else if (_score >= 12400)
		{
			return _evaluation ? "C" : "Score_C";
		}
		else
		{
			return _evaluation ? "D" : "Score_D";
		}
	}

	protected override void ReturnBtnEvent(GameObject _obj)
	{
		// Only the return-to-main button is handled; the window closes after the follow-ups below,
		// whatever the result.
		if (_obj == ReturnMainBtn.gameObject)
		{
			GUICopy CopyGUI = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUICopy>();
			// Leaves through the copy window when it is open; otherwise asks the main scene, if
			// any, to create the castle sign.
			if (CopyGUI != null)
			{
				CopyGUI.QuitToMain();
			}
			else
			{
				MainScene MainCaste = AbsScene.GetInstance<MainScene>();
				if (MainCaste != null)
				{
					MainCaste.CreateCastleSign();
				}
			}

			GS2C_EndCopy EndCopy = GameDataManager.Instance.GetServerData<GS2C_EndCopy>();
			if (EndCopy != null && EndCopy.Result == EndCopyResult.ECOPY_RESULT_VICTORY)
			{
				if (EndCopy.FirstEndCopy)
				{
					// First clears of copies 3 and 6 offer a yes/no dialog whose yes opens the
					// survey link tagged with the platform string.
					if (EndCopy.CopyId == 3 || EndCopy.CopyId == 6)
					{
						GUIDialog.PopupYesNoDialog(133, new iTween.EventDelegate(()=>{
							string Game_Name = Singleton<Globals>.Instance.MNativeProxy.GetPlatformString();
							Singleton<Globals>.Instance.MNativeProxy.OpenUrl(GameConst.AnswerWebURL+"&t=survey&plat="+Game_Name);
						}), null);
					}
					CopyConfig config = ConfigBase.GetConfig<CopyConfig>(EndCopy.CopyId);
					// A positive finish note is formatted with the copy's full name, shown as a
					// three-second prompt and added to the main window's system messages.
					if (config.note.finish > 0)
					{
						string desc = LocalText.GetString(config.note.finish, new string[]{config.GetFullName()});
						Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(desc, UILabel.UIColorType.NothingColor, 3.0f);
						GUIMain GUIMain = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIMain>();
						if (GUIMain != null)
						{
							GUIMain.AddSystemMessage(desc);
						}
					}
				}
				else
				{
					 // Repeat victories show an interstitial to players whose Vip is 0.
					 pdata.PlayerEntry Player = GameDataManager.Instance.GetClientData<pdata.PlayerEntry>();
					 if (Player.Vip == 0)
					 {
						 Singleton<Globals>.Instance.MNativeProxy.DisplayInterstitial();
					 }
				}
				// Outside the first-clear check, so these tutorials start on every successful
				// clear of copies 0 to 4: the main-screen lessons of TeachUnit.TeachUnitIdxName in order
				// (UpdateSkill, EnterCity, Upstep, Upstep1, Grab).
				switch (EndCopy.CopyId)
				{
					case 0:
						GUINewbie.StartTeach(2);
						break;
					case 1:
						GUINewbie.StartTeach(6);
						break;
					case 2:
						GUINewbie.StartTeach(8);
						break;
					case 3:
						GUINewbie.StartTeach(9);
						break;
					case 4:
						GUINewbie.StartTeach(11);
						break;
					default:
						break;
				}

				// Clearing a magic copy lowers the main window's union notify point by one.
				if(CopyConfig.IsMagicCopy(EndCopy.CopyId))
				{
					GUIMain GUIMain = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIMain>();
					if (GUIMain != null)
					{
						GUIMain.IncreaseUnionNotifyPoint(-1);
					}
				}
			}
			Close();
		}
	}
}

/*
 * Shows the end-of-battle screen for several fight modes chosen by GrabType, building on the
 * GUIResult animation sequence. Start runs InitStart, which hides the hero portraits, reward
 * labels and VS image and points portrait taps at a character-info popup; the base class then
 * plays its intro and calls UpdateAnimation. That coroutine fills each portrait pair from the
 * current CopyScene's heroes and the mode's defender list, pops the pairs in one index at a time,
 * scales up the VS image, and on victory counts up the reward labels. Each getter picks its source
 * by GrabType: 0 to 2 read mode-specific server messages, 3 reads FakePKLevel data, and any other
 * value reads the duel messages.
 */
using UnityEngine;
using System.Collections;
using pdata;

public class GUIGrabResult : GUIResult
{
    /// <summary>
    /// Every getter branches on this, so it must be set before the base coroutine reaches GetResult
    /// and UpdateAnimation: 0 guard grab, 1 arena, 2 union, 3 FakePKLevel data, anything else duel.
    /// </summary>
    public int GrabType{ get; set; }
	/// <summary>
	/// UpdateAnimation walks indexes up to OwnFightHeroes.Length and uses the same index into
	/// OtherFightHeroes, so OtherFightHeroes needs at least as many slots wherever defenders reach
	/// that index.
	/// </summary>
	public FightHeroItem[] OwnFightHeroes;
	public FightHeroItem[] OtherFightHeroes;

	public UISprite VSImage;

	public UILabel GrabHonor;
	public UISprite HonorIcon;
	public UILabel GrabFeat;
	public UISprite FeatIcon;

	/// <summary>
	/// Prefab scale of the VS image, recorded in Awake so the VS animation multiplies the authored
	/// scale rather than an already animated one.
	/// </summary>
	private Vector3 m_VSImageScale;

	public override void Awake()
	{
		base.Awake();

		m_VSImageScale = VSImage.transform.localScale;
	}

	public override void Start()
	{
		base.Start();
		InitStart();
	}

	protected override void InitStart()
	{
		base.InitStart();

        foreach(var t_item in OwnFightHeroes)
        {
			UIEventListener.Get(t_item.gameObject).onClick = FightHeroItemTappedEvt;
			t_item.gameObject.SetActive(false);
        }

        foreach (var t_item in OtherFightHeroes)
        {
			UIEventListener.Get(t_item.gameObject).onClick = FightHeroItemTappedEvt;
            t_item.gameObject.SetActive(false);
        }

		HonorIcon.gameObject.SetActive(false);
		GrabHonor.gameObject.SetActive(false);
		FeatIcon.gameObject.SetActive(false);
		GrabFeat.gameObject.SetActive(false);
		VSImage.gameObject.SetActive(false);
	}

    /// <summary>
    /// Only slots that UpdateAnimation filled with HeroData open the popup; a slot without data
    /// does nothing.
    /// </summary>
    private void FightHeroItemTappedEvt(GameObject _obj)
    {
        FightHeroItem t_item = _obj.GetComponent<FightHeroItem>();
        if(t_item.HeroData != null)
        {
            GUIChaInfo.ShowCharInfo(t_item.HeroData, t_item.PassiveSkillAttr, GUIManager.GetUIScreenPos(t_item), true);
        }
    }

	/// <summary>
	/// For the server-backed modes the stored message's hero list is converted into Hero objects;
	/// mode 3 returns the locally held list as is.
	/// </summary>
	private System.Collections.Generic.List<Hero> GetDefenderHeroList()
	{
        if(GrabType == 0)
        {
            proto.GS2C_GuardGrab t_guardResult = GameDataManager.Instance.GetServerData<proto.GS2C_GuardGrab>();
            return GameDataManager.ConvertServerObjList<Hero>(t_guardResult.FightHeroes, null);
        }
        else if(GrabType == 1)
        {
            proto.GS2C_ArenaChallenge t_pvpResult = GameDataManager.Instance.GetServerData<proto.GS2C_ArenaChallenge>();
            return GameDataManager.ConvertServerObjList<Hero>(t_pvpResult.Defenders, null);
        }
        else if (GrabType == 2)
        {
            proto.GS2C_UnionFChallenge t_unionResult = GameDataManager.Instance.GetServerData<proto.GS2C_UnionFChallenge>();
            return GameDataManager.ConvertServerObjList<Hero>(t_unionResult.ChallengeHero, null);
        }
		else if (GrabType == 3)
		{
			return FakePKLevel.GetFakePKData().defenseHeroes;
		}
        else
        {
            proto.GS2C_StartDuel t_PkResult = GameDataManager.Instance.GetServerData<proto.GS2C_StartDuel>();
            return GameDataManager.ConvertServerObjList<Hero>(t_PkResult.DefenderHeroes, null);
        }
	}

	/// <summary>
	/// The base class also calls this to choose between the Win and Failed sprites.
	/// </summary>
	protected override proto.EndCopyResult GetResult()
	{
        if(GrabType == 0 )
        {
            proto.GS2C_GuardGrabEnd t_guardResult = GameDataManager.Instance.GetServerData<proto.GS2C_GuardGrabEnd>();
            return t_guardResult.Result;
        }
        else if(GrabType == 1)
        {
            proto.GS2C_ArenaChallengeDone t_pvpResult = GameDataManager.Instance.GetServerData<proto.GS2C_ArenaChallengeDone>();
            return t_pvpResult.Result;
        }
        else if (GrabType == 2)
        {
            proto.GS2C_UnionFChallengeDone t_unionResult = GameDataManager.Instance.GetServerData<proto.GS2C_UnionFChallengeDone>();
            return t_unionResult.Result;
        }
		else if (GrabType == 3)
		{
			return FakePKLevel.GetFakePKData().result;
		}
        else
        {
            proto.GS2C_EndDuel t_PkResult = GameDataManager.Instance.GetServerData<proto.GS2C_EndDuel>();
            return t_PkResult.Result;
        }
	}

	/// <summary>
	/// The same label shows a different currency per mode: guard honor (read from the start message
	/// GS2C_GuardGrab), arena coin, union honor, or duel coin; mode 3 yields 0.
	/// </summary>
	private int GetGrabHonor()
	{
        if(GrabType == 0)
        {
            proto.GS2C_GuardGrab t_guardResult = GameDataManager.Instance.GetServerData<proto.GS2C_GuardGrab>();
            return t_guardResult.GrabHonor;
        }
        else if(GrabType == 1)
        {
            proto.GS2C_ArenaChallengeDone t_pvpResult = GameDataManager.Instance.GetServerData<proto.GS2C_ArenaChallengeDone>();
            return t_pvpResult.GainArenaCoin;
        }
        else if (GrabType == 2)
        {
            proto.GS2C_UnionFChallengeDone t_unionResult = GameDataManager.Instance.GetServerData<proto.GS2C_UnionFChallengeDone>();
            return t_unionResult.UFWinHonor;
        }
		else if (GrabType == 3)
		{
			return 0;
		}
        else
        {
            proto.GS2C_EndDuel t_PkResult = GameDataManager.Instance.GetServerData<proto.GS2C_EndDuel>();
            return t_PkResult.GrabDuelCoin;
        }
	}

	/// <summary>
	/// Only modes 0 and 2 read a feat value from the server; every other mode yields 0.
	/// </summary>
	private int GetGrabFeat()
	{
        if(GrabType == 0)
        {
            proto.GS2C_GuardGrab t_guardResult = GameDataManager.Instance.GetServerData<proto.GS2C_GuardGrab>();
            return t_guardResult.GrabFeat;
        }
        else if(GrabType == 1)
        {
			return 0;
        }
        else if (GrabType == 2)
        {
            proto.GS2C_UnionFChallengeDone t_unionResult = GameDataManager.Instance.GetServerData<proto.GS2C_UnionFChallengeDone>();
            return t_unionResult.UFWinFeat;
        }
		else if (GrabType == 3)
		{
			return 0;
		}
        else
        {
            return 0;
        }
	}

	protected override IEnumerator UpdateAnimation()
	{
		CopyScene t_scene = AbsScene.GetInstance<CopyScene>();
		// Without a CopyScene there are no hero states to show, so a prompt is shown and the
		// coroutine ends; the base class still shows the return button afterward.
		if (t_scene == null)
		{
			Globals.Instance.MGUIManager.PopupTextPrompt(3426, UILabel.UIColorType.NothingColor, 3f);
			yield break;
		}

		float t_aniTime = 0.5f;
        System.Collections.Generic.List<GameEnemy> t_enemies = t_scene.GetEnemyList();
		System.Collections.Generic.List<GameHero> t_heroes = t_scene.GetHeroList();

		System.Collections.Generic.List<Hero> t_defenderHeroes = GetDefenderHeroList();

		// Each index fills one own and one defender portrait, then waits for their 0.3 s pop-in
		// before moving on, so pairs appear one after another.
		for (int i = 0; i < OwnFightHeroes.Length; i++)
		{
			bool t_show = false;
			if (i < t_heroes.Count)
			{
				OwnFightHeroes[i].gameObject.SetActive(true);
				// Starts at zero scale so the portrait stays invisible until its pop-in runs.
				OwnFightHeroes[i].transform.localScale = Vector3.zero;
				OwnFightHeroes[i].HeroData = t_heroes[i].HeroAttr;
				t_show = true;

				// Dead heroes are dimmed to half alpha and forced to 0%, whatever their stored
				// blood value.
				if (t_heroes[i].State == GameEntity.ChaState.Die)
				{
					OwnFightHeroes[i].HeaderSlot.HeroHeaderPS.alpha = 0.5f;
					OwnFightHeroes[i].HeaderSlot.HPText.text = "0%";
					OwnFightHeroes[i].HeaderSlot.HP.sliderValue = 0;
				}
				else 
				{
					OwnFightHeroes[i].HeaderSlot.HP.sliderValue = t_heroes[i].GetBloodPercent();
					// For example, a blood percent of 0.734 shows as "73.4%" and fills the slider
					// to 0.734.
					OwnFightHeroes[i].HeaderSlot.HPText.text = (t_heroes[i].GetBloodPercent() * 100).ToString("F1") + "%";
				}
				OwnFightHeroes[i].HeaderSlot.APText.gameObject.SetActive(false);
			}

			if (i < t_defenderHeroes.Count)
			{
				OtherFightHeroes[i].gameObject.SetActive(true);
				OtherFightHeroes[i].transform.localScale = Vector3.zero;
				OtherFightHeroes[i].HeroData = t_defenderHeroes[i];
				t_show = true;

                // A defender counts as dead unless a GameGuardEnemy with the same LogicID is still
                // in the scene's enemy list; enemies of any other type never match.
                bool t_dead = true;
                float t_percent = 0;
                foreach(var _enemy in t_enemies)
                {
                    if(_enemy is GameGuardEnemy)
                    {
                        GameGuardEnemy t_guardEnemy = (GameGuardEnemy)_enemy;
                        if(t_guardEnemy.HeroData.Attrs.BaseAttr.LogicID == OtherFightHeroes[i].HeroData.Attrs.BaseAttr.LogicID)
                        {
                            t_dead = false;
                            t_percent = t_guardEnemy.GetBloodPercent();
                            break;
                        }
                    }
                }

				if(t_dead)
				{
					OtherFightHeroes[i].HeaderSlot.HeroHeaderPS.alpha = 0.5f;
					OtherFightHeroes[i].HeaderSlot.HPText.text = "0%";
					OtherFightHeroes[i].HeaderSlot.HP.sliderValue = 0;
				}
				else
				{
					OtherFightHeroes[i].HeaderSlot.HP.sliderValue = t_percent;
					OtherFightHeroes[i].HeaderSlot.HPText.text = (t_percent * 100).ToString("F1") + "%";
				}
				OtherFightHeroes[i].HeaderSlot.APText.gameObject.SetActive(false);
			}

			if (t_show)
			{
				// The delegate captures the loop variable i; because the loop waits for this timer
				// before incrementing, i still refers to the current index while the tween runs.
				// easeOutBack overshoots 1 slightly before it settles.
				yield return StartCoroutine(UpdateTimer(0.3f, delegate(float _delta)
				{
					float t_value = iTween.easeOutBack(0, 1, _delta);
					Vector3 t_scale = new Vector3(t_value, t_value, 1);

					// Only the side that received data this index is scaled, so an unfilled slot
					// stays hidden.
					if (OwnFightHeroes[i].gameObject.activeSelf)
						OwnFightHeroes[i].transform.localScale = t_scale;

					if (OtherFightHeroes[i].gameObject.activeSelf)
						OtherFightHeroes[i].transform.localScale = t_scale;
				}));
			}
		}

		VSImage.gameObject.SetActive(true);
		float t_endScale = 2;
		// The tween runs the multiplier from 1 to 2 with an overshoot, so the image ends at twice
		// its prefab scale.
		VSImage.transform.localScale = m_VSImageScale * t_endScale;
		yield return StartCoroutine(UpdateTimer(t_aniTime, delegate(float _delta)
		{
			float t_value = iTween.easeOutBack(1, t_endScale, _delta);
			VSImage.transform.localScale = m_VSImageScale * t_value;
		}));

		// Reward labels appear only on a victory in mode 0, 1, or a duel-side value (4 or above);
		// modes 2 and 3 skip this whole block.
		if(GetResult() == proto.EndCopyResult.ECOPY_RESULT_VICTORY && GrabType != 2 && GrabType != 3)
		{
            pdata.PlayerEntry t_entry = GameDataManager.Instance.GetClientData<pdata.PlayerEntry>();
			GrabHonor.gameObject.SetActive(true);
			HonorIcon.gameObject.SetActive(true);
            // Mode 1 switches the icon to arena coin and mode 4 to duel coin; mode 0 and values
            // above 4 keep the default icon and also show the feat row.
            if(GrabType == 1)
            {
                HonorIcon.spriteName = "ArenaCoin";
            }
            else if(GrabType == 4)
            {
                HonorIcon.spriteName = "DuelCoin";
            }
            else
            {
                GrabFeat.gameObject.SetActive(true);
                FeatIcon.gameObject.SetActive(true);
            }

			yield return StartCoroutine(UpdateTimer(0.5f, delegate(float _delta)
			{
				// Counts up from zero over 0.5 s, rereading the reward each frame and flooring it;
				// with a reward of 120, a _delta of 0.5 shows "+60".
				float t_value = Mathf.Lerp(0, GetGrabHonor(), _delta);
				GrabHonor.text = "+" + Mathf.FloorToInt(t_value).ToString();

                if(GrabType == 0 || GrabType == 2)
                {
                    t_value = Mathf.Lerp(0, GetGrabFeat(), _delta);
                    GrabFeat.text = "+" + Mathf.FloorToInt(t_value).ToString();
                }
			}));

            // Guard grabs also show prompt 3424, filled with the player's GrabShieldHonors.
            if (GrabType == 0)
            {
                Globals.Instance.MGUIManager.PopupTextPrompt(LocalText.GetString(3424, new object[] { t_entry.GrabShieldHonors }), UILabel.UIColorType.NothingColor, 3f);
            }
		}
	}

	/// <summary>
	/// Ends the grab state in the city scene if one exists, otherwise ends the arena state; players
	/// with Vip 0 then see an interstitial before the window closes.
	/// </summary>
	protected override void ReturnBtnEvent(GameObject _obj)
	{
		CityScene t_cScene = AbsScene.GetInstance<CityScene>();
		if (t_cScene != null)
		{
			t_cScene.EndGrabFightState();
		}
		else
		{
			ArenaScene t_aScene = AbsScene.GetInstance<ArenaScene>();
			if (t_aScene != null) 
			{
				t_aScene.EndArenaState(false);
			}
		}

        pdata.PlayerEntry t_entry = GameDataManager.Instance.GetClientData<pdata.PlayerEntry>();
        if(t_entry.Vip == 0)
        {
            Globals.Instance.MNativeProxy.DisplayInterstitial();
        }

		Close();
	}
}

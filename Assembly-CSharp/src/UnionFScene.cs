/*
 * Arena scene variant in which the opponent's heroes and name, the own heroes and the towers all
 * come from the cached GS2C_UnionFChallenge server message. Fetching the own heroes closes the
 * hero picker and hides the union fight window. Arena end shows and refreshes that window again.
 * The result is reported together with the challenge pid and the hero list.
 */
using UnityEngine;
using System.Collections.Generic;
using pdata;
using proto;
using Hero = pdata.Hero;

public class UnionFScene : ArenaScene
{
	public GameObject TowerEffect;	// 防御建筑的特效

	protected override List<Hero> GetOtherPlayerHeroes()
	{
		GS2C_UnionFChallenge _ufc = Singleton<GameDataManager>.Instance.GetServerData<GS2C_UnionFChallenge>();
		return GameDataManager.ConvertServerObjList<Hero>(_ufc.ChallengeHero);
	}

	protected override string GetOtherPlayerName()
	{
		GS2C_UnionFChallenge _ufc = Singleton<GameDataManager>.Instance.GetServerData<GS2C_UnionFChallenge>();
		return _ufc.ChallengeName;
	}

	protected override void SendDoneMsg(EndCopyResult _result)
	{
		if (_result == EndCopyResult.ECOPY_RESULT_VICTORY)
		{
			// On victory the tower effect is hidden before the result is sent; it is skipped if
			// unassigned.
			if(TowerEffect != null)
			{
				TowerEffect.gameObject.SetActive(false);
			}
		}

		GS2C_UnionFChallenge _ufc = Singleton<GameDataManager>.Instance.GetServerData<GS2C_UnionFChallenge>();
		Singleton<NetSender>.Instance.Request_C2GS_UnionFChallengeDone(_ufc.ChallengePid, GetHeroList(), _result);
	}

	protected override List<Hero> GetOwnHeroesList()
	{
		Singleton<Globals>.Instance.MGUIManager.CloseWindow<GUIUnionFHero>();
		// 把主场景关闭掉
		Singleton<Globals>.Instance.MGUIManager.HideWindow<GUIUnionFight>();

		GS2C_UnionFChallenge _ufc = Singleton<GameDataManager>.Instance.GetServerData<GS2C_UnionFChallenge>();
		return GameDataManager.ConvertServerObjList<Hero>(_ufc.AttackerHero);
	}

	protected override void UpdateGUIGrabFight(GUIGrabFight _gui)
	{
		_gui.GrabPlayerName.text = LocalText.GetString(6150, GetOtherPlayerName());
	}

	protected override void PrepareOtherPlayerHeroes()
	{
		// Base preparation runs first; every enemy GetEnemyList then returns gets the same Towers
		// and TowerLev.
		base.PrepareOtherPlayerHeroes();

		GS2C_UnionFChallenge _ufc = Singleton<GameDataManager>.Instance.GetServerData<GS2C_UnionFChallenge>();

		foreach(GameEnemy enemy in GetEnemyList())
		{
			enemy.AttachUnionFightSkill(_ufc.Towers, _ufc.TowerLev);
		}
	}

	protected override void EndArenaStateImpl(bool _forceQuit)
	{
		// The window is shown again only if it still exists; _forceQuit is not consulted.
		GUIUnionFight _gui = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIUnionFight>();
		if(_gui != null)
		{
			_gui.ShowWindow();
			_gui.RefreshData();
		}
	}
}

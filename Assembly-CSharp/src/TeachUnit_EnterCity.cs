/*
 * Tutorial that carries on across the load into the city. From the main scene it introduces the
 * castle menu, waits for the city scene, has the player send the first hero out as guard, then
 * hire a hero they can afford. Steps run as awaited coroutines in order, and each window wait
 * captures its window into a local that the following prompts use. It stops at once outside the
 * main scene and skips hiring when gold covers no hero.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

using pdata;

/// <summary>
/// 进入城市
/// </summary>
public class TeachUnit_EnterCity : TeachUnit
{
	public override void InitUnit(GUINewbie _gui)
	{
		base.InitUnit(_gui);
		// Keeps the unit alive through the scene load, since its coroutine must go on running in
		// the city scene.
		DontDestroyOnLoad(gameObject);
		_gui.HideWindow();
	}

	protected override IEnumerator MainProcess()
	{
		MainScene t_scene = AbsScene.GetInstance<MainScene>();
		if (t_scene == null)
		{
			yield break;
		}

		// 等主界面显示
		GUIMain t_main = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIMain>();
		while (!t_main.IsVisible)
		{
			yield return null;
		}

		yield return StartCoroutine(StartIntroduceText(2127));

		// 引导 城堡
		yield return StartCoroutine(MoveAndCastleMenuPopup(0, 2128));

		Vector3 t_pos = m_GUINewbie.ScreenPosToGUIWorldPos(
			GUIManager.GetUIScreenPos(t_main.CopyMenuObj.CopyMenuCity)
		);
		Vector2 t_size = GUIManager.GetSize(t_main.CopyMenuObj.CopyMenuCity);
		// This focus doesn't wait for a click; the polling loop below notices the city scene
		// loading instead.
		m_GUINewbie.FocusRect(t_pos, t_size, 2129, true);
		// 等待进城
		while (AbsScene.GetInstance<CityScene>() == null)
		{
			yield return null;
		}
		// 点人
		CityScene t_city = AbsScene.GetInstance<CityScene>();
		ClickNPC(t_city, 500, 2130);

		// 等待界面显示
		GUICityGuard t_guard = null;
		yield return StartCoroutine(WaitWindowCreated((w) => {
			t_guard = w.GetComponent<GUICityGuard>();
			return t_guard != null;
		}));
		// 选英雄
		HeroListItem t_hero = (HeroListItem)t_guard.HeroList.GetItem(0);
		yield return StartCoroutine(FocusWaitClick(
			t_hero, 
			2131
		));
		// 点出战按钮
		yield return StartCoroutine(FocusWaitClick(
			t_guard.GuardBtn,
			2132
		));
		// 等飘数字
		while (GUIRadar.IsShow())
		{
			yield return null;
		}
		// 关闭
		yield return StartCoroutine(FocusWaitClick(
			t_guard.GetCloseBtn(),
			2133
		));

		// 点雇佣
		m_GUINewbie.HideWindow();
		// The guide stays hidden for one second before the next NPC is focused.
		yield return new WaitForSeconds(1);
		m_GUINewbie.ShowWindow();
		ClickNPC(t_city, 200, 2134);

		// 等待界面显示
		GUIHeroHotel t_hotel = null;
		yield return StartCoroutine(WaitWindowCreated((w) => {
			t_hotel = w.GetComponent<GUIHeroHotel>();
			return t_hotel != null;
		}));
		// 延迟等英雄生成
		yield return null;
		// 准备列表
		PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
		List<HireHeroListItem> t_items = new List<HireHeroListItem>();
		List<int> t_rows = new List<int>();
		// Affordable heroes and their row indices fill parallel lists so the chosen item can be
		// scrolled to by row: costs 100, 300, 50 with 120 gold give rows 0 and 2.
		for (int i = 0; i < t_hotel.HireHeroList.Count; ++i)
		{
			HireHeroListItem item = (HireHeroListItem)t_hotel.HireHeroList.GetItem(i);
			if (item.HireGold <= t_entry.Gold)
			{
				t_items.Add(item);
				t_rows.Add(i);
			}
		}
		// If no hero is affordable, the hire steps are skipped.
		if (t_items.Count == 0)
		{
			yield return StartCoroutine(base.MainProcess());
			yield break;
		}
		// Integer Random.Range excludes the upper bound, so the index stays inside t_items.
		int t_idx = Random.Range(0, t_items.Count);
		t_hotel.HireHeroList.ScrollPanelItem(t_rows[t_idx]);
		// 选项
		yield return StartCoroutine(FocusWaitClick(
			t_items[t_idx], 
			2135
		));
		// 点击雇佣
		yield return StartCoroutine(FocusWaitClick(
			t_hotel.HireHeroBtn,
			2135
		));
		// 弹出确认信息
		GUIDialog t_dlg = null;
		yield return StartCoroutine(WaitWindowCreated((w) => {
			t_dlg = w.GetComponent<GUIDialog>();
			return t_dlg != null;
		}));
		// The confirmation is pressed in code and the dialog closed without waiting for the
		// player.
		t_dlg.BtnClickEvent(t_dlg.m_confirmBtn.gameObject);
		t_dlg.Close();

		yield return StartCoroutine(base.MainProcess());
	}
}

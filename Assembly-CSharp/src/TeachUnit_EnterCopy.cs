/*
 * Tutorial that guides the player from the main scene into a copy. It focuses the next fight
 * castle, waits for the fight window, optionally guides dragging a hero who isn't fighting into
 * the fight list, then waits for the enter button click. Focus rectangles come from screen
 * positions converted into the guide's GUI space, and each wait coroutine blocks until its window
 * or widget event. Outside the main scene nothing runs.
 */
using System.Collections;

using UnityEngine;
using pdata;

/// <summary>
/// 进入副本
/// </summary>
public class TeachUnit_EnterCopy : TeachUnit
{
	public override void InitUnit(GUINewbie _gui)
	{
		base.InitUnit(_gui);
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

		// 聚焦城堡
		Vector3 t_pos = Camera.main.WorldToScreenPoint(t_scene.NextFightCastle.transform.position);
		// The castle is a scene object, so its position passes through the main camera first and
		// it gets a fixed 150 by 150 focus size.
		t_pos = m_GUINewbie.ScreenPosToGUIWorldPos(t_pos);
		Vector2 t_size = new Vector2(150, 150);
		m_GUINewbie.FocusRect(t_pos, t_size, 2120, true);

		// 等待战斗界面弹出
		yield return StartCoroutine(WaitWindowCreated((_gui) => {
			return _gui.GetComponent<GUIFightHero>() != null;
		}));
		GUIFightHero t_GUIFight = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIFightHero>();
		// 获取参战英雄
		PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
		HeroListItem t_notFightHeroItem = null;
		// Takes the first listed hero whose id is absent from the player's fight heroes; if every
		// hero is fighting, the drag guide is skipped.
		for (int i = 0; i < t_GUIFight.HeroList.Count; ++i)
		{
			HeroListItem item = (HeroListItem)t_GUIFight.HeroList.GetItem(i);
			if (!t_entry.FightHeroes.Contains(item.HeroData.Id))
			{
				t_notFightHeroItem = item;
				break;
			}
		}
		if (t_notFightHeroItem != null)
		{
			t_pos = m_GUINewbie.ScreenPosToGUIWorldPos(GUIManager.GetUIScreenPos(t_notFightHeroItem));
			m_GUINewbie.FocusRect(t_pos, GUIManager.GetSize(t_notFightHeroItem), 2121, true);
			// 等待英雄单击
			yield return StartCoroutine(WaitWidgetClicked(
				(_widget) => _widget == t_notFightHeroItem.gameObject
			));
			// 引导拖拽
			t_pos = m_GUINewbie.ScreenPosToGUIWorldPos(GUIManager.GetUIScreenPos(t_GUIFight.FightHeroesList));
			// The focus size is the fight list panel's clip range width (z) and height (w).
			t_size.x = t_GUIFight.FightHeroesList.m_mainPanel.clipRange.z;
			t_size.y = t_GUIFight.FightHeroesList.m_mainPanel.clipRange.w;
			m_GUINewbie.FocusRect(t_pos, t_size, 2123, true);
			m_GUINewbie.Hand.SetTap(Vector3.zero);
			// 等待点击回调
			yield return StartCoroutine(WaitNewbieMaskClicked());
		}

		// 引导进入试炼
		t_pos = m_GUINewbie.ScreenPosToGUIWorldPos(GUIManager.GetUIScreenPos(t_GUIFight.EnterCopyBtn));
		m_GUINewbie.FocusRect(t_pos, GUIManager.GetSize(t_GUIFight.EnterCopyBtn), 2124, true);
		yield return StartCoroutine(WaitWidgetClicked(
			(_widget) => _widget == t_GUIFight.EnterCopyBtn.gameObject
		));

		yield return StartCoroutine(base.MainProcess());
	}
}

/*
 * Tutorial step for steering one hero in a fight. After an intro it shows tower 1 and waits for
 * the first hero in the scene's list to start a path-finding move. It then leads the player to the
 * crowd-move button and finally to a drag from that hero's item toward tower 0, ending when the
 * item is pressed.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;

public class TeachUnit_EveryHeroCtrl : TeachUnit
{
    protected override IEnumerator MainProcess()
    {
        yield return StartCoroutine(StartIntroduceText(2151));

        FightScene t_scene = AbsScene.GetInstance<FightScene>();

        // Camera move to target
        yield return StartCoroutine(IndicatorTower(t_scene, 1, 2152));

        // Focus first channel hero
        List<GameHero> t_heroList = t_scene.GetHeroList();
        GameHero t_hero = t_heroList[0];
        yield return StartCoroutine(WaitHeroFindWay(delegate(GameCha _hero)
        {
            return t_hero == _hero;
        }));

        // Hide GUI to watch the move animation
        m_GUINewbie.HideWindow();
        yield return new WaitForSeconds(3.0f);
        m_GUINewbie.ShowWindow();

        GUICopy t_copy = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUICopy>();

        yield return StartCoroutine(FocusWaitClick(t_copy.CrowdMoveBtn, 2153));

        m_GUINewbie.FocusRect(Vector3.zero, Vector3.zero, 0, false);    // Hide window

        // Text code 0 shows no message, and the tap hint IndicatorTower places at tower 0 becomes
        // the drag target below.
        yield return StartCoroutine(IndicatorTower(t_scene, 0, 0));

        m_GUINewbie.FocusRect(Vector3.zero, Vector3.zero, 2155, false);

        FightHeroItem item = null;
        foreach (var _item in t_copy.FightHeroItems)
        {
            if (t_hero == _item.HeaderSlot.HeroCha)
            {
                item = _item;
                break;
            }
        }

        // Show drag animation
        Vector3 t_tapPos = m_GUINewbie.Hand.transform.localPosition;
        // t_tapPos is where IndicatorTower left the hand, so the drag runs from the hero's item to
        // tower 0.
        Vector3 t_fromPos = m_GUINewbie.ScreenPosToGUIWorldPos(GUIManager.GetUIScreenPos(item));
        m_GUINewbie.Hand.SetDragging(t_fromPos, t_tapPos);
        yield return new WaitForSeconds(2.5f);
        // The drag demonstration plays for 2.5 seconds before the item itself is highlighted and
        // the drag hint restarts.
        m_GUINewbie.FocusRect(t_fromPos, GUIManager.GetSize(item), 2155, false);
        m_GUINewbie.Hand.SetDragging(t_fromPos, t_tapPos);

        yield return StartCoroutine(WaitWidgetPressed(delegate (GameObject w)
        {
            return w == item.gameObject;
        }));

        yield return StartCoroutine(base.MainProcess());
    }
}

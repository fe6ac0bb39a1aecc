/*
 * A tutorial step that waits for the main window of the main scene to be visible, then checks that
 * the player has a grab total of zero and owns a copy with at least one guard hero. When both
 * hold, it leads the player in order through moving to that copy, opening the city, clicking an
 * NPC, opening the guard window, picking a hero and starting a grab fight. Each prompt is a
 * coroutine that finishes before the next one starts.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class TeachUnit_Grab : TeachUnit
{
    public TeachUnit_Grab()
    {

    }
    
    public override void InitUnit(GUINewbie _gui)
    {
        base.InitUnit(_gui);
        
        // The sequence passes from MainScene into CityScene, and a coroutine stops when its
        // GameObject is destroyed, so the unit must survive the scene load.
        DontDestroyOnLoad(gameObject);

        _gui.HideWindow();
    }
    
    protected override IEnumerator MainProcess()
    {
        var t_scene = AbsScene.GetInstance<MainScene>();

        if (t_scene == null)
        {
            // With no MainScene the unit ends here, without running the base MainProcess.
            yield break;
        }
        
        var t_main = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIMain>();
        
        while (!t_main.IsVisible)
        {
            yield return null;
        }
        
        var t_entry = Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>();

        // The first copy in CopyList that has a guard hero is chosen, and -1 means none was found.
        // If the player has grabbed before, the loop is skipped and the id stays -1.
        bool t_needTeach = (t_entry.GrabTotal == 0);
        int t_guardCopyId = -1;
        if (t_needTeach)
        {
            foreach (var copy in t_entry.CopyList)
            {
                if (copy.GuardHeroes.Count > 0)
                {
                    t_guardCopyId = copy.Id;
                    break;
                }
            }
        }
        
        if (t_needTeach && t_guardCopyId != -1)
        {
            yield return StartCoroutine(StartIntroduceText(2156));
            
            yield return StartCoroutine(MoveAndCastleMenuPopup(t_guardCopyId, 2157));
            
            yield return StartCoroutine(FocusWaitClick(t_main.CopyMenuObj.CopyMenuCity, 2129));
            
            // This polls once per frame until the city scene opened by the previous click exists.
            while (AbsScene.GetInstance<CityScene>() == null)
            {
                yield return null;
            }

            var t_city = AbsScene.GetInstance<CityScene>() as CityScene;
            
            ClickNPC(t_city, 500, 2130);

            GUICityGuard t_guard = null;
            
            // The predicate is checked against created windows and stores the GUICityGuard
            // component in t_guard, which the following steps need.
            yield return StartCoroutine(
                WaitWindowCreated(delegate(GameObject w) 
                {
                    t_guard = w.GetComponent<GUICityGuard>();

                    return (t_guard != null);
                })
            );
            
            yield return StartCoroutine(FocusWaitClick(t_guard.GuardGrabPlayersBtn, 2159));
            
            while (GUIRadar.IsShow()) 
            {
                yield return null;
            }
            
            // Hero selection is prompted only when the panel is not already shown. If no hero has
            // LogicID 1002, no hero is focused, but the fight button is still focused.
            if (!t_guard.GuardOrGrabPanelShow)
            {
                for (int i = 0; i < t_guard.HeroList.Count; ++i)
                {
                    var comp = (t_guard.HeroList.GetItem(i) as HeroListItem);

                    var t_data = comp.HeroData;
                    
                    if ((int)t_data.Attrs.BaseAttr.LogicID == 1002)
                    {
                        yield return StartCoroutine(FocusWaitClick(comp, 2160));
                        break;
                    }
                }
    
                yield return StartCoroutine(FocusWaitClick(t_guard.GrabFightBtn, 2161));
            }
        }
        
        yield return base.StartCoroutine(base.MainProcess());
    }
}

/*
 * Each class here is one tutorial step whose MainProcess coroutine highlights part of the screen
 * through m_GUINewbie, waits for the player to tap, for a window to open or close, or for a game
 * condition, and then moves on. Most steps end by yielding base.MainProcess so the shared
 * TeachUnit logic can finish the step. TeachUnit_Upstep1 is the exception: it reuses the
 * UpstepHeroByItem helper from TeachUnit_Upstep, then sends the completion message itself and
 * destroys its own game object. The units that call DontDestroyOnLoad and hide the newbie window
 * in InitUnit survive scene loads and stay invisible until their flow shows something.
 */
using UnityEngine;
using System.Collections;
using System;

public class TeachUnit_MiniMap : TeachUnit {
    override protected IEnumerator MainProcess()
    {
        var t_copy = Globals.Instance.MGUIManager.GetGUIWindow<GUICopy>();
        // The minimap's UI screen position is converted into the newbie GUI's world space so the
        // focus rectangle sits exactly over the minimap.
        Vector3 t_pos = m_GUINewbie.ScreenPosToGUIWorldPos(GUIManager.GetUIScreenPos(t_copy.MiniMap));
        Vector3 t_size = GUIManager.GetSize(t_copy.MiniMap);
        m_GUINewbie.FocusRect(t_pos, t_size, 2125, false);

        // wait for a moment
        yield return new WaitForSeconds(2);

        // show click effect in minimap
        m_GUINewbie.Hand.SetTap(Vector3.zero);

        yield return StartCoroutine(WaitNewbieMaskClicked());

        // hide newbie mask
        m_GUINewbie.FocusRect(t_pos, t_size, 2126, true);

        // Snapshots the camera position; the loop below checks it once per second and leaves only
        // after the camera has moved away from this spot. If the camera never moves, the step
        // stays in the loop.
        t_pos = Camera.main.transform.position;

        // wait camera moving
        while( Utils.VectorEquals(Camera.main.transform.position, t_pos) )
        {
            yield return new WaitForSeconds(1);
        }

        yield return StartCoroutine(base.MainProcess ());
    }

}

public class TeachUnit_Retreat : TeachUnit
{
    override public void InitUnit(GUINewbie _gui)
    {
        base.InitUnit (_gui);

        // Hiding the window at init keeps the prompt invisible until the attack condition in
        // MainProcess is met.
        _gui.HideWindow();
    }

    override protected IEnumerator MainProcess()
    {
        // The predicate is checked for each attack on a hero and passes once that hero's blood
        // percent drops below half; for example, 0.4 passes and 0.6 keeps waiting.
        yield return StartCoroutine(WaitHeroBeenAttacked((_hero, _who) =>
                                                         {
            return _hero.GetBloodPercent() < 0.5f;
        }));
        m_GUINewbie.ShowNewbiePicPrompt("hero_fight_retreat", 2106);

        // wait for a moment
        yield return new WaitForSeconds(3);

        yield return StartCoroutine(WaitNewbieMaskClicked());

        m_GUINewbie.HideNewbiePicPrompt();

        // wait for a moment
        yield return new WaitForSeconds(2);

        yield return StartCoroutine(base.MainProcess ());
    }
}

public class TeachUnit_UpdateSkill : TeachUnit {


    override public void InitUnit(GUINewbie _gui)
    {
        base.InitUnit (_gui);

        // Keeps this unit and its running coroutine alive across scene loads.
        DontDestroyOnLoad(gameObject);

        _gui.HideWindow();
    }

    /// <summary>
    /// Returns true as soon as any hero in the client player data has a skill point, and false for
    /// an empty hero list.
    /// </summary>
    bool HeroHasSkillPoint()
    {
        pdata.PlayerEntry player = GameDataManager.Instance.GetClientData<pdata.PlayerEntry>();
        foreach (var t_hero in player.Heroes)
        {
            if (t_hero.SkillPoint > 0)
                return true;
        }
        return false;
    }

    override protected IEnumerator MainProcess()
    {
        // wait for main gui created
        var t_main = Globals.Instance.MGUIManager.GetGUIWindow<GUIMain>();
        while( !t_main.IsVisible )
            yield return null;

        yield return StartCoroutine(StartIntroduceText(2107));

        // show newbie mask around the bag
        Vector3 t_pos = m_GUINewbie.ScreenPosToGUIWorldPos(GUIManager.GetUIScreenPos(t_main.HerosBtn));
        Vector2 t_size = GUIManager.GetSize(t_main.HerosBtn);
        m_GUINewbie.FocusRect(t_pos, t_size, 2108);

        // wait for player tap
        yield return StartCoroutine( WaitWindowCreated((_window)=>{
            // The window is matched by its object name, which must equal the GUIPackageHero type
            // name.
            return _window.name == typeof(GUIPackageHero).Name;
        }) );

        var t_heroGUI = Globals.Instance.MGUIManager.GetGUIWindow<GUIPackageHero>();
        // focus first hero in hero package
        HeroListItem t_hero = t_heroGUI.HeroList.GetItem(0) as HeroListItem;
        yield return StartCoroutine(FocusWaitClick(t_hero, 2109));

        // focus first equip in equip package
        PackageItemSlot t_equ = null;
        // Picks the first package slot whose item config is a weapon with LevLimit 0; if none
        // matches, t_equ stays null.
        for( int i=0; i<t_heroGUI.Package.PackageList.Count; ++i )
        {
            PackageItemSlot t_item = t_heroGUI.Package.PackageList.GetItem(i) as PackageItemSlot;
            var itemCfg = ConfigBase.GetConfig<ItemConfig>(t_item.ItemData.LogicID);
            if( itemCfg.Type == proto.ItemTypeEnum.Weapon &&
                itemCfg.LevLimit == 0 )
            {
                t_equ = t_item;
                break;
            }
        }
        yield return StartCoroutine(FocusWaitClick(t_equ, 2110));

        // focus operation btn
        yield return StartCoroutine(FocusWaitClick(t_heroGUI.OperationBtn, 2111));

        // check radar show or not
        while( GUIRadar.IsShow() )
        {
            yield return null;
        }

        // With no skill points anywhere, the skill part of the lesson is skipped and the step
        // finishes at once.
        if( !HeroHasSkillPoint() )
        {
            // goto next step
            yield return StartCoroutine(base.MainProcess ());
            yield break;
        }

        // focus skill radio btn
        yield return StartCoroutine(FocusWaitClick(t_heroGUI.RadioBtns[1], 2112));

        // focus hero has skill point
        HeroListItem t_item1 = null;
        // Stops at the first hero with skill points; if none has any, t_item1 is left as the last
        // item in the list.
        for (int i=0; i<t_heroGUI.HeroList.Count;++i)
        {
            t_item1 = t_heroGUI.HeroList.GetItem(i) as HeroListItem;
            if( t_item1.HeroData.SkillPoint > 0 )
                break;
        }

        yield return StartCoroutine(FocusWaitClick(t_item1, 2109));

        // focus the first skill of hero
        yield return StartCoroutine(FocusWaitClick(t_heroGUI.SkillPanel.SkillIcons[0], 2113));

        // focus update 
        yield return StartCoroutine(FocusWaitClick(t_heroGUI.UpdateSkillUpdateBtn, 2114));

        // focus confirm update
        yield return StartCoroutine(FocusWaitClick(t_heroGUI.UpdateSkillConfirmBtn, 2115));

        // wait net for result from server
        while( GUIRadar.IsShow() )
        {
            yield return null;
        }

        // final introduce tile
        m_GUINewbie.FocusRect(Vector3.zero, Vector2.zero, 2116);

        // wait for newbie closed
        yield return StartCoroutine(WaitNewbieMaskClicked());

        yield return StartCoroutine(base.MainProcess());
    }
}

public class TeachUnit_Upstep: TeachUnit
{
    override public void InitUnit(GUINewbie _gui)
    {
        base.InitUnit (_gui);

        DontDestroyOnLoad(gameObject);

        _gui.HideWindow();
    }

    /// <summary>
    /// Shared flow: it waits for the main GUI, shows the intro text, leads the player into the hero
    /// package and, if a slot holds the given item logic id, focuses that slot and the operation
    /// button before waiting for the package to close.
    /// </summary>
    protected IEnumerator UpstepHeroByItem(int _introText, int _itemLogicId)
    {
        var t_gui = Globals.Instance.MGUIManager.GetGUIWindow<GUIMain>();
        while( !t_gui.IsVisible )
            yield return null;

        yield return StartCoroutine(StartIntroduceText(_introText));

        yield return StartCoroutine(FocusWaitClick(t_gui.HerosBtn, 2108));

        GUIPackageHero t_package = null;
        yield return StartCoroutine( WaitWindowCreated( (_window)=>{
            // The assignment inside the predicate captures the GUIPackageHero component of the new
            // window, so the code below can use t_package.
            return (t_package=_window.GetComponent<GUIPackageHero>()) != null;
        }) );

        PackageItemSlot t_item = null;
        for (var i=0; i<t_package.Package.PackageList.Count; ++i)
        {
            var item = t_package.Package.PackageList.GetItem(i) as PackageItemSlot;
            if (item.ItemData.LogicID == _itemLogicId)
            {
                t_item = item;
                break;
            }
        }

        // When the item is missing, the clicks are skipped, but the newbie window is still hidden
        // and the flow still waits for the package window to be destroyed.
        if (t_item != null)
        {
            yield return StartCoroutine(FocusWaitClick(t_item, 2141));

            yield return StartCoroutine(FocusWaitClick(t_package.OperationBtn, 2142));
        }

        // Hide newbie window
        m_GUINewbie.HideWindow();
        // Wait for package destroy
        yield return StartCoroutine(WaitWindowDestroy((_window)=>{
            return t_package.gameObject == _window;
        }));

        // The newbie window is shown again only after the package window is gone, so the next
        // prompt does not appear over it.
        m_GUINewbie.ShowWindow();
    }


    override protected IEnumerator MainProcess()
    {
        // advanced the main hero" star level
        yield return StartCoroutine(UpstepHeroByItem(2140, 6002));

        yield return StartCoroutine(StartIntroduceText(2143));

        yield return StartCoroutine(MoveAndCastleMenuPopup(0, 2128));
        var t_gui = Globals.Instance.MGUIManager.GetGUIWindow<GUIMain>();
        yield return StartCoroutine(FocusWaitClick(t_gui.CopyMenuObj.CopyShortBtn, 2144));

        GUIFightHero t_fight = null;
        yield return StartCoroutine( WaitWindowCreated( (_window)=>{
            return (t_fight=_window.GetComponent<GUIFightHero>()) != null;
        }) );

        yield return StartCoroutine(FocusWaitClick(t_fight.ShortCopyStartBtn,2145));

        m_GUINewbie.FocusRect(Vector3.zero, Vector3.zero, string.Empty, false);

        yield return new WaitForSeconds(1);

        // If the first fight slot does not hold the hero with logic id 1002, its click event is
        // raised in code. The hero list is then scanned, and the click event of the first entry
        // with id 1002 is raised too.
        if (t_fight.FightHeroes[0].HeroData.Attrs.BaseAttr.LogicID != 1002)
        {
            UIListItem item = t_fight.FightHeroesList.GetItem(0);
            t_fight.FightHeroesList.GetItem(0).ItemClickEvent.Invoke(item.gameObject);
            for (int i=0; i<t_fight.HeroList.Count; ++i)
            {
                HeroListItem hero = t_fight.HeroList.GetItem(i) as HeroListItem;
                if (hero.HeroData.Attrs.BaseAttr.LogicID == 1002)
                {
                    hero.ItemClickEvent.Invoke(hero.gameObject);
                    break;
                }
                   
            }
        }

        yield return StartCoroutine(FocusWaitClick(t_fight.EnterCopyBtn,2146));
        yield return StartCoroutine(base.MainProcess());
    }
}

public class TeachUnit_Upstep1: TeachUnit_Upstep
{
    override protected IEnumerator MainProcess()
    {
         // advanced the main hero" star level
        yield return StartCoroutine(UpstepHeroByItem(2147, 6009));

        // focus chest
        MainScene t_scene = AbsScene.GetInstance<MainScene>();
        Vector3 t_pos = t_scene.ChestCastle.transform.position;

        // move camera focus
        t_scene.MoveCameraFocus(t_pos);

        // The chest's world position goes to screen space through the main camera and then into
        // newbie GUI space; the highlight uses a fixed 130 by 130 size.
        t_pos = Camera.main.WorldToScreenPoint(t_pos);
        t_pos = m_GUINewbie.ScreenPosToGUIWorldPos(t_pos);
        Vector2 t_size = new Vector2(130, 130);
        m_GUINewbie.FocusRect(t_pos, t_size, 2149);

        yield return StartCoroutine( WaitWindowCreated((_window)=>{
            return _window.GetComponent<GUIChest>() != null;
        }) );

        // This step ends here, with the completion message and the destruction of its own object,
        // rather than by calling base.MainProcess.
        SendCompleteMsg();

        GameObject.Destroy(gameObject);

    }
}

public class TeachUnit_UseSkill: TeachUnit
{
    override protected IEnumerator MainProcess()
    {
        var t_copy = Globals.Instance.MGUIManager.GetGUIWindow<GUICopy>();
        yield return StartCoroutine(FocusWaitClick(t_copy.NextEnemyWaveBtn, 2101));

        // Runs after the player taps the next-enemy-wave button and guides them through using a
        // skill, with the flag passed as false.
        yield return StartCoroutine(IndicateUseClickSkill(false));

        yield return StartCoroutine(base.MainProcess ());
    }
}

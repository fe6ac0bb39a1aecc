/*
 * Runs a player-versus-player fight in an arena scene, using data handed over before the scene
 * loads. StartFakePK asks for confirmation, stores the data in a static field and switches to the
 * "FakePKLevel" scene. The scene's overrides then read both sides' heroes, names and union or duel
 * bonuses from that field. When the fight ends, the result is saved back into the same object and
 * a GUIGrabResult window is opened. The union fight and mail windows are hidden while the scene
 * runs and shown again when it ends.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Random = UnityEngine.Random;
using pdata;
using proto;
using UnityEngine;
using Hero = pdata.Hero;

public class FakePKLevel : ArenaScene
{
    /// <summary>
    /// Static so it survives the scene change. It is set only inside StartFakePK's confirm
    /// callback, and every override below reads it without a null check.
    /// </summary>
    static private FadePKData sm_pkData;

    public class FadePKData
    {
        public string attackerName = string.Empty;
        public string defenderName = string.Empty;
        public List<Hero> attackingHeroes;
        public List<Hero> defenseHeroes;
        public bool isUnionFight;
        
        //results
        public EndCopyResult result;

        //union fight results
        public int unionFTowerLev;
        public int unionFTowers;
        public int dDebuf;
    }

    static private GUIManager.GUICallback<GUIGrabResult> ps = null;

    static public void StartFakePK(FakePKLevel.FadePKData _data)
    {
        // The data is stored and the scene changed only if the player confirms dialog 260;
        // declining leaves the previous data in place.
        GUIDialog.PopupYesNoDialog(260, delegate()
        {
            GUILoading.Show();
            sm_pkData = _data;
            Globals.Instance.MSceneLoadManager.ChangeScene("FakePKLevel", null);
        });
    }

    static public FadePKData GetFakePKData()
    {
        return sm_pkData;
    }

    public FakePKLevel()
    {
    }

    public override void Awake()
    {
        base.Awake();
        Globals.Instance.MGUIManager.HideWindow<GUIUnionFight>();
        Globals.Instance.MGUIManager.HideWindow<GUIMail>();
    }

    protected override List<Hero> GetOtherPlayerHeroes()
    {
        return sm_pkData.defenseHeroes;
    }

    protected override List<Hero> GetOwnHeroesList()
    {
        return sm_pkData.attackingHeroes;
    }
    
    protected override string GetOtherPlayerName()
    {
        return sm_pkData.defenderName;
    }

    protected override void SendDoneMsg(EndCopyResult _result)
    {
        // The result goes into the shared data object, where GetFakePKData can reach it after the
        // fight.
        sm_pkData.result = _result;
        Globals.Instance.MGUIManager.CreateWindow<GUIGrabResult>(
            delegate(GUIGrabResult _gui)
            {
                _gui.GrabType = 3;
            });
    }

    protected override void UpdateGUIGrabFight(GUIGrabFight _gui)
    {
        // The two-name text needs both names; if either is null or empty, the generic text is used
        // instead.
        if (!string.IsNullOrEmpty(sm_pkData.attackerName) && !string.IsNullOrEmpty(sm_pkData.defenderName))
        {
            _gui.GrabPlayerName.text = LocalText.GetString(eLanguageID.LC_261, sm_pkData.attackerName, sm_pkData.defenderName);
        }
        else
        {
            _gui.GrabPlayerName.text = LocalText.GetString(eLanguageID.LC_259);
        }
    }

    protected override void PrepareOtherPlayerHeroes()
    {
        base.PrepareOtherPlayerHeroes();

        // Union tower skills take precedence: with unionFTowers 2 and dDebuf 5, enemies get only
        // the union skill and the duel debuff is skipped.
        if( sm_pkData.unionFTowers > 0 )
            foreach( GameEnemy ge in GetEnemyList() )
                ge.AttachUnionFightSkill( sm_pkData.unionFTowers, sm_pkData.unionFTowerLev );
        else if( sm_pkData.dDebuf > 0 )
            foreach( GameEnemy ge in GetEnemyList() )
                ge.AttachDuelDebuff(sm_pkData.dDebuf);

    }

    protected override void EndArenaStateImpl(bool _forceQuit)
    {      
        // Shows again the windows that Awake hid.
        Globals.Instance.MGUIManager.ShowWindow<GUIUnionFight>(false);
        Globals.Instance.MGUIManager.ShowWindow<GUIMail>(false);
    }
}

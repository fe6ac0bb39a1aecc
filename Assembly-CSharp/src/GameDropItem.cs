/*
 * A pickup dropped in a fight: it plays a parabola drop, then on each physics step checks the
 * scene's hero list and calling list and gives the item to the first unit close enough. Start sets
 * up a minimap warning and pickup icon. Update advances the drop, moves an item off an unwalkable
 * landing spot once, and after 60 seconds hands the item to the first hero. PickItem destroys the
 * object, reports the pickup to the GUI and scene, and marks the entity dead so it acts only once.
 * OnDestroy removes the icon and the scene's reference.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GameDropItem : GameEntity
{
    /// <summary>
    /// Compared against a squared distance, so the pick radius is 2 units.
    /// </summary>
    private const float PickDistance = 4f;
    private const float DisappearTime = 60.0f;
    [HideInInspector]
    public int DropItemLogicId;

    private float m_disappearTimer;
    private GameObject m_miniMapItemIcon;
    private bool m_collisionTested;
    private Vector3 m_originalPos;

    private ParabolaLogic m_dropLogic = new ParabolaLogic();
    public GameDropItem()
    {
        
    }
     
    public override void Start()
    {
        base.Start();
        GUICopy copy = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUICopy>();
        copy.StartMiniMapWarning(transform.position);
        m_miniMapItemIcon = copy.CreateItemPickIcon(transform.position);
        m_disappearTimer = DisappearTime;
        m_dropLogic.Init(transform, 0.5f, 3.0f, 10.0f, transform.forward);
        // Kept so a landing spot that cannot be walked on can be reset to the spawn point.
        m_originalPos = transform.position;

    }

    public  void FixedUpdate()
    {

       

        // No pickup while the drop animation runs, and short copies skip proximity pickup
        // entirely.
        if (!m_dropLogic.IsPlayDone())
        {
            return;
        }
        if (GUIFightHero.CurrCopyConfig!= null && GUIFightHero.CurrCopyConfig.IsShortCopy())
        {
            return;
        }
        FightScene scene = AbsScene.GetInstance<FightScene>();
        PickGameChaList(scene, scene.GetHeroList());
        PickGameChaList(scene, scene.GetCallingList());

    }

    void PickGameChaList(FightScene _scene, IList _list)
    {
        // Each element is cast to GameHero; the break means only the first unit in range picks the
        // item up.
        foreach (GameHero _hero in _list)
        {
            Vector3 displacm = _hero.transform.localPosition - transform.localPosition;
            if (displacm.sqrMagnitude < PickDistance)
            {
                PickItem(_scene, _hero, false);
                break;
            }
        }
    }

    public void PickItem(FightScene _scene, GameHero _hero, bool _dropItemPosShow)
    {
        // The Die state guards against a second pickup, since Unity's Destroy takes effect only at
        // the end of the frame.
        if (State != ChaState.Die)
        {
            GameObject.Destroy(gameObject);
            GUICopy copy = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUICopy>();
            // The item passes itself to the GUI only when its drop position should be shown.
            copy.PickItem(DropItemLogicId, _hero, _dropItemPosShow ? this : null);
            _scene.GetPickedItemList().Add(DropItemLogicId);
            State = ChaState.Die;
        }
    }

    public override void Update()
    {
        base.Update();
        if (!m_dropLogic.Update())
        {
            return;
        }

        if (CopyScene.IsPauseState())
        {
            return;
        }
        if (Singleton<Globals>.Instance.MGUIManager.IsCreatedWindow<GUISceneMovie>())
            return;

        // The landing position is checked once; if the pathing grid says it cannot be moved onto,
        // the item returns to its spawn point.
        if (!m_collisionTested)
        {
            m_collisionTested = true;
            Vector3 p = transform.position;
            if (!Singleton<Globals>.Instance.MFindWayPoint.CanMove(p))
            {
                transform.position = m_originalPos;
            }
        }
        m_disappearTimer -= Time.deltaTime;
        if (m_disappearTimer <= 0.0f)
        {
            FightScene scene = AbsScene.GetInstance<FightScene>();
            // On timeout the item goes to the first hero, with its position shown.
            PickItem(scene, scene.GetHeroList()[0], true);
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        if (m_miniMapItemIcon != null)
        {
            GameObject.Destroy(m_miniMapItemIcon);
            m_miniMapItemIcon = null;
        }

        FightScene scene = AbsScene.GetInstance<FightScene>();
        if (scene != null)
        {
            // Keeps the scene's dropped-item list from holding a destroyed item.
            scene.GetDroppedItemList().Remove(this);
        }

    }

    public override void  OnBeenAttacked(GameCha _who, HitWeapon _how)
    {
        
    }
	
    public override float GetBloodPercent()
    {
        return 0f;
    }
    public override float GetMaxBlood()
    {
        return 1f;
    }
}

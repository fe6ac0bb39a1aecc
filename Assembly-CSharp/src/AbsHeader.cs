/*
 * Base for screen-space markers that follow a GameEntity: subclasses own a GUI object, and each
 * UpdatePos call places it using GetGUIPos, which projects a point on the entity's collider into
 * GUI space.
 */
using UnityEngine;

public abstract class AbsHeader 
{
    protected GameEntity m_attachEntity;
    public abstract bool IsValid();
    public abstract void UpdatePos();
    public abstract void Destroy();
    protected bool m_topOrFoot = true;
    
    public AbsHeader(GameEntity _entity, bool _topOrFoot = true)
    {
        m_attachEntity = _entity;
        m_topOrFoot = _topOrFoot;
    }
    
    protected Vector3 GetGUIPos()
    {
        Vector3 pos = m_attachEntity.transform.position;
        // True lifts the point to the top of the collider; false moves it back along z by half the
        // collider width.
        if(m_topOrFoot)
        {
            pos.y += m_attachEntity.GetColliderHeight();
        }
        else
        {
            pos.z -= m_attachEntity.GetColliderWidthHalf();
        }
        
        pos = GUIManager.WorldToGUIPoint(pos, null);
        pos.z = 11f;
        return pos;
    }
}

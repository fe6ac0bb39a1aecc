/*
 * Places a campaign sign prefab under the shared header panel and keeps it at a fixed offset from
 * the entity's foot anchor. The caller runs UpdatePos each frame and calls Destroy once, after
 * which IsValid is false and updates do nothing.
 */
using UnityEngine;

public class CampaignExHeader : AbsHeader
{
    private GameObject m_obj;
    
    public CampaignExHeader(GameEntity _entity) : base(_entity, false)
    {
        m_obj = GameObject.Instantiate(Singleton<Globals>.Instance.MEffectManager.CampaignExSignPrefab) as GameObject;
        m_obj.transform.parent = Singleton<Globals>.Instance.MGUIManager.MUIHeaderPanel.transform;
        m_obj.transform.localScale = Vector3.one;
    }
    
    public override void Destroy()
    {
        if(IsValid())
        {
            GameObject.Destroy(m_obj);
            m_obj = null;
        }
    }
    
    public override bool IsValid()
    {
        return m_obj != null;
    }
    
    public override void UpdatePos()
    {
        if(IsValid())
        {
            Vector3 pos = GetGUIPos();
            pos.x += 140f;
            pos.y -= 70f;
            m_obj.transform.localPosition = pos;
        }
    }
    
}

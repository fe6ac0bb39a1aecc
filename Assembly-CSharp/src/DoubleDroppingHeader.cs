/*
 * Shows a drop-rate sign, labelled X followed by the rate, beside an entity's foot anchor under
 * the shared header panel. UpdatePos repositions it on each call until Destroy removes the object.
 */
using UnityEngine;

public class DoubleDroppingHeader : AbsHeader
{
    private UILabel m_rateLabel;
    private GameObject m_obj;
    
    public DoubleDroppingHeader(GameEntity _entity, int _rate) : base(_entity, false)
    {
        m_obj = GameObject.Instantiate(Singleton<Globals>.Instance.MEffectManager.DoubleDroppingSignPrefab) as GameObject;
        m_obj.transform.parent = Singleton<Globals>.Instance.MGUIManager.MUIHeaderPanel.transform;
        m_obj.transform.localScale = Vector3.one;
        // Takes the first UILabel found, inactive children included, so the prefab must contain
        // one or the indexing throws.
        m_rateLabel = m_obj.GetComponentsInChildren<UILabel>(true)[0];
        m_rateLabel.text = "X"+_rate;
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
            pos.x -= 100f;
            pos.y += 30f;
            m_obj.transform.localPosition = pos;
        }
    }
}

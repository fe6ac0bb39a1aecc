/*
 * Base behaviour for scene entities. It measures the attached collider once in Awake, keeps a list
 * of header objects and a list of timed effects parented to the entity, and holds a simple state
 * that decides whether the entity can be attacked. Start adds a blood header in copy scenes and a
 * minimap header in fight scenes. LateUpdate moves every header and drops those that report
 * themselves invalid, and OnDestroy destroys the rest. Update counts down the follow effects,
 * while subclasses supply hit handling and blood values.
 */
using UnityEngine;
using System.Collections.Generic;
using pdata;

public abstract class GameEntity : MonoBehaviour
{
    public enum ChaState
    {
        Freez,
        Idle,
        Move,
        Attack,
        Die,
    }

    /// <summary>
    /// Cached collider extents in world units, filled by CalculateColliderSize. They stay zero
    /// until Awake runs, or when the collider is neither a box nor a CharacterController.
    /// </summary>
    private float m_colliderHeight;
    private float m_colliderHeightHalf;
    private float m_colliderWidth;
    private float m_colliderWidthHalf;

    private ChaState m_state = ChaState.Idle;
    protected List<AbsHeader> m_headerList = new List<AbsHeader>();

    public ChaState State
    {
        get { return m_state; }
        set { m_state = value; }
    }

    public virtual void Awake()
    {
        CalculateColliderSize();
    }

    public virtual void Start()
    {
        if (AbsScene.IsCopyScene())
        {
            AddHeader(new Blood(this));
        }

        if (AbsScene.IsInFightScene())
        {
            AddHeader(new MiniMapHeader(this));
        }
    }

    public void AddHeader(AbsHeader _header)
    {
        m_headerList.Add(_header);
    }

    /// <summary>
    /// Each header's Destroy runs before the list is emptied, so the list never holds headers that
    /// have already been destroyed.
    /// </summary>
    public void DestroyHeaders()
    {
        foreach (AbsHeader header in m_headerList)
        {
            header.Destroy();
        }
        m_headerList.Clear();
    }

    public virtual void OnDestroy()
    {
        DestroyHeaders();
    }

    /// <summary>
    /// Height runs from the pivot to the top of the collider, times the world scale. For example, a
    /// box with center.y 1 and size.y 2 under lossyScale.y 1.5 gives (1 + 1) * 1.5 = 3. Any other
    /// collider type leaves width and height unchanged, and only the half height is recomputed.
    /// </summary>
    protected void CalculateColliderSize()
    {
        Collider col = gameObject.GetComponent<Collider>();
        if (col is BoxCollider)
        {
            BoxCollider boxCol = (BoxCollider)col;
            m_colliderWidth = boxCol.size.x * transform.lossyScale.x;
            m_colliderWidthHalf = m_colliderWidth / 2f;
            m_colliderHeight = (boxCol.center.y + boxCol.size.y / 2f) * transform.lossyScale.y;
        }
        else if (col is CharacterController)
        {
            CharacterController ctrlCol = (CharacterController)col;
            m_colliderWidthHalf = ctrlCol.radius * transform.lossyScale.x;
            m_colliderWidth = m_colliderWidthHalf * 2f;
            m_colliderHeight = (ctrlCol.center.y + ctrlCol.height / 2f) * transform.lossyScale.y;

            // When the controller's center height equals its radius, the center is raised by 0.01
            // on the component itself, not only in the cached values.
            if (Utils.FloatEquals(ctrlCol.center.y, ctrlCol.radius))
            {
                ctrlCol.center = ctrlCol.center + new Vector3(0f, 0.01f, 0f);
            }
        }
        m_colliderHeightHalf = m_colliderHeight * 0.5f;
    }

    public virtual void Update()
    {
        UpdateFollowEff();
    }

    public void LateUpdate()
    {
        UpdateHeaderPos();
    }

    /// <summary>
    /// An invalid header is removed only after its UpdatePos call this frame. The index steps back
    /// after RemoveAt so the element that slides into slot i is not skipped.
    /// </summary>
    private void UpdateHeaderPos()
    {
        for (int i = 0; i < m_headerList.Count; i++)
        {
            m_headerList[i].UpdatePos();

            if (!m_headerList[i].IsValid())
            {
                m_headerList.RemoveAt(i);
                i--;
            }
        }
    }

    /// <summary>
    /// Dead and frozen entities are excluded, and every other state, including Move and Attack,
    /// counts as a valid target.
    /// </summary>
    public virtual bool CanBeAttackTarget()
    {
        if (State == GameEntity.ChaState.Die)
        {
            return false;
        }

        if (State == GameEntity.ChaState.Freez)
        {
            return false;
        }

        return true;
    }

    public float GetColliderWidth()
    {
        return m_colliderWidth;
    }

    public float GetColliderWidthHalf()
    {
        return m_colliderWidthHalf;
    }

    public float GetColliderHeight()
    {
        return m_colliderHeight;
    }

    public float GetColliderHeightHalf()
    {
        return m_colliderHeightHalf;
    }

    public abstract void OnBeenAttacked(GameCha _who, HitWeapon _how);

    public abstract float GetBloodPercent();
    public abstract float GetMaxBlood();

    public class FollowEffect
    {
        public GameObject EffObject;
        public float DestroyTimer = 0f;
        public float DestroyTimeLength = 0f;
    }
    protected List<FollowEffect> m_followEffList = new List<FollowEffect>();

    /// <summary>
    /// The effect is reparented to this entity, placed at its pivot and scaled uniformly to the
    /// collider width, so a width of 0.8 gives a scale of (0.8, 0.8, 0.8). A length of zero or less
    /// is never counted down, and that effect stays until something else destroys it.
    /// </summary>
    public FollowEffect AddFollowEffect(GameObject _obj, float _destroyTimeLength)
    {
        FollowEffect effItem = new FollowEffect();
        effItem.EffObject = _obj;
        effItem.DestroyTimeLength = _destroyTimeLength;

        effItem.EffObject.transform.parent = transform;
        effItem.EffObject.transform.localPosition = Vector3.zero;

        float chaWidth = GetColliderWidth();
        effItem.EffObject.transform.localScale = new Vector3(chaWidth, chaWidth, chaWidth);

        m_followEffList.Add(effItem);

        return effItem;
    }

    /// <summary>
    /// Only effects with a positive length accumulate deltaTime. When the timer reaches the length,
    /// the object is destroyed and the entry removed, with the index stepped back so the next entry
    /// is not skipped.
    /// </summary>
    private void UpdateFollowEff()
    {
        for (int i = 0; i < m_followEffList.Count; i++)
        {
            FollowEffect cEffItem = m_followEffList[i];

            if (cEffItem.DestroyTimeLength > 0)
            {
                cEffItem.DestroyTimer += Time.deltaTime;
                if (cEffItem.DestroyTimer >= cEffItem.DestroyTimeLength)
                {
                    Destroy(cEffItem.EffObject);
                    m_followEffList.RemoveAt(i);
                    i--;
                    continue;
                }
            }

        }
    }


}

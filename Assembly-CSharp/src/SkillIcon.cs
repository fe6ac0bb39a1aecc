/*
 * Displays one skill slot: an icon sprite, a level label, a lock overlay, a start-point label and
 * a max-level marker. InitIcon binds an existing GameSkill, keeps the child BoxCollider size and
 * the parent UI camera, and then redraws the slot. InitSkillLevel either builds or re-inits the
 * skill from a level, or, with no level, shows the configured icon for SkillIdForGUI as level 0.
 * SetEnableTips makes a held press show the skill's description.
 */
using UnityEngine;
using pdata;

public class SkillIcon : MonoBehaviour
{
    public UISprite Icon;
    public UILabel Level;
    public UISprite Lock;
    public UILabel StartPoint;
    public int SkillIdForGUI;
    public UISprite MaxSprite;

    public GameSkill SkillAttr
    {
        get { return m_skill; }
    }

    public Vector3 BoxColliderSize
    {
        get { return m_boxColliderSize; }
    }

    private GameSkill m_skill = null;
    private Camera m_uiCamera;
    private Vector3 m_boxColliderSize;

    /// <summary>
    /// Assigning onPress replaces any press handler already on this object, and passing false
    /// removes it.
    /// </summary>
    public void SetEnableTips(bool _enable)
    {
        if (_enable)
        {
            UIEventListener.Get(gameObject).onPress = SkillIconPress;
        }
        else
        {
            UIEventListener.Get(gameObject).onPress = null;
        }
    }

    public virtual void InitIcon(GameSkill _skill)
    {
        this.m_skill = _skill;
        // A BoxCollider must exist on this object or a child; SkillPopupPrompt uses its size to
        // place the popup.
        m_boxColliderSize = GetComponentInChildren<BoxCollider>().size;
        
        // Lock and StartPoint are optional here, but InitSkillLevel uses them without checks.
        if(Lock != null)
            Lock.gameObject.SetActive(false);
        if(StartPoint != null)
            StartPoint.gameObject.SetActive(false);

        if (m_uiCamera == null)
        {
            m_uiCamera = Utils.FindParentCamera(transform);
        }

        RefreshIcon();
    }

    public void InitSkillLevel(SkillLevel _level, bool _incState=false, bool _hideLock=false)
    {
        // Cyan marks the increased state and gray the normal one, in both branches below.
        Level.ColorType = _incState ? UILabel.UIColorType.Cyan : UILabel.UIColorType.Gray;

        if (_level != null)
        {
            // The first call creates the GameSkill, and later calls re-init the same object.
            if (m_skill == null)
            {
                m_skill = new GameSkill(_level, null, null);
            }
            else
            {
                m_skill.Init(_level);
            }

            RefreshIcon();

            Lock.gameObject.SetActive(false);
            StartPoint.gameObject.SetActive(false);
            Icon.color = new Color(1, 1, 1, 1);
        }
        else
        {
            // With no level the slot shows 0 and takes its icon from the config for SkillIdForGUI.
            GUIManager.SetText(Level, "0");

            if (_hideLock)
            {
                Icon.color = new Color(1, 1, 1, 1.0f);
                Lock.gameObject.SetActive(false);
            } 
            else
            {
                Icon.color = new Color(1, 1, 1, 0.5f);
                Lock.gameObject.SetActive(true);
            }

            MaxSprite.gameObject.SetActive(false);

            SkillConfig sc = ConfigBase.GetConfig<SkillConfig>(SkillIdForGUI);
            Icon.spriteName = sc.Icon;

            // The label shows only for values above 1: a start point of 3 shows "3", and 1 or 0
            // hides it.
            int startPoint = sc.GetStartPoint(0);
            if (startPoint > 1)
            {
                StartPoint.gameObject.SetActive(true);
                StartPoint.text = startPoint.ToString();
            }
            else
            {
                StartPoint.gameObject.SetActive(false);
            }
        }
    }

    public bool IsLocked()
    {
        // Uses activeSelf, so a lock hidden only through an inactive parent still counts as
        // locked.
        return Lock != null && Lock.gameObject.activeSelf;
    }

    private void SkillIconPress(GameObject _go, bool _pressOrUp)
    {
        // Press down shows the description for the current level next to Icon, and release clears
        // it.
        if (_pressOrUp)
        {
            if (SkillAttr != null && SkillAttr.SkillAttr != null)
                Singleton<Globals>.Instance.MGUIManager.ShowTips(SkillAttr.SkillAttr.GetSkillFullDesc(SkillAttr.Level), Icon);
        }
        else
        {
            Singleton<Globals>.Instance.MGUIManager.ShowTips(null, null);
        }
    }

    private void RefreshIcon()
    {
        Icon.spriteName = m_skill.SkillAttr.Icon;
        GUIManager.SetText(Level, m_skill.Level.ToString());

        // The marker appears only when no item is attached, MaxLevel is nonzero and Level has
        // reached it. With MaxLevel 5, level 5 shows it and level 4 hides it.
        if (m_skill.AttachItemAttr == null)
            MaxSprite.gameObject.SetActive(m_skill.SkillAttr.MaxLevel == 0 ? false : !(m_skill.Level < m_skill.SkillAttr.MaxLevel));
        else
            MaxSprite.gameObject.SetActive(false);
    }
}

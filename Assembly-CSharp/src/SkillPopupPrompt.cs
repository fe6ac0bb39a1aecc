/*
 * Shows a tooltip panel for a SkillIcon. Awake hides the panel and lets any press on ColliderBG
 * hide it again. SetSkillPrompt fills the text, sizes the background to fit and places the panel
 * beside the icon, and null hides it.
 */
using UnityEngine;

public class SkillPopupPrompt : MonoBehaviour
{
    public UISprite BG;
    public UISprite ColliderBG;
    public UILabel Text;

    public void Awake()
    {
        UIEventListener.Get(ColliderBG.gameObject).onPress = (go, b) => { gameObject.SetActive(false); };
        gameObject.SetActive(false);
    }

    public void SetSkillPrompt(SkillIcon _skill)
    {
        if (_skill != null)
        {
            gameObject.SetActive(true);

            string propmt;
            // An attached item marks a gem, shown as its coloured name and then its description on
            // the next line.
            if (_skill.SkillAttr.AttachItemAttr == null)
            {
                // skill
                propmt = _skill.SkillAttr.SkillAttr.GetSkillFullDesc(_skill.SkillAttr.Level);
            }
            else
            {
                // gem
                ItemConfig ic = ConfigBase.GetConfig<ItemConfig>(_skill.SkillAttr.AttachItemAttr.LogicID);
                propmt = ic.GetItemNameWithColor(_skill.SkillAttr.AttachItemAttr.Level, _skill.SkillAttr.AttachItemAttr.Stage) + "\n" + ic.GetItemDesc(_skill.SkillAttr.AttachItemAttr, null, null, null);
            }

            Text.text = propmt;

            // Pads the background 15 by 25 around the text, so a 200x40 text gives a scale of
            // 215x65.
            Vector3 size = Text.pixelSize;
            size.x += 15;
            size.y += 25;
            size.z = 1f;
            BG.transform.localScale = size;

            // Offsets the panel from the icon by half the collider size (+x, +y), scaled by the
            // panel's world scale.
            Vector3 pos = _skill.BoxColliderSize / 2;
            pos.x *= transform.lossyScale.x;
            pos.y *= transform.lossyScale.y;
            pos = _skill.transform.position + pos;
            pos.z = 0;
            transform.position = pos;
        }
        else
        {
            gameObject.SetActive(false);
        }
    }
}

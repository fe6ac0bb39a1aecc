/*
 * Shows a floating damage number over a hit entity. SetNumber builds the number's sprites with
 * PrepareNumber under the GUI header panel, picks its colour and scale, and starts MoveRoutine.
 * That coroutine first flies the number away from the attacker's screen position while it grows,
 * then fades it out while it keeps tracking the target. Finally it destroys this component, and
 * OnDisable then removes the sprite object. Calling SetNumber again first clears any number still
 * on screen.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// 这是被攻击数字的表现层
/// 有两个效果：1.向上移动一定距离，2.在数字后出现
/// 参考LOL
/// </summary>
public class HitNumberHeader : MonoBehaviour 
{
    private const float FlyTime = 0.75f;
    private const float DisappearTime = 0.75f;

    private const float FlyDistance = 100.0f;
    private const float UpDistance = 30.0f;

    public GameEntity Attacker
    {
        get
        {
            return m_attacker;
        }
    }

    public int NumberValue
    {
        get
        {
            return m_numberValue;
        }
    }

    /// <summary>
    /// Only the public Start method sets this flag; nothing in this class clears it.
    /// </summary>
    public bool Started
    {
        get
        {
            return m_started;
        }
    }

    public void Start()
    {
        m_started = true;
    }

    /// <summary>
    /// Lays out a sign sprite followed by one digit sprite per decimal digit, reusing the prefab's
    /// child sprites in order. Each sprite is sized to its atlas sprite, and each digit is centred
    /// after the previous one. Children beyond the digit count are hidden. The caller owns the
    /// returned object, which starts at zero scale.
    /// </summary>
    public static GameObject PrepareNumber(int _number, Transform _parent, UILabel.UIColorType _minusColor, UILabel.UIColorType _plusColor)
    {
        var t_header = (GameObject)GameObject.Instantiate(Singleton<Globals>.Instance.MEffectManager.HitNumberPrefab);
        t_header.transform.parent = _parent;
        t_header.transform.localScale = Vector3.zero;

        UISprite[] t_sprites = t_header.GetComponentsInChildren<UISprite>(true);

        var t_atlas = t_sprites[0].atlas;

        Color t_color;
        // Non-negative values use the "NumberChar/_" sprite and the first colour. Negative values
        // are negated so that only digits follow, and use the "+" sprite and the second colour.
        if (_number >= 0)
        {
            t_sprites[0].spriteName = "NumberChar/_";
            t_color = UILabel.ParseColorType(_minusColor);
        }
        else
        {
            _number = -_number;
            t_sprites[0].spriteName = "NumberChar/+";
            t_color = UILabel.ParseColorType(_plusColor);
        }

        UIAtlas.Sprite t_spriteFile = t_atlas.GetSprite(t_sprites[0].spriteName);
        
        t_sprites[0].transform.localScale = new Vector3(t_spriteFile.outer.width, t_spriteFile.outer.height, 1.0f);
        t_sprites[0].color = t_color;
        float t_posX = t_sprites[0].transform.localPosition.x;
        t_posX += t_spriteFile.outer.width * 0.5f;
        // Clamping to five digits keeps the text within the prefab's sprite slots, for example
        // 123456 is shown as 99999.
        if (_number > 99999)
        {
            _number = 99999;
        }
        string t_numberText = _number.ToString();
        // For 250, sprites 1 to 3 get '2', '5' and '0', and every later child sprite is
        // deactivated.
        for (int i = 1; i < t_sprites.Length; ++i)
        {
            if (i < t_numberText.Length + 1)
            {
                t_sprites[i].spriteName = "NumberChar/" + t_numberText[i - 1];
                t_spriteFile = t_atlas.GetSprite(t_sprites[i].spriteName);
                t_posX += t_spriteFile.outer.width * 0.5f;
                t_sprites[i].transform.localPosition = new Vector3(t_posX, 0.0f, 0.0f);
                t_sprites[i].transform.localScale = new Vector3(t_spriteFile.outer.width, t_spriteFile.outer.height, 1.0f);
                t_sprites[i].color = t_color;
                t_posX += t_spriteFile.outer.width * 0.5f;
            }  
            else
            {
                t_sprites[i].gameObject.SetActive(false);
            }
        }

        return t_header;
    }

    public void SetNumber(int _number, GameEntity _attacker, bool _crit)
    {
        // Destroys any previous number and stops its coroutine, so repeated calls never leave two
        // numbers animating.
        OnDisable();

        m_attacker = _attacker;
        m_numberValue = _number;

        m_attachEntity = GetComponent<GameEntity>();
        m_number = PrepareNumber(_number, Singleton<Globals>.Instance.MGUIManager.MUIHeaderPanel.transform, UILabel.UIColorType.NewColor8H, UILabel.UIColorType.NewColor9H);

        m_sprites = m_number.GetComponentsInChildren<UISprite>();
        // m_crit is only ever set to true, so once a critical hit is shown on this component,
        // later numbers also use the critical colour and scale.
        if (_crit)
        {
            m_crit = _crit;
        }
        if (m_crit)
        {
            foreach (var sprite in m_sprites)
            {
                sprite.color = UILabel.ParseColorType(UILabel.UIColorType.NewColor6H);
            }
        }

        Vector3 t_attackerPos = GUIManager.WorldToGUIPoint(_attacker.transform.position + Vector3.up * _attacker.GetColliderHeightHalf());
        Vector3 t_targetPos = GUIManager.WorldToGUIPoint(m_attachEntity.transform.position + Vector3.up * m_attachEntity.GetColliderHeightHalf());

        m_dir = t_targetPos - t_attackerPos;
        m_dir.Normalize();

        m_number.transform.localPosition = t_targetPos;

        // Critical hits use a fixed 1.8 scale. Otherwise scale grows with damage and is capped at
        // 1000: 500 gives t = 0.5 and a scale of 1.55. Negative values give the minimum of 1.1,
        // because Mathf.Lerp clamps t.
        float t_number = m_crit ? 1.8f: Mathf.Lerp(1.1f, 2.0f, Mathf.Min(_number / 1000.0f, 1.0f));
        m_baseScale = new Vector3(t_number, t_number, 1.0f);
        this.StartCoroutine("MoveRoutine");
    }

    private void OnDisable()
    {
        if (m_number != null)
        {
            GameObject.Destroy(m_number);
            m_number = null;
            this.StopCoroutine("MoveRoutine");
        }
    }

    /// <summary>
    /// Runs for FlyTime plus DisappearTime seconds. The target's screen position is recomputed
    /// every frame, so the number follows a moving entity. If attacker and target share a screen
    /// point, m_dir is zero and the number rises without drifting.
    /// </summary>
    private IEnumerator MoveRoutine()
    {
        Vector3 t_offset = Vector3.zero;

        float t_timer = 0.0f;
        while (t_timer < FlyTime)
        {
            t_timer += Time.deltaTime;

            Vector3 t_pos = GUIManager.WorldToGUIPoint(m_attachEntity.transform.position + Vector3.up * m_attachEntity.GetColliderHeightHalf());
            float t_delta = iTween.easeOutQuart(0.0f, HitNumberHeader.FlyDistance, t_timer / HitNumberHeader.FlyTime);

            t_offset = m_dir * t_delta;

            t_pos += t_offset;

            m_number.transform.localPosition = t_pos;
            t_delta = iTween.easeOutQuart(0.0f, 1.0f, t_timer / HitNumberHeader.FlyTime);
            m_number.transform.localScale = m_baseScale * t_delta;

            yield return null;
        }

        // The fade phase keeps the final fly offset and eases alpha on every sprite from 1 to 0.
        t_timer = 0.0f;
        while (t_timer < DisappearTime)
        {
            t_timer += Time.deltaTime;

            Vector3 t_pos = GUIManager.WorldToGUIPoint(m_attachEntity.transform.position + Vector3.up * m_attachEntity.GetColliderHeightHalf());
            float t_delta = iTween.easeOutQuart(1.0f, 0.0f, t_timer / HitNumberHeader.DisappearTime);

            t_pos += t_offset;

            m_number.transform.localPosition = t_pos;
            foreach (var s in m_sprites)
                s.alpha = t_delta;

            yield return null;
        }

        // Removing only this component makes Unity call OnDisable, which destroys the number
        // object.
        GameObject.Destroy(this);           // 删除
    }

    private GameEntity m_attachEntity;
    private Vector3 m_dir;
    private GameObject m_number;
    private UISprite[] m_sprites;
    private bool m_crit;                        // 暴击伤害

    private GameEntity m_attacker;
    private int m_numberValue;
    private bool m_started = false;
    private Vector3 m_baseScale = Vector3.one;
}

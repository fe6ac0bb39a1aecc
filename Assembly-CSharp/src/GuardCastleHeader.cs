/*
 * Screen header that floats over a guarded castle. It shows the guard heroes, a countdown for the
 * grab shield and a flashing button for collecting honor. SetCastleAttr binds it to a castle,
 * builds the hero icons, places it and starts the countdown. Update shows the button once enough
 * time has passed since GuardTime and ticks the countdown, while LateUpdate keeps the header over
 * the castle. Collecting reads per-castle rates from GuardInfoList, which LoadGuardInfo fills and
 * which is indexed by castle copy ID. It then animates the result, resets GuardTime locally and
 * sends a request to the server.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using pdata;

/// <summary>
/// 守护据点上的头顶文字信息，和收集荣誉等功能。
/// </summary>
public class GuardCastleHeader : MonoBehaviour
{
    public UIGrid GuardHeroHeaderParent;
    public Transform CollectHonorPic;
    public UISprite LabelBG;
    public UILabel Label;
    /// <summary>
    /// Shield time left as a float, and the last whole second shown. The label is rewritten only
    /// when the whole second changes.
    /// </summary>
    private float m_grabShieldTimer;
    private int m_grabShieldFormerT;
    private CastleAttr m_castle;
    /// <summary>
    /// Flashing of the collect button. It is switched by EnableFlash and ticked in Update only
    /// while the button is visible.
    /// </summary>
    private FlashLogic m_collectHonorFlash = new FlashLogic(0.5f, 0.3f, 1, 0, true);
    
    public void Awake()
    {
        UIEventListener.Get(CollectHonorPic.gameObject).onClick = delegate(GameObject a)
        { 
            CollectHonor();
        };
        m_collectHonorFlash.AddFlashWidget(CollectHonorPic.GetComponentInChildren<UISprite>());
        m_collectHonorFlash.SetEnableScale(CollectHonorPic, 1, 1.2f, true);
        // Everything starts hidden: the button until Update finds enough guard time, and the label
        // until a shield time is found.
        CollectHonorPic.gameObject.SetActive(false);
        Label.gameObject.SetActive(false);
        LabelBG.gameObject.SetActive(false);
    }

    public bool CanCollectHonor()
    {
        // The button's visibility is itself the "ready to collect" flag.
        return CollectHonorPic.gameObject.activeSelf;
    }

    // {{ Guard Info
    public class GuardInfo
    {
        /// <summary>
        /// Per-castle rates and caps. Honor rates are per guard hero per minute; feat needs a
        /// minimum total hero level.
        /// </summary>
        public float HonorPerMinute;
        public float HonorMax;
        public int MaxGuardHero;
        public float FeatPerMinute;
        public float FeatMax;
        public int FeatMinTotalLevel;
    }

    public static List<GuardInfo> GuardInfoList = new List<GuardInfo>();
    // }}

    public void SetCastleAttr(CastleAttr _castle)
    {
        // Clears the icons of any castle bound before.
        for (int i = 0; i < GuardHeroHeaderParent.transform.childCount; i ++)
        {
            Object.Destroy(GuardHeroHeaderParent.transform.GetChild(i).gameObject);
        }
        m_castle = _castle;
        CopyCompleteAttr t_copy = Singleton<GameDataManager>.Instance.GetCopyCompleteAttr(m_castle.CastleCopyID);
        // With no copy data the header is hidden, but it is still reparented below.
        if (t_copy != null)
        {
            gameObject.SetActive(true);
            foreach (string t_heroId in t_copy.GuardHeroes)
            {
                FightHeroItem t_heroItem = (FightHeroItem)Object.Instantiate(Singleton<Globals>.Instance.MEffectManager.FightHeroItemPrefab);
                // The collider is turned off, so these icons are display only and take no clicks.
                t_heroItem.collider.enabled = false;
                t_heroItem.HeroData = Singleton<GameDataManager>.Instance.GetHero(t_heroId);
                t_heroItem.transform.parent = GuardHeroHeaderParent.transform;
                t_heroItem.transform.localScale = Vector3.one;
            }
            GuardHeroHeaderParent.Reposition();
            // Called directly so the header is placed now rather than on the next frame.
            LateUpdate();
            RefreshGrabShieldTime();
        }
        else
        {
            gameObject.SetActive(false);
        }
        transform.parent = Singleton<Globals>.Instance.MGUIManager.MUIHeaderPanel.transform;
        transform.localScale = Vector3.one;
    }

    public void RefreshGrabShieldTime()
    {
        CopyCompleteAttr t_copy = Singleton<GameDataManager>.Instance.GetCopyCompleteAttr(m_castle.CastleCopyID);
        PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();    
        // Only called after t_copy was found non-null in SetCastleAttr. A GrabETime of 0 means no
        // shield.
        if (t_copy.GrabETime != 0)
        {
            // Each shield honor adds an hour. Example: GrabETime 1000 and 2 honors give an end of
            // 8200; at server time 5000 the label shows 3200 seconds.
            int t_graspEnd = t_copy.GrabETime + t_entry.GrabShieldHonors * 3600;
            int t_serverTime = Singleton<Globals>.Instance.MStart.GetServerGMTTime();
            if (t_graspEnd > t_serverTime)
            {
                m_grabShieldFormerT = t_graspEnd - t_serverTime;
                Label.gameObject.SetActive(true);
                LabelBG.gameObject.SetActive(true);
                Label.text = LocalText.GetString(3425, Utils.TimeStampFormat(m_grabShieldFormerT));
                // The background is sized to the label's pixel size plus 10 pixels of padding on
                // each axis.
                Vector3 t_scale = Label.pixelSize + new Vector2(10, 10);
                t_scale.z = 1; 
                LabelBG.transform.localScale = t_scale;
                m_grabShieldTimer = m_grabShieldFormerT;
            }
        }
    }

    private void CalcCollectHonorFeat(CopyCompleteAttr _copy, out int _honor, out int _feat)
    {
        GuardInfo t_info = GuardInfoList[m_castle.CastleCopyID];
        float t_attenRate = t_info.HonorPerMinute;
        // 时间
        int t_serverTime = Singleton<Globals>.Instance.MStart.GetServerGMTTime();
        // Integer division rounds down to whole minutes. Example: 130 seconds with 2 honor per
        // minute and 3 heroes gives 2 minutes and 12 honor, capped at HonorMax.
        int t_passedMinute = (t_serverTime - _copy.GuardTime) / 60;
        // 人数
        t_attenRate *= _copy.GuardHeroes.Count;
        _honor = (int)Mathf.Min(t_info.HonorMax, t_attenRate * t_passedMinute);
        int t_totalLevel = 0;
        foreach (string t_heroId in _copy.GuardHeroes)
        {
            Hero t_hero = Singleton<GameDataManager>.Instance.GetHero(t_heroId);
            t_totalLevel += t_hero.Attrs.Level;
        }
        if (t_totalLevel >= t_info.FeatMinTotalLevel)
        {
            // Feat time runs from GuardTimeFeat, which CollectHonor does not reset on the client.
            t_passedMinute = (t_serverTime - _copy.GuardTimeFeat) / 60;
            _feat = (int)Mathf.Min(t_info.FeatMax, t_info.FeatPerMinute * t_passedMinute);
        }
        else
        {
            _feat = 0;
        }
    }

    public void CollectHonor()
    {
        // 拿荣誉
        int t_getHonor, t_getFeat;
        CopyCompleteAttr t_copy = Singleton<GameDataManager>.Instance.GetCopyCompleteAttr(m_castle.CastleCopyID);
        // Worked out before GuardTime is reset below, since the amounts depend on it.
        CalcCollectHonorFeat(t_copy, out t_getHonor, out t_getFeat);
        // 动画，显示散发开来的荣誉發向左上
        CollectAnimate(t_getFeat > 0);

        // 隐藏箭头
        m_collectHonorFlash.EnableFlash = false;
        CollectHonorPic.gameObject.SetActive(false);
        // 获得荣誉、功勋
        string t_desc = "+" + t_getHonor;
        if (t_getFeat > 0)
        {
            // Feat goes on its own line, wrapped in a colour tag and closed with [-].
            t_desc += "\n" + UILabel.ParseColorTypeTagString(UILabel.UIColorType.NewColor3H) + "+" + t_getFeat + "[-]";
        }
        LabelHeader t_label = new LabelHeader(m_castle, t_desc, UILabel.UIColorType.NewColorWhite, 0, 3);
        m_castle.AddHeader(t_label);
        // Resetting the time locally hides the button for the next 180 seconds of Update checks.
        t_copy.GuardTime = Singleton<Globals>.Instance.MStart.GetServerGMTTime();

        // 与服务器通信采集据点，这个伤不起啊，服务器也要计算，万一客户端和服务器不同步咋办。。
        Singleton<NetSender>.Instance.Request_C2GS_GuardCollect(m_castle.CastleCopyID);
    }

    /// <summary>
    /// 星星火花飞向左上。物体消耗。
    /// </summary>
    private void CollectAnimate(bool _hasFeat)
    {
        // Flies a copy of the button, so the real one can be hidden at once.
        GameObject t_flyPicParent = (GameObject)Object.Instantiate(CollectHonorPic.gameObject);
        t_flyPicParent.transform.parent = Singleton<Globals>.Instance.MGUIManager.MUIHeaderPanel.transform;
        t_flyPicParent.transform.position = CollectHonorPic.position;
        t_flyPicParent.transform.localScale = Vector3.one;
        UISprite t_sprite = t_flyPicParent.GetComponentInChildren<UISprite>();
        t_sprite.alpha = 1;
        float t_animationTime = 0.5f;

        // First a bounce up to 1.5× over 0.5 s. In the callback the copy moves to the main
        // window's honor icon while shrinking to 0.3×, and is then destroyed.
        Hashtable t_hash = iTween.Hash("scale", new Vector3(1.5f, 1.5f, 1), "time", t_animationTime, "easetype", iTween.EaseType.easeInOutBounce);
        iTween.ScaleTo(t_flyPicParent, t_hash, null, delegate()
        {
            GUIMain t_main = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIMain>();
            Camera t_camera = Utils.FindParentCamera(Singleton<Globals>.Instance.MGUIManager.MUIHeaderPanel.transform);
            // The icon's screen position is turned back into a world position under the header
            // panel's camera, so the copy flies in the same space.
            Vector3 t_target = GUIManager.ScreenPosToGUIWorldPos(GUIManager.GetUIScreenPos(t_main.HonorIcon), t_camera);
            iTween.MoveTo(t_flyPicParent, t_target, t_animationTime, null, delegate()
            {
                Object.Destroy(t_flyPicParent);

                GUIManager.ScaleSpriteAnimation(t_main.HonorIcon, 1.3f, t_animationTime, null);
                // The feat icon pulses only when feat was gained.
                if (_hasFeat)
                {
                    GUIManager.ScaleSpriteAnimation(t_main.FeatIcon, 1.3f, t_animationTime, null);
                }
                Singleton<Globals>.Instance.MAudioManager.PlayUISound(AudioManager.UISoundEnum.GatherHonor);
            });
            iTween.ScaleTo(t_flyPicParent, new Vector3(0.3f, 0.3f, 1), t_animationTime, null, null);
        });
    }

    public void Update()
    {
        if (m_castle != null)
        {
            if (!CollectHonorPic.gameObject.activeSelf)
            {
                // 据点数据
                CopyCompleteAttr t_copy = Singleton<GameDataManager>.Instance.GetCopyCompleteAttr(m_castle.CastleCopyID);
                // 时间
                int t_serverTime = Singleton<Globals>.Instance.MStart.GetServerGMTTime();
                // The difference is in seconds, so 180 means three minutes of guarding.
                int t_passedMinute = t_serverTime - t_copy.GuardTime;
                if (t_passedMinute > 180)
                {
                    CollectHonorPic.gameObject.SetActive(true);
                    m_collectHonorFlash.EnableFlash = true;
                }
            }
            else
            {
                m_collectHonorFlash.Update();
            }
        }

        if (m_grabShieldTimer > 0)
        {
            m_grabShieldTimer -= Time.deltaTime;
            // Only whole seconds are compared, so the text changes at most once per second.
            int t_floor = Mathf.FloorToInt(m_grabShieldTimer);
            if (m_grabShieldFormerT != t_floor)
            {
                m_grabShieldFormerT = t_floor;
                Label.text = LocalText.GetString(3425, Utils.TimeStampFormat(m_grabShieldFormerT));
            }
        }
        else
        {
            // Once the countdown has run out, the label and its background are hidden.
            if (Label.gameObject.activeSelf)
            {
                Label.gameObject.SetActive(false);
                LabelBG.gameObject.SetActive(false);
            }
        }
    }

    public void LateUpdate()
    {
        if (m_castle != null)
        {
            Vector3 t_pos = m_castle.transform.position;
            // Raised by the collider height along the castle's up axis, so the header sits on top
            // of the model.
            t_pos += m_castle.transform.up * m_castle.GetColliderHeight();
            t_pos = GUIManager.WorldToGUIPoint(t_pos);
            transform.localPosition = t_pos;
        }
    }

    public static void LoadGuardInfo(PlayerEntry _entry)
    {
        // Cleared first so a reload replaces the list. Each entry needs six comma fields, and
        // floats are parsed with the invariant culture's dot decimal separator.
        GuardInfoList.Clear();
        foreach (string t_str in _entry.GuardNPCParam)
        {
            string[] t_strs = t_str.Split(',');
            GuardInfo t_info = new GuardInfo();
            t_info.HonorPerMinute = float.Parse(t_strs[0], CultureInfo.InvariantCulture);
            t_info.HonorMax = float.Parse(t_strs[1], CultureInfo.InvariantCulture);
            t_info.MaxGuardHero = int.Parse(t_strs[2]);
            t_info.FeatPerMinute = float.Parse(t_strs[3], CultureInfo.InvariantCulture);
            t_info.FeatMax = float.Parse(t_strs[4], CultureInfo.InvariantCulture);
            t_info.FeatMinTotalLevel = int.Parse(t_strs[5]);
            // Entries keep the order of GuardNPCParam, and CalcCollectHonorFeat looks them up by
            // CastleCopyID as a list index.
            GuardInfoList.Add(t_info);
        }
    }
}

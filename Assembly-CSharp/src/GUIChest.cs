/*
 * Drives the chest screen, where each chest widget offers a number of free opens and then paid
 * opens costing gold or honor. ChestData reads the player's client data to decide between free and
 * paid state, shows the matching text, and sends the open request. A paid open asks for
 * confirmation first, or points the player to buying more when they cannot afford it. GUIChest
 * opens and closes with a scale animation anchored at the castle's position in the main scene.
 * When the server's open result arrives, RewardItems refreshes every chest widget and plays a
 * coroutine. In it, the chest icon flies to the centre along a parabola and the reward slots then
 * spread out one at a time into one or two rows.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using proto;
using pdata;
using ItemAttr = pdata.ItemAttr;
using PlayerEntry = pdata.PlayerEntry;
using PriceData = pdata.PriceData;
using SkillLevel = pdata.SkillLevel;

public class ChestData : MonoBehaviour
{
    public UILabel ChestFreeText;
    public UILabel ChestCostText;
    public UIButton ChestBtn;
    public UISprite ChestIcon;

    #region Private field

    private int m_freeNum;
    private int m_openNum;
    private int m_cost;

    #endregion

    #region Public field

    /// <summary>
    /// True selects the honor fields (free count, open count, cost, rewards), and false selects the
    /// gold ones.
    /// </summary>
    public bool HonorOrGoldChest = false;

    #endregion

    #region Mono

    void Awake()
    {
        UIEventListener.Get(ChestBtn.gameObject).onClick = BtnEvt;
        UIEventListener.Get(ChestIcon.gameObject).onClick = BtnEvt;

        // The counters read in BtnEvt are only as fresh as the last RefreshData call, which is why
        // GUIChest.RewardItems calls it again after every open.
        RefreshData();
    }

    #endregion

    #region Public method

    public void RefreshData()
    {
        PlayerEntry player = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
        // The free-open limit depends on the player's VIP level, through TiLiConfig indexed by
        // Vip.
        PriceData maxFreeChest = player.TiLiConfig[player.Vip].MaxFreeChest;
        if (HonorOrGoldChest)
        {
            m_freeNum = maxFreeChest.Honor;
            m_openNum = player.ChestOpenNum.Honor;
            m_cost = player.ChestHonorCost;
        }
        else
        {
            m_freeNum = maxFreeChest.Gold;
            m_openNum = player.ChestOpenNum.Gold;
            m_cost = player.ChestGoldCost;
        }

        // Example: with 3 free gold opens and 1 used, the button shows the free text with 2
        // remaining of 3, and the cost shows 0. Once opens reach the limit, the widget switches to
        // the paid cost and lists the reward items.
        if (m_openNum < m_freeNum)
        {
            GUIManager.SetText(ChestBtn, 3509);
            ChestFreeText.text = LocalText.GetString(3507, Mathf.Max(0, m_freeNum - m_openNum), m_freeNum);
            ChestCostText.text = "0";
        }
        else
        {
            GUIManager.SetText(ChestBtn, 3510);
            ChestCostText.text = m_cost.ToString();
            List<SkillLevel> reward = HonorOrGoldChest ? player.HonorChestGive : player.GoldChestGive;
            ChestFreeText.text = LocalText.GetString(3508, GUIManager.ComposeItemsString(reward));
        }
    }

    #endregion

    #region Private method

    private void BtnEvt(GameObject _btn)
    {
        if (_btn == ChestBtn.gameObject || _btn == ChestIcon.gameObject)
        {
            // This uses the same free/paid split as RefreshData: the open counter has reached the
            // free limit, so this open costs resources.
            if (m_openNum >= m_freeNum)
            {
                PlayerEntry player = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
                bool enoughResource;
                if (HonorOrGoldChest)
                {
                    enoughResource = player.Honor >= m_cost;
                }
                else
                {
                    enoughResource = player.Gold >= m_cost;
                }

                string resource = LocalText.GetString(HonorOrGoldChest ? 117 : 106);
                if (enoughResource)
                {
                    string promote = LocalText.GetString(3511, m_cost, resource);
                    GUIDialog.PopupYesNoDialog(promote, delegate()
                    {
                        // False marks the paid open; the request is sent only after the player
                        // confirms.
                        Singleton<NetSender>.Instance.Request_C2GS_OpenChest(HonorOrGoldChest, false);
                    }, null);
                }
                else
                {
                    if (HonorOrGoldChest)
                    {
                        // Lacking honor only shows a 3-second text prompt, while lacking gold
                        // opens the pay dialog with the needed amount.
                        Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(LocalText.GetString(3512, resource), UILabel.UIColorType.NothingColor, 3f);
                    }
                    else
                    {
                        Singleton<GameDataManager>.Instance.PopupPayAskDlg(m_cost);
                    }
                }
            }
            else
            {
                // While free opens remain, the request goes out immediately with true and no
                // confirmation.
                Singleton<NetSender>.Instance.Request_C2GS_OpenChest(HonorOrGoldChest, true);
            }
        }
    }

    #endregion
}

public class GUIChest : GUIWindow
{
    #region Public field

    public UIPanel MainPanel;
    public GameObject MainInfoPanel;
    public GameObject Background;

    public UIPanel RewardMainPanel;
    public Transform RewardItemsParent;
    public Transform RewardMoveObj;
    public UISprite RewardChestIcon;
    public UIButton RewardReturnBtn;

    public ChestData[] Chest;

    #endregion

    #region Private field

    private bool m_rewardAnimating = false;
    private Vector3 m_popupPos = Vector3.zero;

    #endregion

    #region Mono

    public override void Awake()
    {
        base.Awake();

        MainScene scene = AbsScene.GetInstance<MainScene>();
        // The chest castle's world position is converted to GUI space once. Both the opening and
        // the background-click animations use it as the anchor point.
        m_popupPos = GUIManager.WorldToGUIPoint(scene.ChestCastle.transform.position, UICamera);

        // 背景绑定响应函数
        UIEventListener.Get(Background.gameObject).onClick = delegate(GameObject _bg)
        {
            // Clicking the background plays ScaleAnimation with false against the same castle
            // point, the counterpart of the call made during Awake.
            ScaleAnimation(false, MainInfoPanel.gameObject, MainPanel, m_popupPos, true);
        };
        ScaleAnimation(true, MainInfoPanel.gameObject, MainPanel, m_popupPos);

        RewardMainPanel.gameObject.SetActive(false);
        UIEventListener.Get(RewardReturnBtn.gameObject).onClick = delegate(GameObject _obj)
        {
            // The return button is ignored while the reward coroutine runs, so the reward panel
            // cannot be hidden mid-animation.
            if (!m_rewardAnimating)
            {
                RewardMainPanel.gameObject.SetActive(false);
            }
        };
    }

    #endregion

    #region Public method

    public void RewardItems(GS2C_OpenChest _protoObj)
    {
        foreach (ChestData data in Chest)
        {
            data.RefreshData();
        }

        // The counts are refreshed before the animation so the widgets behind the reward panel
        // already show the new free/paid state.
        StartCoroutine(RewardAnimation(_protoObj));
    }

    #endregion

    #region Private method

    private List<PackageItemSlot> m_rewardItems = new List<PackageItemSlot>();
    private IEnumerator RewardAnimation(GS2C_OpenChest _protoObj)
    {
        m_rewardAnimating = true;
        RewardMainPanel.gameObject.SetActive(true);
        RewardReturnBtn.gameObject.SetActive(false);

        // Slots from the previous reward are destroyed, so each open shows only its own items.
        foreach (PackageItemSlot slot in m_rewardItems)
        {
            Destroy(slot.gameObject);
        }
        m_rewardItems.Clear();

        float t_moveTime = 1.0f;
        float t_rotAngle = 360.0f;


        // ChestType indexes the Chest array directly, so the array order in the scene has to match
        // the type values sent by the server.
        UISprite t_icon = Chest[_protoObj.ChestType].ChestIcon;
        RewardChestIcon.spriteName = t_icon.spriteName;
        Vector3 t_startPos = ScreenPosToGUIWorldPos(GUIManager.GetUIScreenPos(t_icon));
        // The direction points from the icon's position back to the origin. Its length is the
        // travel distance, so the parabola (with 200 as the last numeric argument) ends at the
        // panel centre.
        Vector3 t_dir = -t_startPos;
        RewardMoveObj.localPosition = t_startPos;
        ParabolaLogic t_rewardChestMove = new ParabolaLogic();
        t_rewardChestMove.Init(RewardMoveObj, t_moveTime, t_dir.magnitude, 200, t_dir.normalized);
        // The flight advances once per frame, and reward slots only appear after it is done.
        while (!t_rewardChestMove.IsPlayDone())
        {
            t_rewardChestMove.Update();
            yield return null;
        }

        PackageItemSlot t_slotPrefab = Singleton<Globals>.Instance.MEffectManager.HeroItemSlotPrefab;
        float t_iconHalfWidth = t_slotPrefab.ItemIcon.transform.localScale.x / 2;

        int t_rowNum = 1;
        // Fewer than 8 rewards use a single row at y = -130. Eight or more are split into two rows
        // at y = -60 and y = -200.
        if (_protoObj.RewardItem.Count >= 8)
        {
            t_rowNum = 2;
        }
        int t_idx = 0;
        Vector3 t_tmp;
        Vector3 t_dest;
        PackageItemSlot t_item;
        for (int i = 0; i < t_rowNum; ++i)
        {
            float t_y = t_rowNum == 1 ? -130 : -60 - i * 140;
            int t_colNum = _protoObj.RewardItem.Count / t_rowNum;
            // With an odd count in two rows, the second row takes the extra item. Example: 9
            // rewards give 4 on the first row and 5 on the second, so t_idx reaches exactly 9.
            if (_protoObj.RewardItem.Count % t_rowNum != 0 && i >= 1)
            {
                ++t_colNum;
            }
            // Rows are centred on x = 0. With 3 columns and half-width h, the slots land at -2h, 0
            // and 2h.
            float t_x = -(t_colNum - 1) * t_iconHalfWidth;
            t_tmp = Vector3.zero;
            for (int j = 0; j < t_colNum; ++j)
            {
                t_dest = new Vector3(t_x, t_y, 0.0f);
                t_x += t_iconHalfWidth * 2;

                t_item = (PackageItemSlot)Instantiate(t_slotPrefab);
                t_item.transform.parent = RewardItemsParent;
                t_item.transform.localScale = Vector3.zero;
                t_item.transform.localPosition = Vector3.zero;
                t_item.SetEnablePressInfo(true);
                ItemAttr t_itemAttr = new ItemAttr();
                // Each reward entry's SkillID becomes the item's logic id and its Level becomes
                // the stack count, while the item level is fixed at 1.
                t_itemAttr.LogicID = _protoObj.RewardItem[t_idx].SkillID;
                t_itemAttr.OverlayNum = _protoObj.RewardItem[t_idx].Level;
                t_itemAttr.Level = 1;
                t_item.ItemData = t_itemAttr;

                // Yielding on each slot's timer makes the slots appear one after another, each
                // taking 0.5 s. Ten rewards therefore take about 5 s after the chest flight.
                yield return StartCoroutine(UpdateTimer(t_moveTime * 0.5f, delegate(float _delta)
                {
                    t_tmp.x = Mathf.Lerp(0.0f, t_dest.x, _delta);
                    t_tmp.y = Mathf.Lerp(0.0f, t_dest.y, _delta);
                    t_tmp.z = 0.0f;
                    t_item.transform.localPosition = t_tmp;

                    // One scratch vector is reused for position, rotation and scale. Each slot
                    // travels from the centre to its place, spins a full turn on z and grows from
                    // 0 to 1 on x and y with z kept at 1.
                    t_tmp.x = 0.0f; t_tmp.y = 0.0f;
                    t_tmp.z = Mathf.Lerp(0.0f, t_rotAngle, _delta);
                    t_item.transform.localEulerAngles = t_tmp;

                    float t_scale = Mathf.Lerp(0, 1.0f, _delta);
                    t_tmp.x = t_scale; t_tmp.y = t_scale; t_tmp.z = 1.0f;
                    t_item.transform.localScale = t_tmp;
                }));
                m_rewardItems.Add(t_item);
                ++t_idx;
            }
        }

        // The return button is shown again only once every slot has landed, and the flag is
        // cleared at the same moment.
        RewardReturnBtn.gameObject.SetActive(true);
        m_rewardAnimating = false;
    }

    #endregion
}

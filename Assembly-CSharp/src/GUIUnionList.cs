/// <summary>
/// Shows a paged, scrollable list of unions and sends the player on to a context menu, a detail
/// view or the union creation panel. Awake hides the three sub-panels, wires the list and button
/// callbacks, and hides the create button when the player's entry already holds a union id. When
/// the view is scrolled near its end, the next page is requested from the server, using the last
/// item's creation time as the cursor. RefreshList then appends the returned items and clears the
/// in-flight flag so that paging can continue. Creating a union is gated first by a completed copy
/// and then by gold.
/// </summary>
public class GUIUnionList : GUIWindowForm
{
    public UIScrollList MainList;
    public UnionListItem UnionListItemPrefab;
    public UIButton      CreateBtn;
    public UnionListMenu ContextMenuObj;
    public UnionListDetail DetailObj;
    public UnionListCreate CreateObj;

    /// <summary>
    /// Set when a page request is sent and cleared by RefreshList, so only one page request is
    /// outstanding at a time.
    /// </summary>
    private bool m_isRequestData;
    /// <summary>
    /// Turned off by RefreshList when a reply holds fewer than PageNum entries, which stops further
    /// scroll requests.
    /// </summary>
    private bool m_canRequestData = true;

    public static readonly int CreateUnionNameMinLength = 4;
    public static readonly int CreateUnionNameMaxLength = 15;
    public static readonly int PageNum = 20;

    public override void Awake()
    {
        base.Awake();

        ContextMenuObj.gameObject.SetActive(false);
        DetailObj.gameObject.SetActive(false);
        CreateObj.gameObject.SetActive(false);

        MainList.SetScrollingEvent(MainListScrollEvent);
        MainList.SetSelectChangeEvent(MainListChangeEvent,false);

        UIEventListener.Get(ContextMenuObj.CheckBtn.gameObject).onClick = BtnEvent;
        UIEventListener.Get(CreateBtn.gameObject).onClick = BtnEvent;
        UIEventListener.Get(DetailObj.gameObject).onClick = BtnEvent;

        //查看是否已加入公会
        var data = GameDataManager.Instance.GetClientData<pdata.PlayerEntry>();
        if (!string.IsNullOrEmpty(data.UnionId))
        {
            CreateBtn.gameObject.SetActive(false);
        }
    }

    public void RefreshList(proto.GS2C_UnionList _proto)
    {
        // A full page suggests more may follow. For example, 20 entries keeps paging on, while 7
        // entries turns it off.
        m_canRequestData = _proto.DataList.Count >= PageNum;
        if (_proto.DataList.Count > 0)
        {
            foreach (var item in _proto.DataList)
            {
                var obj = (UnionListItem)Instantiate(UnionListItemPrefab);
                obj.UnionData = item;

                MainList.AddItem(obj);
            }

            // Items are arranged only when something was added, but the in-flight flag below is
            // cleared even for an empty reply.
            MainList.ArrageItems(false, true);
        }

        m_isRequestData = false;
    }

    public void MainListScrollEvent(float _position)
    {
        // 0.9 triggers once the view is in its last tenth. An empty list never sends a request
        // here.
        if (_position >= 0.9f && MainList.Count > 0 && m_canRequestData && !m_isRequestData)
        {
            // The last item's creation time is the cursor for the next page of PageNum entries.
            var item = (UnionListItem)MainList.GetItem(MainList.Count - 1);
            Singleton<NetSender>.Instance.Request_C2GS_UnionList(item.UnionData.CreateTime, PageNum);

            m_isRequestData = true;
        }
    }

    void MainListChangeEvent(UIListItem _item)
    {
        var item = (UnionListItem)_item;
        // Selecting a row opens the context menu for that union; its CheckBtn then leads to the
        // detail view in BtnEvent.
        ContextMenuObj.ShowMenu(item.UnionData);
    }

    void BtnEvent(UnityEngine.GameObject _btn)
    {
        if (_btn == CreateBtn.gameObject)
        {
            var playerEntry = GameDataManager.Instance.GetClientData<pdata.PlayerEntry>();
            var copyConfig = ConfigBase.sm_copyConfigList[playerEntry.UnionCreatorMinCopyIdx];
            if (GameDataManager.Instance.IsCopyCompleted(copyConfig._id) == false)
            {
                //请先完成xx(章_小节)后解锁此功能  
                string copyName = copyConfig.GetFullName();
                string prompt = LocalText.GetString(6010, new object[] { copyName });
                Singleton<Globals>.Instance.MGUIManager.PopupTextPrompt(prompt);
            }
            else
            {
                // Checked only after the copy requirement passes. Too little gold opens the pay
                // prompt for the required amount instead of the create panel.
                if (playerEntry.Gold < playerEntry.UnionCreateGold)
                {
                    GameDataManager.Instance.PopupPayAskDlg(playerEntry.UnionCreateGold);
                }
                else
                {
                    CreateObj.Show();
                }
            }
        }
        else if (_btn == ContextMenuObj.CheckBtn.gameObject)
        {
            // The menu is hidden before the detail view opens, and it passes along the union data
            // it was shown with.
            ContextMenuObj.gameObject.SetActive(false);
            DetailObj.Show(ContextMenuObj.UnionData);
        }
    }
}

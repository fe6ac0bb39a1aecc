/*
 * Popup menu that holds the union chosen in the list and shows its name.
 */
using proto;

public class UnionListMenu : PopupMenu
{
	public UILabel UnionName;
    public UIButton CheckBtn;

    public UnionListData UnionData { get; set; }

    public void ShowMenu(UnionListData _data)
	{
		UnionData = _data;
		UnionName.text = _data.Name;
		Popup(-10000, -10000);
	}
}

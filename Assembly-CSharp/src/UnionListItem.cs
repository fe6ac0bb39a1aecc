/*
 * Row in the union list showing the member count, name, creation date, and the creator name tinted
 * by VIP color. Assigning UnionData redraws the row.
 */
using proto;
using UnityEngine;

public class UnionListItem : UIListItem
{
    public UILabel MemberNum;
    public UILabel Name;
    public UILabel CreateTime;
    public UILabel CreatorName;

    public UnionListData UnionData
    {
        get { return (UnionListData)Data; }
        set { Data = value; RefreshData(); }
    }

    public void RefreshData()
    {
        MemberNum.text = UnionData.MemberNum.ToString();
        Name.text = UnionData.Name;
        CreateTime.text = Utils.TimeStampFormat(UnionData.CreateTime, "yyyy-MM-dd");
        CreatorName.color = UILabel.GetVipColor(UnionData.CreatorVIP);
        CreatorName.text = UnionData.CreatorName;
    }
}

/*
 * Shows one daily share-reward row. Assigning DailyData fills in the title, icon and gold total
 * from the entry's Idx, and works out how many seconds remain before it can be claimed, measured
 * against server time. Update counts that wait down on the label and reassigns the same data when
 * it runs out, so the row refreshes itself.
 */
using UnityEngine;
using pdata;

public class DailyRecvItem : UIListItem
{
	public UILabel Title;
	public UISprite TypeIcon;
	public UILabel GoldPrice;
	public UILabel TimeLabel;

	/// <summary>
	/// This table and RepeatIcon are both indexed by DailyRecv.Idx in the same order, so Idx must
	/// be 0 to 4 or the setter throws.
	/// </summary>
	private static readonly eLanguageID[] RepeatTitleLocalTextId = new eLanguageID[]
	{
		eLanguageID.LID_FBshare,
		eLanguageID.LID_twitter,
		eLanguageID.LID_google,
		eLanguageID.LID_sina,
		eLanguageID.LID_qq,
	};
	
	private static readonly string[] RepeatIcon = new string[]
	{
		"share_facebook",
		"share_twitter",
		"share_gplus",
		"share_sina",
		"share_qq",
	};

	public pdata.DailyRecv DailyData
	{
		get { return (pdata.DailyRecv)Data; }
		set
		{
			Data = value;
			if (value != null)
			{
				// Remaining wait: a RecvTime of 1000 against a server time of 940 gives 60, which
				// shows the label; zero or less hides it.
				m_recvTime = value.RecvTime - Singleton<Globals>.Instance.MStart.GetServerGMTTime();
				if (m_recvTime > 0f)
				{
					TimeLabel.gameObject.SetActive(true);
				}
				else
				{
					TimeLabel.gameObject.SetActive(false);
				}
				
				// Restarts the local countdown that Update compares against m_recvTime.
				m_recvTimer = 0f;
				
				Title.text			= LocalText.GetString(RepeatTitleLocalTextId[value.Idx]);
				TypeIcon.spriteName = RepeatIcon[value.Idx];
				// 每日转发变灰
				TypeIcon.alpha = CanRecv() ? 1f : 0.4f;
				GoldPrice.text		= Utils.GetCommaString(GetGoldReward());
			}
			else
			{
				TypeIcon.spriteName = "Coins6";
				Title.text			= LocalText.GetString(eLanguageID.LID_advanced_recharge);
				GoldPrice.text		= "99,999+";
				TimeLabel.gameObject.SetActive(false);
			}
		}
	}

	public bool CanRecv()
	{
		if (this.DailyData != null)
		{
			if (this.DailyData.Repeat)
				return (m_recvTime <= 0f);
			
			// A non-repeating entry also needs RecvTime above zero.
			return (this.DailyData.RecvTime > 0 && m_recvTime <= 0f);
		}
		return false;
	}

	private int GetGoldReward()
	{
		int gold = 0;
		foreach (var gift in this.DailyData.Items)
		{
			// Only items whose SkillID is 1000 add their Level to the total.
			if (gift.SkillID == 1000)
			{
				gold += gift.Level;
			}
		}
		return gold;
	}

	private float m_recvTimer;
	private float m_recvTime;
	private int m_deltaTimeValue;

	public void Update()
	{
		if (m_recvTimer >= m_recvTime)
			return;
		
		m_recvTimer += Time.deltaTime;
		if (m_recvTimer < m_recvTime)
		{
			int deltaTimeValue					= Mathf.FloorToInt(m_recvTime - m_recvTimer);
			if (deltaTimeValue != m_deltaTimeValue)
			{
				m_deltaTimeValue				= deltaTimeValue;
				
				TimeLabel.text					= Utils.TimeStampFormat(m_deltaTimeValue, "HH:mm:ss");
			}
		}
		else
		{
			// Reassigning runs the setter again, which recomputes the wait against current server
			// time, resets the timer, hides or shows the label and re-evaluates the icon alpha.
			DailyData = DailyData;
		}
	}
}

/*
 * Shows two amounts parsed from the NPC-click server data's comma-separated Param in a note that
 * accounts for the player's VIP bonus, and offers an exchange request behind a yes/no dialog.
 * ExchangeDone zeroes both amounts and redraws the note, which also hides the exchange button.
 */
using UnityEngine;
using pro = proto;

/// <summary>
/// 次元之间
/// </summary>
public class GUIMobilityEx : GUINPCForm
{
	public ScrollTextArea Note;
	public UIButton ExchangeBtn;
	
	private int m_exHonor;
	private int m_exFeat;
	
		
	public GUIMobilityEx():base()
	{
	}
	
	#region Unity
	public override void Awake ()
	{
		base.Awake ();
		
		UIEventListener.Get(ExchangeBtn.gameObject).onClick = BtnEvent;	
		
		var serv = Singleton<GameDataManager>.Instance.GetServerData<pro.GS2C_NPCClick>();
        // Param must hold at least two comma-separated integers; int.Parse throws on a missing or
        // non-numeric part.
        string[] strs = serv.Param.Split(',');				
        m_exHonor = int.Parse(strs[0]);
        m_exFeat = int.Parse(strs[1]);
				
		RefreshNote(m_exHonor, m_exFeat);
	}	
	#endregion
	
	#region BtnEvent
	private void BtnEvent(GameObject _obj)
	{	
		if(ExchangeBtn.gameObject == _obj)
		{				
			string contents = LocalText.GetString(2296, m_exHonor, m_exFeat);
			
			GUIDialog.PopupYesNoDialog(contents, delegate()
			{
				//发送请求
				Singleton<NetSender>.Instance.Request_C2GS_MobilityEx();
			}, null);
		}
	}
	#endregion
	
	public void ExchangeDone()
	{
		m_exHonor = 0;
		m_exFeat = 0;		
			
		RefreshNote(0, 0);
	}
	
	private void RefreshNote(int _exHonor, int _exFeat)
	{
		var player = Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>();
		
		var vipTilid = player.TiLiConfig[player.Vip];
		
		string vipStr = UILabel.GetVipColorTagStr(player.Vip) + "VIP"+player.Vip+"[-]";
		
		// Removes the VIP percentage from the total, e.g. 150 with a bonus of 50 gives 150*100/150
		// = 100; integer division truncates.
		int honor = _exHonor * 100 / (100 + vipTilid.ExHonorFeat[0]);
		int feat = _exFeat * 100 / (100 + vipTilid.ExHonorFeat[1]);
		
		Note.SetText(LocalText.GetString(3067, 
			vipStr, 
			honor, vipTilid.ExHonorFeat[0], _exHonor, 
			feat, vipTilid.ExHonorFeat[1], _exFeat), true);
		
		// The button shows only while something remains to exchange.
		if(_exHonor>0 || _exFeat>0)
			ExchangeBtn.gameObject.SetActive(true);
		else
			ExchangeBtn.gameObject.SetActive(false);
	}
}

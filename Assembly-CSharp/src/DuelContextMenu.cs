/*
 * A duel player's popup and the panel for one side's duel formation. DuelContextMenu.Show fills
 * the popup from a listed duel player and enables Challenge only for another player whose guard
 * count left is above 0. Clicking Challenge opens GUIDuelHero in Challenge state with that player
 * and hides the popup. In DuelHeroList, the Prepared, Live and CanChallenge setters all rewrite
 * PreparedSign's sprite, and the last two also set the list's alpha, so whichever is set last
 * decides what shows.
 */
using System;
using System.Collections.Generic;
using pdata;
using proto;
using UnityEngine;

public class DuelContextMenu : PopupMenu
{
	public	UILabel		Name;
	public	UILabel		UnionName;
	public	UIButton	ChallengeBtn;
	public	UISprite	BGSprite;
    public	UILabel		UnionNote;

    GS2C_ListDuel.DuelPlayer m_playerData;

    public GS2C_ListDuel.DuelPlayer PlayerData { get { return m_playerData; } }

    public override void  Awake()
    {
        base.Awake();
        // PlayerData is read when the window callback runs, not at click time; the popup is hidden
        // as soon as the window is requested.
        UIEventListener.Get(ChallengeBtn.gameObject).onClick = (GameObject go) =>
        {
            Singleton<Globals>.Instance.MGUIManager.CreateWindow<GUIDuelHero>((GUIDuelHero _gui) => {
                _gui.Show(GUIDuelHero.DuelState.Challenge, PlayerData);
            });
            gameObject.SetActive(false);
        };
    }

    public void Show(GS2C_ListDuel.DuelPlayer _playerData)
    {
        m_playerData = _playerData;

        Name.text = Utils.GetVipColorName(_playerData.Vip, _playerData.Name);

        if (!string.IsNullOrEmpty(PlayerData.Union))
        {
            UnionName.text = "(" + _playerData.Union + ")";
        }
        else
        {
            UnionName.text = string.Empty;
        }
        
        pdata.PlayerEntry playerEntry = Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>();
        // The union note shows only when the local player is in a union, whatever the listed
        // player's union.
        if (string.IsNullOrEmpty(playerEntry.UnionId))
        {
            UnionNote.gameObject.SetActive(false);
        }
        else
        {
            UnionNote.gameObject.SetActive(true);
        }

        // The player's own entry can never be challenged.
        if (PlayerData.Pid.Equals(playerEntry.Pid))
        {
            ChallengeBtn.isEnabled = false;
        }
        else
        {
            ChallengeBtn.isEnabled = DuelListItem.GetGuardRemainNum(PlayerData.Guard) > 0;
        }

        Popup(-10000, -10000);
    }
}

public class DuelHeroList : MonoBehaviour 
{
	public	UIScrollList	HeroList;
	public	UIButton		OperationBtn;
	public	UISprite		FlashBG;
	public	UISprite		PreparedSign;
    public	UILabel			LiveLabel;
    public	GameObject		OwnFormation;
	public	UISprite		VSPic;

	private bool			m_canChallenge;

	public	bool			Prepared
	{
		get{ return m_prepared; }
		set
		{
			m_prepared = value;
			PreparedSign.spriteName = m_prepared ? "tick" : "question";
		}
	}

	public	bool			Flash
	{
		get{ return m_flash.EnableFlash; }
		set
		{
			m_flash.EnableFlash = value;
			FlashBG.gameObject.SetActive( value );
		}
	}

    /// <summary>
    /// Live 0 greys the list to alpha 0.5; the label reads live over the formation's total, e.g. 2
    /// of 3 gives "(2/3)".
    /// </summary>
    public int Live
    {
        get { return m_live; }
        set
        {
            m_live = value;
            if (m_live == 0)
            {
                PreparedSign.spriteName = "MissingPickItem";
                HeroList.m_mainPanel.alpha = 0.5f;
            }
            else
            {
                PreparedSign.spriteName = "tick";
                HeroList.m_mainPanel.alpha = 1f;
            }
            LiveLabel.gameObject.SetActive(true);
            LiveLabel.text = "(" + m_live + "/" + Singleton<GameDataManager>.Instance.GetClientData<pdata.PlayerEntry>().DuelFormationLive + ")";
        }
    }

    /// <summary>
    /// A challengeable side shows the button, otherwise the sign and half alpha on the list and VS
    /// picture.
    /// </summary>
    public	bool			CanChallenge
	{
		get{ return m_canChallenge; }
		set
		{
			m_canChallenge = value;

			if( value ) 
			{ 
				OperationBtn.gameObject.SetActive( true );
				PreparedSign.gameObject.SetActive( false );
			}
			else        
			{ 
				OperationBtn.gameObject.SetActive( false );
				PreparedSign.gameObject.SetActive( true );
				PreparedSign.spriteName = "MissingPickItem";
			}

			float alpha = m_canChallenge ? 1f : 0.5f;
			HeroList.m_mainPanel.alpha = alpha;
			VSPic.alpha = alpha;
		}
	}

	public FightHeroItem[] OwnHeroes;
	private FlashLogic m_flash = new FlashLogic( 0.3f, 0.5f, 1f, 0, true );

	private	bool	m_prepared;
    private int m_live;

	/// <summary>
	/// Registers FlashBG with m_flash, which Update advances each frame.
	/// </summary>
	public void Awake()
	{
		m_flash.AddFlashWidget( FlashBG );
	}

	public void Update()
	{
		m_flash.Update();
	}

	/// <summary>
	/// _list must hold at least OwnHeroes.Length heroes; any beyond that are ignored.
	/// </summary>
	public	void	SetOwnFormation( List<pdata.Hero> _list )
	{
		for( int i=0;i<OwnHeroes.Length;i++)
		{
			OwnHeroes[i].HeroData = _list[i];
			OwnHeroes[i].ItemClickEvent = OwnFormationHeroClickEvt;
		}
	}

	private void			OwnFormationHeroClickEvt( GameObject _obj )
	{
		// The clicked object's child FightHeroItem supplies the hero, passive skills and screen
		// position for the info window.
		var item = _obj.GetComponentInChildren<FightHeroItem>();

		GUIChaInfo.ShowCharInfo( item.HeroData, item.PassiveSkillAttr, GUIManager.GetUIScreenPos(item), true );
	}
}

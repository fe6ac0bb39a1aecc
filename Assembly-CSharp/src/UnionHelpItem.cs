/*
 * List item for one union copy help entry, showing the copy's full name and the publisher's note.
 * It also fills a grid with one FightHeroItem slot per hero the copy config allows. Setting
 * CopyData rebuilds the grid. A tap on any slot is forwarded through HeroesTapEvent with this item
 * and the tapped slot.
 */
using UnityEngine;
using pdata;

public class UnionHelpItem : UIListItem
{
	public UILabel Name;
	public UILabel Note;
	public UIGrid Heroes;
	public delegate void UnionHelpItemHeroTapEvent(UnionHelpItem _item, FightHeroItem _hero);
	[HideInInspector]
	public UnionHelpItemHeroTapEvent HeroesTapEvent;
	
	public UnionCopyData CopyData
	{
		get { return (UnionCopyData)Data; }
		set { Data = value; RefreshData(); }
	}
	
	public void RefreshData()
	{
		CopyConfig t_conf = ConfigBase.GetConfig<CopyConfig>(CopyData.CopyId);
		Name.text = t_conf.GetFullName();
		Note.text = Utils.GetVipColorName(CopyData.PublisherVip, CopyData.PublisherName) + ": " + CopyData.Note;

		// Earlier slots are destroyed first, so repeated refreshes do not stack up slots.
		Utils.DestroyAllChildren(Heroes.transform);

        GUIUnionInfo t_gui = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIUnionInfo>();
        // Asked once per refresh, this decides whether empty slots get an add button.
        bool t_canAddHero = t_gui.CanHelpCopyItem(this);

		// Example: with heroes.max of 5 and 2 FightHeroes, slots 0 and 1 show converted heroes and
		// slots 2 to 4 are empty. The empty slots get add buttons only when t_canAddHero is true.
		for (int i = 0; i < t_conf.heroes.max; ++i)
		{
			FightHeroItem t_heroItem = (FightHeroItem)Object.Instantiate(
				Singleton<Globals>.Instance.MEffectManager.FightHeroItemPrefab);

			if (i < CopyData.FightHeroes.Count)
			{
				t_heroItem.HeroData = GameDataManager.ConvertServerToClient<pdata.Hero>(CopyData.FightHeroes[i], null);
			}
			else
			{
                t_heroItem.HeroData = null;

                if (t_canAddHero)
                {
                    UISprite t_addBtn = (UISprite)Object.Instantiate(t_gui.FightHeroItemAddBtnPrefab);
                    t_addBtn.transform.parent = t_heroItem.transform;
                    t_addBtn.transform.localScale = new Vector3(60, 60);
                    t_addBtn.transform.localPosition = new Vector3(0, 17);
                    t_heroItem.AddBtn = t_addBtn;
                    t_heroItem.AddBtn.gameObject.SetActive(true);
                }
			}

			// Every slot, filled or empty, routes its click through HeroTapEvent.
			UIEventListener.Get(t_heroItem.gameObject).onClick = HeroTapEvent;

			t_heroItem.transform.parent = Heroes.transform;
			t_heroItem.transform.localPosition = Vector3.zero;
			t_heroItem.transform.localScale = Vector3.one;
		}

		// Asks the grid to lay out the newly parented slots.
		Heroes.repositionNow = true;
	}

	private void HeroTapEvent(GameObject _obj)
	{
		if (HeroesTapEvent != null)
		{
			HeroesTapEvent(this, _obj.GetComponent<FightHeroItem>());
		}
	}
}

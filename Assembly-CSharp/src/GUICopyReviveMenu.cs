/*
 * Revive prompt for a copy fight. Show activates the panel, hooks the revive and give-up buttons
 * to the caller's callbacks, and writes the gold cost and remaining waves into the prompt. It then
 * lists every item picked up or still lying on the ground, merged by id with a count for each. The
 * static helpers can fill any scroll list from a slot prefab.
 */
using UnityEngine;
using System.Collections.Generic;
using pdata;

public class GUICopyReviveMenu : MonoBehaviour
{
	//--------------------------------------------------------------------------------------------------
	public PackageItemSlot	PickedItemsPrefab;
	public UIScrollList		PickedItemsList;

	public UILabel			PromptText;
	public UIButton			ReviveBtn;
	public UIButton			GiveupBtn;
	//--------------------------------------------------------------------------------------------------

	void Awake()
	{
		// The template slot stays hidden at zero scale; AddItemToList gives each clone a scale of
		// one.
		PickedItemsPrefab.transform.localScale = Vector3.zero;
	}

	public void Show(int _gold, int _remainWave, UIEventListener.VoidDelegate _reviveEvent, UIEventListener.VoidDelegate _giveupEvent)
	{
		string s = _gold.ToString() + LocalText.GetString(eLanguageID.LID_jinbi);

		gameObject.SetActive(true);
		transform.localPosition = new Vector3(0f, 0f, -5f);
		UIEventListener.Get(ReviveBtn.gameObject).onClick			= _reviveEvent;
		UIEventListener.Get(GiveupBtn.gameObject).onClick			= _giveupEvent;
		
		PromptText.text				= LocalText.GetString(eLanguageID.LID_redialog_prompt, s, _remainWave);
		LoadPickedItems(PickedItemsPrefab, PickedItemsList);
	}

	public static void LoadPickedItems(PackageItemSlot _itemPrefab, UIScrollList _list)
	{
		// Empties the list first so repeated Show calls start from nothing.
		_list.ClearList(true);

		FightScene scene = AbsScene.GetInstance<FightScene>();
		// 统计重复技能
		List<SkillLevel> nonRepeat = new List<SkillLevel>();
		List<int> sources					= scene.GetPickedItemList();
		foreach (int itemId in sources)
		{
			SkillLevel skill = nonRepeat.Find( (p) => 
			{ return p.SkillID == itemId; } );
			if (skill == null)
			{
				skill		= new SkillLevel();
				skill.SkillID	= itemId;
				nonRepeat.Add(skill);
			}
			skill.Level++;
		}
		// 剩余掉落物列表
		List<GameDropItem> drops			= scene.GetDroppedItemList();
		foreach (GameDropItem drop in drops)
		{
			SkillLevel skill = nonRepeat.Find( (p) => 
			{ return p.SkillID == drop.DropItemLogicId; } );
			if (skill == null)
			{
				skill			= new SkillLevel();
				skill.SkillID	= drop.DropItemLogicId;
				nonRepeat.Add(skill);
			}
			skill.Level++;
		}
		
		for (int i = 0; i < nonRepeat.Count; ++i)
		{
			AddItemToList(_itemPrefab, _list, nonRepeat[i].SkillID, (int)nonRepeat[i].Level);
		}

		_list.ArrageItems(false, false);
	}

	public static PackageItemSlot AddItemToList(PackageItemSlot _itemPrefab, UIScrollList _list, int _itemLogicId, int _num = 1)
	{
		PackageItemSlot	item			= (PackageItemSlot)Object.Instantiate(_itemPrefab);
		item.transform.localScale		= Vector3.one;
		item.SetEnablePressInfo(true);
		ItemAttr itemData				= new ItemAttr();
		itemData.LogicID				= _itemLogicId;
		itemData.OverlayNum				= _num;
		// The slot shows the merged count through OverlayNum; Level is fixed at 1.
		itemData.Level					= 1;
		item.ItemData					= itemData;

		_list.AddItem(item);

		return item;
	}
}

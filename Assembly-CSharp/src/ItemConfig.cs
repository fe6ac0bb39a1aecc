/*
 * Holds one item's configuration row and derives extra data from it after loading. PostprocessData
 * runs ParseTypeParam, which turns the TypeParam string into weapon, medal or blueprint values.
 * ParseTypeParam also fills a static hero-to-medal list that GetHeroAwakeMedalItemLogicId
 * searches. For item 1821, PostprocessData also fills the shared stage table in GameConst, which
 * GetQingYingNeedNum and GetItemDesc later read. The rest builds colored names, quantity strings
 * and long descriptions, optionally creating NGUI item slots inside the given grids.
 */
using System;
using System.Collections.Generic;
using System.Text;
using pdata;
using proto;
using UnityEngine;
using ItemAttr = pdata.ItemAttr;

public class ItemConfig : ConfigBase
{
	[ConfigAttribute(0)]
	public ItemTypeEnum Type;
	[ConfigAttribute]
	public string TypeParam;
	[ConfigAttribute(1)]
	public int OverlayNum;
	[ConfigAttribute(0)]
	public int Skill;
	[ConfigAttribute]
	public string ExceptItem;
	/// <summary>
	/// Filled by PostprocessData from the ExceptItem string.
	/// </summary>
	public int[] ExceptItemList;
	[ConfigAttribute(0)]
	public ItemColorEnum Color;
	[ConfigAttribute(false)]
	public bool ExpItem;
	[ConfigAttribute(0)]
	public int BuyLimit;
	[ConfigAttribute]
	public string Exp;
	/// <summary>
	/// Built from Exp in PostprocessData, except for item 1821, which gets a constant
	/// BuffValue("1").
	/// </summary>
	public BuffValue ExpValue;
	[ConfigAttribute(false)]
	public bool FindDesc;

	//type param配置
	public int LevLimit { get { return TypeParam_LevLimit; } }
	//放在这里，在config里配置的时候可能可以分两组显示
	/// <summary>
	/// medal解锁hero的logicID
	/// </summary>
	public int MedalHeroLogicId { get { return TypeParam_MedalHeroLogicId; } }
	/// <summary>
	/// medal解锁hero的，当前阶段需要的medal数量。解锁下一突破条件，需要medal数量为MedalNeedNum[Hero.Step];
	/// </summary>
	public int[] MedalNeedNum { get { return TypeParam_MedalNeedNum; } }
	/// <summary>
	/// 2016-7-11 策划要求印记独立配置
	/// 合成类装备，要合成的液体需要的源晶配置，0的时候可能存在打造材料
	/// </summary>
	public int PrintOwnConsume { get { return TypeParam_PrintOwnConsume; } }
	/// <summary>
	/// 合成类装备，合成的材料
	/// </summary>
	public int[] PrintMatItemId { get { return TypeParam_PrintMatItemId; } }
	public int[] PrintMatItemNum { get { return TypeParam_PrintMatItemNum; } }
	/// <summary>
	/// 合成类装备，产品内容
	/// </summary>
	public int PrintProductItemId { get { return TypeParam_PrintProductItemId; } }
	public int[] PrintCost { get { return TypeParam_PrintCost; } }

	/// <summary>
	/// With an empty TypeParam these keep their defaults: limit and hero id -1, own consume 1, and
	/// the arrays stay null.
	/// </summary>
	int TypeParam_LevLimit = -1;
	int TypeParam_MedalHeroLogicId = -1;
	int TypeParam_PrintOwnConsume = 1;
	int[] TypeParam_MedalNeedNum;
	int[] TypeParam_PrintMatItemId;
	int[] TypeParam_PrintMatItemNum;
	int TypeParam_PrintProductItemId;
	int[] TypeParam_PrintCost;

	/// <summary>
	/// Filled only by ParseTypeParam on Medal items: SkillID holds the hero logic id and Level
	/// holds the medal item id. Only the first medal item seen for a hero is stored.
	/// </summary>
	static List<pdata.SkillLevel> sm_heroAwakeMedalItemLogicIds = new List<pdata.SkillLevel>();

	public static int GetHeroAwakeMedalItemLogicId(int _heroLogicId)
	{
		// An empty list means no Medal item has been parsed yet, so a GetConfig lookup is made
		// before searching.
		if (sm_heroAwakeMedalItemLogicIds.Count == 0)
			ConfigBase.GetConfig<ItemConfig>(0);
		pdata.SkillLevel medalId = sm_heroAwakeMedalItemLogicIds.Find(s => s.SkillID == _heroLogicId);
		if (medalId != null)
		{
			return medalId.Level;
		}
		// 0 is returned when no medal item names this hero.
		return 0;
	}

	protected override void PostprocessData()
	{
		base.PostprocessData();

		ParseTypeParam();

		// For item 1821, Exp holds the stage table rather than a buff value. For example,
		// "1,2;3,4;5,6" gives three rows of two integers. Clearing the table first keeps a
		// repeated postprocess from appending duplicate rows.
		if (_id == 1821)
		{
			ExpValue = new BuffValue("1"); //永远避免搜索错误
			GameConst.ItemStageNeedQingYing.Clear();
			string[] stage = Exp.Split(';');
			for(int i = 0; i < stage.Length; ++i)
			{
				GameConst.ItemStageNeedQingYing.Add(ConfigBase.ParseIntegers(stage[i]));
			}
		}
		else
			ExpValue = new BuffValue(Exp);
		ExceptItemList = ConfigBase.ParseIntegers(ExceptItem);
	}

	/// <summary>
	/// Weapons reinforce up to 10, Embed items up to 5, and every other type up to 1.
	/// </summary>
	public int GetMaxReinforceLevel()
	{
		if (Type == ItemTypeEnum.Weapon)
			return 10;
		if (Type == ItemTypeEnum.Embed)
			return 5;
		return 1;
	}

	/// <summary>
	/// The row is the color value minus 2 and the column is the stage, so a color with value 3 at
	/// stage 1 reads table[1][1]. The table exists only after item 1821 has been postprocessed.
	/// </summary>
	public int GetQingYingNeedNum(int _stage)
	{
		return GameConst.ItemStageNeedQingYing[(int)Color - 2][_stage];	//-2表示减去所属枚举
	}

	public static UILabel.UIColorType GetItemColorType(ItemColorEnum _color)
	{
		switch (_color)
		{
			case ItemColorEnum.White:
				return UILabel.UIColorType.NewColor10H;
			case ItemColorEnum.Green:
				return UILabel.UIColorType.NewColor3H;
			case ItemColorEnum.Blue:
				return UILabel.UIColorType.NewColor4H;
			case ItemColorEnum.PURPLE:
				return UILabel.UIColorType.NewColor5H;
		}
		// Any color other than the four listed has no color.
		return UILabel.UIColorType.NothingColor;
	}

	public string GetItemNameWithColor(int _level = 1, int _stage = 0)
	{
		// Ids 1000 to 1007 get fixed localized names and colors, ignoring level and stage. Each
		// opening color tag is closed by "[-]".
		if (_id == 1000)
			return UILabel.ParseColorTypeTagString(UILabel.UIColorType.NewColor1H) + LocalText.GetString(eText.GoldName) + "[-]";
		if (_id == 1001)
			return "[FFFFFF]" + LocalText.GetString(eText.CrystalName) + "[-]";
		if (_id == 1002)
			return UILabel.ParseColorTypeTagString(UILabel.UIColorType.NewColor4H) + LocalText.GetString(eText.GlueName) + "[-]";
		if (_id == 1003)
			return UILabel.ParseColorTypeTagString(UILabel.UIColorType.NewColor4H) + LocalText.GetString(eText.AlloyName) + "[-]";
		if (_id == 1004)
			return UILabel.ParseColorTypeTagString(UILabel.UIColorType.NewColor3H) + LocalText.GetString(eText.SkiiPointName) + "[-]";
		if (_id == 1005)
			return UILabel.ParseColorTypeTagString(UILabel.UIColorType.NewColor9H) + LocalText.GetString(eText.MasterExerciseName) + "[-]";
		if (_id == 1006)
			return UILabel.ParseColorTypeTagString(UILabel.UIColorType.NewColor10H) + LocalText.GetString(eText.HonorName) + "[-]";
		if (_id == 1007)
			return UILabel.ParseColorTypeTagString(UILabel.UIColorType.NewColor11H) + LocalText.GetString(eText.StarcoinName) + "[-]";

		SkillConfig config = GetConfig<SkillConfig>(Skill);
		string colorTag = UILabel.ParseColorTypeTagString(GetItemColorType(Color));
		string name = LocalText.GetString(config.Name);
		// A stage of 2 adds "+2 " to the name.
		if (_stage > 0)
			name += "+" + _stage + " ";
		if (_level > 1)
		{
			// The level appears only for weapons that are not experience items and for Embed
			// items. Other types with a level above 1 fall through to the plain name.
			if ((Type == ItemTypeEnum.Weapon && !ExpItem) || Type == ItemTypeEnum.Embed)
				return colorTag + LocalText.GetString(eText.ItemNameWithLevel, name, _level) + "[-]";
		}

		return colorTag + name + "[-]";
	}

	public string GetItemDesc(pdata.ItemAttr _itemAttr, string _priceText, UILabel _text = null, UIGrid[] _itemList = null)
	{
		SkillConfig skillConfig = GetConfig<SkillConfig>(Skill);

		string extText = null;
		// Only weapons with a positive level limit, as parsed from TypeParam, add the limit note.
		if (Type == ItemTypeEnum.Weapon && LevLimit > 0)
			extText = LocalText.GetString(eText.SkillLevelLimitDesc, LevLimit);
		StringBuilder res = new StringBuilder(skillConfig.GetSkillDesc(_itemAttr.Level, _itemAttr.Stage, extText));

		// Item 1821 lists the first three rows of the stage table, so that table needs at least
		// three rows.
		if (_itemAttr.LogicID == 1821)
		{
			res.Append(LocalText.GetString(eText.ItemDesc_1821,
				Utils.GetSplitString<int>(GameConst.ItemStageNeedQingYing[0], ','),
				Utils.GetSplitString<int>(GameConst.ItemStageNeedQingYing[1], ','),
				Utils.GetSplitString<int>(GameConst.ItemStageNeedQingYing[2], ',')));
		}
		else if (!string.IsNullOrEmpty(_itemAttr.ProvidedExp))
		{
			BuffValue curValue = new BuffValue(_itemAttr.ProvidedExp);
			eText txt;
			if (Type == ItemTypeEnum.Weapon)
				txt = eText.DesCrystal;
			else if (Type == ItemTypeEnum.Embed)
				txt = eText.DesCrystal2;
			else
				txt = eText.RechargeDesCrystal;
			// The experience text depends on the type, and its value is taken at the item's own
			// level.
			res.Append(LocalText.GetString(txt, curValue.GetValue(_itemAttr.Level)));
		}

		if (Type == ItemTypeEnum.Medal)
		{
			int heroStep = 0;
			// Item 6100 lists no medal requirements.
			if (this._id != 6100)
			{
				pdata.Hero hero = Singleton<GameDataManager>.Instance.GetHero(MedalHeroLogicId);
				if (hero != null)
					heroStep = hero.Step;
				// Only the steps from the hero's current step onward are listed, starting at step
				// 0 if the hero is not owned. Step i uses the color tag for i+1 and the text id
				// SMStarLevelName0 offset by i.
				for (int i = heroStep; i < MedalNeedNum.Length; ++i)
				{
					if (i != 0)
						res.Append("\n");
					string prefix = HeroConfig.GetHeroStepColorTag(i + 1) + LocalText.GetString(eText.SMStarLevelName0 + i) + "[-]";
					res.Append(LocalText.GetString(eText.MedalNeedNumForStarLevel, prefix, MedalNeedNum[i]));
				}
			}
		}

		// Slots are built only when both grids and a label are given; otherwise the same data is
		// written as text. Grids are shown and emptied before they are refilled.
		bool showItem = _itemList != null && _text != null;
		if (showItem)
		{
			foreach (var gridItem in _itemList)
			{
				gridItem.gameObject.SetActive(true);
				Utils.DestroyAllChildren(gridItem.transform);
			}
		}

		if (Type == ItemTypeEnum.Blueprint)
		{
			//目前只有制造开发使用这个类型的道具
			res.Append(LocalText.GetString(eText.ItemDesc_Industry));
			ItemConfig composeItemConfig = ConfigBase.GetConfig<ItemConfig>(PrintProductItemId);
			if (showItem)
			{
				CreateComposeItem(PrintProductItemId, 1, _itemList[0].transform, false);
				// The text so far is assigned to the label to measure its height, and the product
				// grid is then placed below it.
				_text.text = res.ToString();
				Vector3 pos = _itemList[0].transform.localPosition;
				_itemList[0].transform.localPosition = new Vector3(pos.x, -(_text.pixelSize.y + pos.x), -1);

				// The blank lines reserve vertical space in the text where the slot grid is drawn.
				res.Append("\n\n");
				if (composeItemConfig.Type == ItemTypeEnum.Blueprint)
				{
					res.Append("                ").Append(LocalText.GetString(eText.ItemDesc_Industry_SideNeed));
					// When the product is itself a blueprint, that product's own product is shown
					// in the same grid.
					CreateComposeItem(composeItemConfig.PrintProductItemId, 1, _itemList[0].transform, false);
				}

				res.Append("\n\n");
			}
			else
			{
				res.Append(composeItemConfig.GetItemNameWithColor(1)).Append("\n");
				if (composeItemConfig.Type == ItemTypeEnum.Blueprint)
				{
					res.Append(LocalText.GetString(eText.ItemDesc_Industry_SideNeed));

					ItemConfig composeComposeItemConfig = GetConfig<ItemConfig>(composeItemConfig.PrintProductItemId);
					res.Append(composeComposeItemConfig.GetItemNameWithColor(1)).Append("\n");
				}
			}

			res.Append(LocalText.GetString(eText.ItemDesc_Industry_Material));
			if (showItem)
			{
				_text.text = res.ToString();
				Vector3 pos = _itemList[1].transform.localPosition;
				// The material grid is placed below the text as measured at this point, which by
				// now includes the material heading.
				_itemList[1].transform.localPosition = new Vector3(pos.x, -(_text.pixelSize.y + pos.x), -1);
			}
			// With no listed materials, the blueprint itself is shown as the material,
			// PrintOwnConsume times.
			if (PrintMatItemNum.Length <= 0)
			{
				if (showItem)
					CreateComposeItem(_id, PrintOwnConsume, _itemList[1].transform, true);
				else
					res.Append(GetItemNameWithColor(1)).Append("X").Append(PrintOwnConsume).Append("  ");
			}
			for (int i = 0; i < PrintMatItemId.Length; ++i)
			{
				if (showItem)
					CreateComposeItem(PrintMatItemId[i], PrintMatItemNum[i], _itemList[1].transform, true, false);
				else
				{
					ItemConfig subItemConfig = ConfigBase.GetConfig<ItemConfig>(PrintMatItemId[i]);
					res.Append(subItemConfig.GetItemNameWithColor(1)).Append("X").Append(PrintMatItemNum[i]).Append("  ");
				}
			}
			if (showItem)
			{
				// Every grid is asked to re-layout after its slots were added.
				foreach (var gridItem in _itemList)
					gridItem.repositionNow = true;
				res.Append("\n\n\n\n");
			}
			// PrintCost always has two entries; a missing second cost value stays 0.
			res.Append(LocalText.GetString(eText.ItemDesc_Industry_Consume)).Append(Utils.GetPriceText(PrintCost[0], PrintCost[1]));
		}

		// Each SkillID in the attribute's skill list is looked up as an item id. That item's skill
		// supplies the name and buff text.
		foreach (var skill in _itemAttr.SkillList)
		{
			ItemConfig itemConfig = ConfigBase.GetConfig<ItemConfig>(skill.SkillID);

			SkillConfig config = GetConfig<SkillConfig>(itemConfig.Skill);
			res.Append("\n").Append(config.GetSkillName(skill.Level));
			config.GetBuffDesc(res, skill.Level);

			// The item's own buff is used unless it is -1, in which case the enemy buff is used. A
			// buff that is not Added gets the assault note.
			BuffConfig buffConfig = config.Buff != -1 ? GetConfig<BuffConfig>(config.Buff) : GetConfig<BuffConfig>(config.EnemyBuff);
			if (buffConfig != null && !buffConfig.Added)
				res.Append(LocalText.GetString(eText.DisableInAssault));
		}

		if (!string.IsNullOrEmpty(_priceText))
			res.Append("\n").Append(LocalText.GetString(eText.ItemDescGetValue, _priceText));

		if (FindDesc)
		{
			Dictionary<int, ConfigBase> copyList = GetConfigList<CopyConfig>();
			res.Append("\n").Append(LocalText.GetString(eText.ItemFindDesc));
			// Every copy config is scanned, and each one that drops this item is listed by full
			// name.
			foreach (var copyConfigBase in copyList.Values)
			{
				CopyConfig copyConfig = (CopyConfig)copyConfigBase;
				if (copyConfig.DropThisItem(_id))
					res.Append("\n").Append(copyConfig.GetFullName());
			}
		}

		return res.ToString();
	}

	/// <summary>
	/// Builds one level-1 item slot under the given parent at zero local position and unit scale.
	/// </summary>
	private void CreateComposeItem(int _itemId, int _itemNum, Transform _parent, bool _showNeedNum, bool _needLevelStart = true)
	{
		ItemAttr itemAttr = new ItemAttr();
		itemAttr.LogicID = _itemId;
		itemAttr.OverlayNum = _itemNum;
		itemAttr.Level = 1;

		var itemObj = (PackageItemSlot)UnityEngine.Object.Instantiate(Singleton<Globals>.Instance.MEffectManager.HeroItemSlotPrefab);
		itemObj.ItemData = itemAttr;
		itemObj.SetEnablePressInfo(true);
		if (_showNeedNum)
		{
			int packageItemNum = Singleton<GameDataManager>.Instance.GetPackageItemNum(_itemId);
			// The count reads "owned/needed". For example, owning 3 of 5 shows "3/5" in
			// NewColor8H, while owning 5 or more uses NewColor9H.
			itemObj.ItemNumber.text = packageItemNum.ToString() + "/" + _itemNum;
			itemObj.ItemNumber.gameObject.SetActive(true);
			if (packageItemNum >= _itemNum)
				itemObj.ItemNumber.color = UILabel.ParseColorType(UILabel.UIColorType.NewColor9H);
			else
				itemObj.ItemNumber.color = UILabel.ParseColorType(UILabel.UIColorType.NewColor8H);
		}
		if (!_needLevelStart)
		{
			for (int i = 0; i < itemObj.ItemStar.Length; ++i)
				itemObj.ItemStar[i].gameObject.SetActive(false);
		}

		itemObj.transform.parent = _parent;
		itemObj.transform.localPosition = Vector3.zero;
		itemObj.transform.localScale = Vector3.one;

		// The slot is linked to the nearest UIDraggablePanel above the parent, so dragging it
		// scrolls that panel.
		var draggablePanelContents = itemObj.gameObject.AddComponent<UIDragPanelContents>();
		draggablePanelContents.draggablePanel = Utils.GetComponentInParent<UIDraggablePanel>(_parent);
	}

	void ParseTypeParam()
	{
		// An empty TypeParam leaves every parsed value at its default.
		if (string.IsNullOrEmpty(TypeParam))
			return;

		switch (Type)
		{
			case ItemTypeEnum.Weapon:
				// A weapon's TypeParam is a single integer level limit, such as "30".
				TypeParam_LevLimit = int.Parse(TypeParam);
				break;
			case ItemTypeEnum.Medal:
				{
					// Format: "heroId|n0,n1,...". For example, "501|10,20,40" gives hero 501 and
					// needed counts [10,20,40], indexed by hero step.
					string[] arrTypeParam = TypeParam.Split('|');
					string[] medalNeedNum = arrTypeParam[1].Split(',');
					TypeParam_MedalHeroLogicId = int.Parse(arrTypeParam[0]);
					TypeParam_MedalNeedNum = new int[medalNeedNum.Length];
					for (int i = 0; i < medalNeedNum.Length; ++i)
						TypeParam_MedalNeedNum[i] = int.Parse(medalNeedNum[i]);

					pdata.SkillLevel medalId = sm_heroAwakeMedalItemLogicIds.Find(s => s.SkillID == TypeParam_MedalHeroLogicId);
					if (medalId == null)
					{
						medalId = new pdata.SkillLevel();
						medalId.SkillID = TypeParam_MedalHeroLogicId;
						medalId.Level = _id;
						sm_heroAwakeMedalItemLogicIds.Add(medalId);
					}
				}
				break;
			case ItemTypeEnum.Blueprint:
				{
					// Format: "own|id,num|id,num;productId;a,b". For example,
					// "5|2001,3|2002,1;3001;1,500" gives own consume 5, material ids [2001,2002]
					// with counts [3,1], product 3001 and cost [1,500].
					string[] arrTypeParam = TypeParam.Split(';');
					string[] materialId = arrTypeParam[0].Split('|');
					TypeParam_PrintProductItemId = int.Parse(arrTypeParam[1]);

					TypeParam_PrintOwnConsume = int.Parse(materialId[0]);
					TypeParam_PrintMatItemId = new int[materialId.Length - 1];
					TypeParam_PrintMatItemNum = new int[materialId.Length - 1];
					for (int i = 1; i < materialId.Length; ++i)
					{
						string[] arrMatItemIdAndNum = materialId[i].Split(',');
						TypeParam_PrintMatItemId[i - 1] = int.Parse(arrMatItemIdAndNum[0]);
						TypeParam_PrintMatItemNum[i - 1] = int.Parse(arrMatItemIdAndNum[1]);
					}

					string[] cost = arrTypeParam[2].Split(',');
					TypeParam_PrintCost = new int[2];
					if (cost.Length >= 1)
						TypeParam_PrintCost[0] = int.Parse(cost[0]);
					if (cost.Length >= 2)
						TypeParam_PrintCost[1] = int.Parse(cost[1]);
				}
				break;
		}
	}

	/// <summary>
	/// Returns false for items that are not medals, for heroes that are not owned, and for heroes
	/// whose step is past the last listed requirement.
	/// </summary>
	public bool IsMedalEnough(int _num)
	{
		if (Type == ItemTypeEnum.Medal)
		{
			pdata.Hero hero = Singleton<GameDataManager>.Instance.GetHero(MedalHeroLogicId);
			if (hero != null && hero.Step < MedalNeedNum.Length)
				return _num >= MedalNeedNum[hero.Step];
		}
		return false;
	}

	public string GetItemQuantityStr(int _quantity)
	{
		// Ids up to 1050 put the number first, as in "100 Name". Others put it after, as in
		// "NameX3".
		if (this._id <= 1050)
			return _quantity.ToString() + " " + GetItemNameWithColor(1);
		return GetItemNameWithColor(1) + "X" + _quantity;
	}
}

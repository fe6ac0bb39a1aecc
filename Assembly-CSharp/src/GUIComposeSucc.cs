/*
 * Plays a one-shot animation for an item compose or stage upgrade, built from the stored
 * GS2C_ComposeItem server data. Awake hides the label and return button and starts SuccAnimation.
 * SuccAnimation lays the material icons out in a row, then moves each into the product icon while
 * fading it out and fading the product in. It then destroys the materials, scales in the success
 * text and finally shows the return button, which closes the window.
 */
using UnityEngine;
using System.Collections;
using proto;

public class GUIComposeSucc : GUIWindow
{
	public UILabel SuccLabel;
	public UIButton ReturnBtn;

	public override void Awake ()
	{
		base.Awake ();

		UIEventListener.Get (ReturnBtn.gameObject).onClick = (GameObject _btnObj) => {
			Close ();
		};

		SuccLabel.gameObject.SetActive (false);
		ReturnBtn.gameObject.SetActive (false);

		StartCoroutine (SuccAnimation ());
	}

	/// <summary>
	/// Builds an ItemAttr from the arguments and instantiates a slot under the return button's
	/// parent at unit scale. The caller decides the slot's position and lifetime.
	/// </summary>
	private PackageItemSlot CreatePackageItem( int _logic, int _num, int _level = 1, int _stage = 0)
	{
		pdata.ItemAttr t_item = new pdata.ItemAttr ();
		t_item.LogicID = _logic;
		t_item.OverlayNum = _num;
		t_item.Level = _level;
		t_item.Stage = _stage;
		PackageItemSlot t_slot = (PackageItemSlot)GameObject.Instantiate( Singleton<Globals>.Instance.MEffectManager.HeroItemSlotPrefab );
		t_slot.transform.parent = ReturnBtn.transform.parent;
		t_slot.transform.localScale = Vector3.one;
		t_slot.ItemData = t_item;
		return t_slot;
	}

	IEnumerator SuccAnimation()
	{
		GS2C_ComposeItem t_item = Singleton<GameDataManager>.Instance.GetServerData<GS2C_ComposeItem>();
		ItemConfig t_config = ConfigBase.GetConfig<ItemConfig>( t_item.ComposeItemLogicId );

		pdata.ItemAttr t_upgradeStageItem = null;
		int t_stage = 0;
		PackageItemSlot t_productItem;
		ItemConfig t_productConfig;
		// When UpgradeStageItemId is set, this is a stage upgrade. The product is the existing
		// item, taken from the hero's equipment when UpgradeStageHeroId is set and otherwise from
		// the package, shown at its current stage. Otherwise the product is the config's
		// PrintProductItemId.
		if (t_item.UpgradeStageItemIdSpecified)
		{
			if (t_item.UpgradeStageHeroIdSpecified)
			{
				pdata.Hero t_hero = Singleton<GameDataManager>.Instance.GetHero (t_item.UpgradeStageHeroId);
				foreach (pdata.ItemAttr t_equip in t_hero.ItemList)
				{
					if (t_equip.Id.Equals (t_item.UpgradeStageItemId))
					{
						t_upgradeStageItem = t_equip;
						break;
					}
				}
			}
			else
			{
				t_upgradeStageItem = Singleton<GameDataManager>.Instance.GetPackageItem (t_item.UpgradeStageItemId);
			}
			t_productItem = CreatePackageItem (t_upgradeStageItem.LogicID, 1, 1, t_upgradeStageItem.Stage);
			t_productConfig = ConfigBase.GetConfig<ItemConfig>( t_upgradeStageItem.LogicID );
			t_stage = t_upgradeStageItem.Stage;
		}
		else
		{
			t_productConfig = ConfigBase.GetConfig<ItemConfig>( t_config.PrintProductItemId );
			t_productItem = CreatePackageItem (t_config.PrintProductItemId, 1);
		}

		t_productItem.SetEnablePressInfo (true);
		Vector3 t_dstPos = new Vector3 (0, -17, 0);
		t_productItem.transform.localPosition = t_dstPos;

		UIWidget[] t_product_ws = t_productItem.GetComponentsInChildren<UIWidget> ();
		foreach (UIWidget w in t_product_ws)
		{
			// The product starts almost invisible and becomes fully visible as the materials
			// arrive.
			w.alpha = 0.1f;
		}

		ArrayList t_matList = new ArrayList ();
		if (t_upgradeStageItem == null)
		{
			// A compose shows the item itself with PrintOwnConsume, plus each
			// PrintMatItemId/PrintMatItemNum pair.
			t_matList.Add (CreatePackageItem (t_config._id, t_config.PrintOwnConsume));

			for (int t_i = 0; t_i < t_config.PrintMatItemNum.Length; t_i++)
			{
				t_matList.Add (CreatePackageItem (t_config.PrintMatItemId [t_i], t_config.PrintMatItemNum [t_i]));
			}
		}
		else
		{
			// A stage upgrade shows the item at max reinforce level and the previous stage, plus
			// the needed count of logic id 1821.
			t_matList.Add (CreatePackageItem (t_config._id, 1, t_config.GetMaxReinforceLevel (), t_upgradeStageItem.Stage - 1));
			int t_needNum = t_config.GetQingYingNeedNum (t_upgradeStageItem.Stage - 1);
			t_matList.Add (CreatePackageItem (1821, t_needNum));
		}

		float t_aniTime = 0.6f;

		float t_iconHalfWidth = 75;
		float t_y = 230;
		// Icons are spaced 150 apart and centred on x = 0, so three materials sit at -150, 0 and
		// 150.
		float t_x = -(t_matList.Count-1) * t_iconHalfWidth;
		for (int t_i = 0; t_i < t_matList.Count; t_i++)
		{
			PackageItemSlot t_slot = (PackageItemSlot)t_matList [t_i];
			t_slot.transform.localPosition = new Vector3 (t_x, t_y, 0);
			t_x += t_iconHalfWidth * 2.0f;
		}

		yield return new WaitForSeconds (0.5f);

		for (int t_i = 0; t_i < t_matList.Count; t_i++)
		{
			PackageItemSlot t_slot = (PackageItemSlot)t_matList [t_i];
			UIWidget[] ws = t_slot.GetComponentsInChildren<UIWidget> ();

			Vector3 t_src = t_slot.transform.localPosition;
			// Materials animate one after another for 0.6 s each; _delta is used as the progress
			// fraction to fade the slot and ease it onto the product position.
			yield return StartCoroutine( UpdateTimer (t_aniTime, delegate(float _delta) {
				float t_alpha = Mathf.Lerp( 1.0f, 0.0f, _delta );
				foreach (UIWidget w in ws)
				{
					w.alpha = t_alpha;
				}
				float t_up = iTween.easeOutCirc(0.0f, 1.0f, _delta);
				t_slot.transform.localPosition = Vector3.Lerp( t_src, t_dstPos, t_up );
			}));

			foreach (UIWidget w in t_product_ws)
			{
				// After each material the product's alpha becomes (i+1)/count, so with 4 materials
				// it reaches 0.25, 0.5, 0.75 and then 1.
				w.alpha = (t_i + 1) / (float)t_matList.Count;
			}
		}

		for (int t_i = 0; t_i < t_matList.Count; t_i++)
		{
			Destroy (((PackageItemSlot)t_matList[t_i]).gameObject);
		}
		t_matList.Clear ();

		SuccLabel.gameObject.SetActive (true);
		// Text 2251 is for a compose and 2269 for a stage upgrade; t_stage stays 0 for a compose.
		SuccLabel.text = LocalText.GetString( t_upgradeStageItem == null ? 2251 : 2269, new object[] { t_productConfig.GetItemNameWithColor(1, t_stage) } );
		// The label grows from zero back to its original x scale, applied to all axes.
		float t_scale = SuccLabel.transform.localScale.x;
		SuccLabel.transform.localScale = Vector3.zero;
		yield return StartCoroutine( UpdateTimer (t_aniTime, delegate(float _delta) {
			float t_out = iTween.easeOutCirc(0.0f, t_scale, _delta);
			SuccLabel.transform.localScale = Vector3.one * t_out;
		}));
		// The return button appears only once the animation has finished.
		ReturnBtn.gameObject.SetActive (true);
	}
}

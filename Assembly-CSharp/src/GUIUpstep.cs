/*
 * Plays the step-up result sequence for the hero named in a GS2C_Equipment message. StartUpstepAni
 * hides the return button and both labels, then starts UpstepAni. UpstepAni finds the hero in the
 * client PlayerEntry and shows its previous step on HeroHeader. It then clones that header, slides
 * the clone to the mirrored position while cross-fading, bounces it, reveals the attribute text
 * and pulses the success label. Each stage waits for GUIWindow.UpdateTimer to finish before the
 * next one starts, and the return button reappears only after the last stage.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Text;
using proto;
using pdata;
using Hero = pdata.Hero;
using PlayerEntry = pdata.PlayerEntry;

public class GUIUpstep : GUIWindow
{
	#region Properties
	public UIPanel 					MainPanel;
	public UIButton					ReturnBtn;
	public HeroListItem				HeroHeader;
	public UILabel					SuccLabel;
	public UILabel					UpstepAttr;
	#endregion
	/* --------------------------------------------------- */
	# region System and Events
	public override void Awake()
	{
		base.Awake();
		UIEventListener.Get(ReturnBtn.gameObject).onClick = (go) => {
			Close();
		};
	}
	#endregion
	/* --------------------------------------------------- */
	#region Functions
	public void StartUpstepAni(GS2C_Equipment _protoObj) 
	{
		ReturnBtn.gameObject.SetActive (false);
		SuccLabel.gameObject.SetActive (false);
		UpstepAttr.gameObject.SetActive (false);

		StartCoroutine( UpstepAni( _protoObj ) );
	}
	#endregion

	#region Coroutines
	IEnumerator UpstepAni(GS2C_Equipment _protoObj) 
	{
		// The message's HeroId must match a hero in the client data, because the lines after the
		// loop dereference the found hero without a check.
		PlayerEntry t_entry = Singleton<GameDataManager>.Instance.GetClientData<PlayerEntry>();
		Hero t_upstepHero = null;
		foreach( Hero h in t_entry.Heroes ) {
			if( h.Id.Equals( _protoObj.HeroId ) ) {
				t_upstepHero = h;
				break;
			}
		}
		// Step is lowered by one only around the HeroData assignment and then restored, so the
		// stored hero keeps its upgraded step (a hero now at step 3 is assigned as step 2).
		t_upstepHero.Step--;
		HeroHeader.HeroData = t_upstepHero;
		t_upstepHero.Step++;

		// Create new temp copy of hero header
		HeroListItem t_upstepHeader = (HeroListItem)GameObject.Instantiate(HeroHeader);
		t_upstepHeader.HeaderSlot.RightIcon = null;
		t_upstepHeader.transform.parent = MainPanel.transform;
		t_upstepHeader.transform.localScale = Vector3.one;
		// The clone starts exactly over the original header.
		t_upstepHeader.transform.localPosition = HeroHeader.transform.localPosition;

		// Start position and destination position for temp copy (animation)
		UIWidget[] t_formerWidgets = HeroHeader.GetComponentsInChildren<UIWidget>();
		Vector3 t_srcPos = HeroHeader.transform.localPosition;
		Vector3 t_destPos = t_srcPos;
		// The destination mirrors x and keeps y, so x = -200 becomes 200.
		t_destPos.x = -t_destPos.x;

		// Animation data
		Vector3 t_tmp = Vector3.zero;
		UIWidget[] t_upstepWidgets = t_upstepHeader.GetComponentsInChildren<UIWidget>();

		yield return 
			StartCoroutine( GUIWindow.UpdateTimer(
				1.0f, delegate(float _delta) {
					// Over one second the original fades from 1 to 0.5 while the clone rises from
					// 0.5 to 1.
					float t_alpha = 0;
					t_alpha = iTween.easeOutCirc(1, 0.5f, _delta);
					foreach( UIWidget w in t_formerWidgets ) {
						w.alpha = t_alpha;
					}
					t_alpha = iTween.easeOutCirc(0.5f, 1, _delta);
					foreach( UIWidget w in t_upstepWidgets ) {
						w.alpha = t_alpha;
					}
					t_tmp.x = iTween.easeOutCirc(t_srcPos.x, t_destPos.x, _delta);
					t_tmp.y = iTween.easeOutCirc(t_srcPos.y, t_destPos.y, _delta);
					// t_tmp began as Vector3.zero and only x and y are set, so the clone's local z
					// becomes 0.
					t_upstepHeader.transform.localPosition = t_tmp;

				}
			)); // Timer end

		// The clone receives the hero only after it has moved, so it now shows the new step.
		t_upstepHeader.HeroData = t_upstepHero;

		yield return 
			StartCoroutine( GUIWindow.UpdateTimer(
				0.5f, delegate(float _delta) {

					float t_scale = 0;
					// The final UpdateTimer call passes 1, so the clone stays at scale 1.2.
					t_scale = iTween.easeInOutBounce(1f, 1.2f, _delta);
					t_upstepHeader.transform.localScale = Vector3.one * t_scale;

				}
			)); // Timer end

		StringBuilder t_sb = new StringBuilder();
		ChaInfo.ComposeHeroUpstepText(t_sb, t_upstepHero);
		UpstepAttr.gameObject.SetActive(true);
		UpstepAttr.alpha = 0;
		UpstepAttr.text = t_sb.ToString();
		// t_pos keeps the clone's y and z. Only x moves, from the clone's x to the fixed value
		// 215.
		Vector3 t_pos = t_upstepHeader.transform.localPosition;
		float t_src = t_upstepHeader.transform.localPosition.x;
		float t_dst = 215;
		float t_timer = 0f;
		float t_time = 0.7f;
		yield return 
			StartCoroutine( GUIWindow.UpdateTimer(
				t_time, delegate(float _delta) {

					// This stage accumulates its own time instead of using _delta. UpdateTimer's
					// last call does not clamp this value, so t can slightly exceed 1 on that
					// call.
					t_timer += Time.deltaTime;
					float t = t_timer/t_time;
					UpstepAttr.alpha = iTween.easeOutCirc(0, 1, t);
					t_pos.x = iTween.easeOutCirc(t_src, t_dst, t);
					UpstepAttr.transform.localPosition = t_pos;

				}
			)); // Timer end

		string t_name = HeroConfig.GetHeroName( t_upstepHero );
		// Adding Step to eText.StepText selects the localized text for that step, which is wrapped
		// in the step's colour tag and closed by the "[-]" tag.
		string t_title = HeroConfig.GetHeroStepColorTag(t_upstepHero.Step) +
			LocalText.GetString( eText.StepText + t_upstepHero.Step ) + "[-]";
		SuccLabel.text = LocalText.GetString(
			eText.UnitUpgradeSuccess,
			t_name,
			t_title);
		SuccLabel.gameObject.SetActive(true);
		float t_base = SuccLabel.transform.localScale.x;
		yield return 
			StartCoroutine( GUIWindow.UpdateTimer(
				0.7f, delegate(float _delta) {

					// The scale is taken from x only and applied uniformly.
					float t_scale = iTween.easeInOutBack(t_base, t_base*1.1f, _delta);
					SuccLabel.transform.localScale = Vector3.one * t_scale;

				}
			)); // Timer end

		ReturnBtn.gameObject.SetActive (true);
	}
	#endregion
}

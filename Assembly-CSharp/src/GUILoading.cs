/*
 * A loading screen that shows a prompt, a random tip and one of two random pictures. Show closes
 * any open GUIDialog, fills in a default prompt, then creates or reuses the window. Hide only
 * hides an existing window. The tip list is filled in Start and read by ShowImpl.
 */
using UnityEngine;
using System.Collections.Generic;

public class GUILoading : GUIWindow {

	public UILabel PromptText;
	public UILabel LoadingTips;
	public MeshRenderer PicQuad;
	public Material Splash;
	public Material Loading;
	List<string> m_tips;

	public GUILoading()
	{
	}

	public override void Start()
	{
		base.Start();
		
		m_tips = LocalText.GetStrings(20000000, 20009999);
	}
	
	void ShowImpl(string _promptText, bool _changeTips)
	{
		ShowWindow();
		PromptText.text = _promptText;
		if (_changeTips) {
			// Integer Random.Range excludes its upper bound, so the index falls in 0 to Count-1.
			LoadingTips.text = m_tips[Random.Range(0, m_tips.Count)];
		}
		// Range(0, 2) yields 0 or 1, choosing Splash or Loading about equally.
		PicQuad.material = Random.Range (0, 2) == 0 ? Splash : Loading;
	}

	public static void Show(string _promptText = null)
	{
		GUIDialog theDialog = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUIDialog>();
		if(theDialog != null){
			theDialog.Close ();
		}
		if (null == _promptText) {
			_promptText = LocalText.GetString(103);
		}
		GUIWindow t_gui = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUILoading>();
		// Visibility is read before CreateWindow, so an already visible loader keeps its tip and
		// only the prompt changes.
		bool t_isShow = t_gui != null && t_gui.IsVisible;
		Singleton<Globals>.Instance.MGUIManager.CreateWindow<GUILoading>( (GUILoading gui) => gui.ShowImpl(_promptText, !t_isShow));
	}
	
	public static void Hide()
	{
		GUIWindow gui = Singleton<Globals>.Instance.MGUIManager.GetGUIWindow<GUILoading>();
		if (gui != null)
			gui.HideWindow();
	}
}

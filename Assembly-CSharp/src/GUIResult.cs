/*
 * Base for battle result windows. Awake records the title heights and the result label scale.
 * InitStart then collapses the panels, hides the label and the return button, and starts a
 * coroutine. The coroutine unfolds the panels, slides the titles back to their recorded heights
 * and bounces in a Win or Failed sprite chosen by GetResult. It then runs the subclass's
 * UpdateAnimation and shows the return button last. Awake must run before InitStart, because
 * InitStart overwrites the values Awake records.
 */
using UnityEngine;
using System.Collections;

public abstract class GUIResult : GUIWindow 
{
	public Transform InfoPanel;
    public Transform TitleTop;
    public Transform TitleBottom;
    public Transform Info;
	public UISprite ResultLabel;

	public UIButton ReturnMainBtn;

    /// <summary>
    /// Authored title heights from Awake; they are the end points of the title slide-in.
    /// </summary>
    protected float m_titleTopHeight;
    protected float m_titleBottomHeight;
	protected Vector3 m_resultLabelScale;

	public override void Awake()
	{
		base.Awake();

        m_titleTopHeight = TitleTop.localPosition.y;
        m_titleBottomHeight = TitleBottom.localPosition.y;
		m_resultLabelScale = ResultLabel.transform.localScale;
	}

	protected virtual void InitStart()
	{
		ResultLabel.gameObject.SetActive(false);

		// The panel starts flat horizontally and Info flat vertically, so each can unfold along
		// one axis.
		InfoPanel.localScale = new Vector3(0, 1, 1);
		Info.localScale = new Vector3(1, 0, 1);
        TitleTop.localPosition = Vector3.zero;
        TitleBottom.localPosition = Vector3.zero;

		UIEventListener.Get(ReturnMainBtn.gameObject).onClick = ReturnBtnEvent;
		ReturnMainBtn.gameObject.SetActive(false);

		StartCoroutine(UpdateAnimationMain());
	}

	private IEnumerator UpdateAnimationMain()
	{
		yield return StartCoroutine(UpdateTimer(0.5f, delegate(float _delta){
			float t_value = iTween.easeOutCirc(0, 1, _delta);

			// The panel width grows linearly with _delta.
			InfoPanel.localScale = new Vector3(_delta, 1, 1);
		}));

		yield return StartCoroutine(UpdateTimer(0.5f, delegate(float _delta){
			float t_value = iTween.easeOutCirc(0, 1, _delta);

			Info.localScale = new Vector3(1, t_value, 1);

			// Both titles slide out from the center to their recorded heights.
			t_value = iTween.easeOutCirc(0, m_titleTopHeight, _delta);
			TitleTop.localPosition = new Vector3(0, t_value, 0);

			t_value = iTween.easeOutCirc(0, m_titleBottomHeight, _delta);
			TitleBottom.localPosition = new Vector3(0, t_value, 0);
		}));

		ResultLabel.gameObject.SetActive(true);
		ResultLabel.transform.localScale = Vector3.zero;
        ResultLabel.spriteName = GetResult() == proto.EndCopyResult.ECOPY_RESULT_VICTORY ? "Mission_Win" : "Mission_Failed";
		yield return StartCoroutine(UpdateTimer(0.6f, delegate(float _delta){
			float t_x = iTween.easeOutBounce(0, m_resultLabelScale.x, _delta);
			float t_y = iTween.easeOutBounce(0, m_resultLabelScale.y, _delta);

			ResultLabel.transform.localScale = new Vector3(t_x, t_y, 1);
		}));

        yield return StartCoroutine(UpdateAnimation());

        // The return button appears only after the subclass animation ends, including when that
        // animation stops early.
        ReturnMainBtn.gameObject.SetActive(true);
	}

	protected abstract void ReturnBtnEvent(GameObject _obj);
	protected abstract IEnumerator UpdateAnimation();

    protected abstract proto.EndCopyResult GetResult();
}

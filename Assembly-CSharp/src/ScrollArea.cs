/*
 * Base for a clipped, draggable NGUI area of size Area whose content the subclasses lay out and
 * measure. Subclasses set m_needRefreshArea, and Update, once Start has run, measures the content
 * and turns dragging and the scroll bar on only when the content is taller than the clip height.
 * When the bar shows, the wrap width is narrowed by the bar, and the click collider is then
 * resized. In the editor, edits to Area reapply the layout on each frame that they differ.
 */
using UnityEngine;

[ExecuteInEditMode]
public abstract class ScrollArea : MonoBehaviour 
{
	public Vector2 Area = new Vector2(500, 360);

	public bool TopToBottom = true;
	public UIDraggablePanel ContainPanel;
	public UIDragPanelContents DraggablePanelContents;
	public UIScrollBar ScrollBar;
	public BoxCollider TextCollider;

	protected bool m_needRefreshArea = false;
	protected bool m_needResetScrollPos = false;

	private Vector2 m_area;
	private UIPanel m_mainPanel;

	protected bool m_started = false;

	protected abstract void SetAreaMaxWidth(int _width);
	protected abstract Vector2 GetAreaSize();

	public virtual void Start()
	{
		m_started = true;
		m_mainPanel = ContainPanel.GetComponent<UIPanel>();
		TextCollider.enabled = true;

		ResetArea(Area);
	}

	public void SetAlpha(float _alpha)
	{
		if (m_mainPanel != null)
		{
			m_mainPanel.alpha = _alpha;
		}
	}

	void Update()
	{
		if (!Application.isPlaying)
		{
			if (!Area.Equals(m_area))
			{
				ResetArea(Area);
			}
		}

		if (m_needRefreshArea && m_started)
		{
			m_needRefreshArea = false;

			Vector2 AreaSize = GetAreaSize();
			// E.g. a 360-high clip with 300 of content keeps width 500 and no bar; 800 of content
			// scrolls and narrows the width by the bar foreground's x scale.
			if (AreaSize.y <= ContainPanel.panel.clipRange.w)
			{
				ContainPanel.enabled = false;
				SetAreaMaxWidth(Mathf.FloorToInt(Area.x));
			}
			else
			{
				ContainPanel.enabled = true;
				SetAreaMaxWidth(Mathf.FloorToInt(Area.x - ScrollBar.foreground.cachedTransform.localScale.x));
			}
			RefreshCollider(AreaSize);
			ScrollBar.gameObject.SetActive(ContainPanel.enabled);
			if (m_needResetScrollPos)
			{
				m_needResetScrollPos = false;
				if (TopToBottom)
				{
					ContainPanel.ResetPosition();
				}
				else
				{
				}
			}

			RefreshContain();
		}
	}

	protected virtual void RefreshContain()
	{
	}

	/// <summary>
	/// Centers the clip on the panel, moves the contents to its top-left corner, sizes the bar to
	/// the height (background 10 shorter) and pins the bar to the right edge.
	/// </summary>
	private void ResetArea(Vector2 _area)
	{
		m_area = _area;

		SetAreaMaxWidth(Mathf.FloorToInt(_area.x));
		ContainPanel.panel.clipRange = new Vector4(0, 0, Area.x, _area.y);
		DraggablePanelContents.transform.localPosition = new Vector3(-Area.x * 0.5f, Area.y * 0.5f, -2);

		float ForegroundScaleX = ScrollBar.foreground.transform.localScale.x;
		float BackgroundScaleX = ScrollBar.background.transform.localScale.x;
		ScrollBar.foreground.transform.localScale = new Vector3(ForegroundScaleX, _area.y, 1);
		ScrollBar.background.transform.localScale = new Vector3(BackgroundScaleX, _area.y - 10, 1);
		Vector3 BackgroundScale = ScrollBar.background.transform.localScale;
		ScrollBar.transform.localPosition = new Vector3(Area.x * 0.5f - BackgroundScale.x, BackgroundScale.y * 0.5f, -1);

		RefreshCollider(_area);
	}

	protected void RefreshCollider(Vector2 _size)
	{
		float PosX = _size.x * 0.5f;
		float PosY = -_size.y * 0.5f;
		TextCollider.center = new Vector3(PosX, PosY, 0);
		TextCollider.size = new Vector3(_size.x, _size.y, 1);
	}
}

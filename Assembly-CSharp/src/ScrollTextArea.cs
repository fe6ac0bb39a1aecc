/*
 * Single-label variant: wraps the label to the area width, measures it by pixelSize, and SetText
 * flags a refresh with an optional scroll reset.
 */
using UnityEngine;

[ExecuteInEditMode]
public class ScrollTextArea : ScrollArea 
{
	public UILabel Text;

	public override void Start()
	{
		base.Start();

		SetText(Text.text);
	}

	public void SetText(string _text, bool _resetScrollPos = true)
	{
		Text.text = _text;
		m_needRefreshArea = true;
		m_needResetScrollPos = _resetScrollPos;
	}

	protected override void SetAreaMaxWidth(int _width)
	{
		Text.lineWidth = _width;
	}

	protected override Vector2 GetAreaSize()
	{
		return Text.pixelSize;
	}
}

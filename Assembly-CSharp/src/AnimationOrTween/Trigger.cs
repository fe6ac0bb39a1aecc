using UnityEngine;

namespace AnimationOrTween
{
	/// <summary>
	/// Events that can trigger an animation or tween.
	/// </summary>
	public enum Trigger
	{
		/// <summary>
		/// Unity stores enums as integers, so inserting members shifts saved values.
		/// </summary>
		OnClick,
		OnHover,
		OnPress,
		OnHoverTrue,
		OnHoverFalse,
		OnPressTrue,
		OnPressFalse,
		OnActivate,
		OnActivateTrue,
		OnActivateFalse,
		OnDoubleClick,
		OnSelect,
		OnSelectTrue,
		OnSelectFalse,
	}
}

using UnityEngine;

namespace AnimationOrTween
{
	/// <summary>
	/// Trigger types for some of the animations.
	/// </summary>

	public enum Trigger
	{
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

	/// <summary>
	/// What to do in relation to the object being activated.
	/// </summary>

	public enum EnableCondition
	{
		/// <summary>
		/// Values are cast and compared as ints elsewhere, so the numbers must stay fixed.
		/// </summary>
		DoNothing = 0,
		EnableThenPlay = 1,
	}

	/// <summary>
	/// What to do in relation to the object being deactivated.
	/// </summary>

	public enum DisableCondition
	{
		/// <summary>
		/// The sign matches Direction: -1 reverse, 1 forward, so the condition can be compared with
		/// the play direction.
		/// </summary>
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}

	/// <summary>
	/// Direction to pass to the animation.
	/// </summary>

	public enum Direction
	{
		Reverse = -1,
		/// <summary>
		/// Toggle plays the opposite of the current direction.
		/// </summary>
		Toggle = 0,
		Forward = 1,
	}
}

using UnityEngine;

namespace AnimationOrTween
{
	/// <summary>
	/// Possible directions for triggered animations.
	/// </summary>
	public enum Direction
	{
		/// <summary>
		/// Values are signed so that multiplying by them flips a play direction.
		/// </summary>
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}

	/// <summary>
	/// Possible conditions under which a panel can be enabled or disabled.
	/// </summary>
	public enum DisableCondition
	{
		/// <summary>
		/// Each sign matches the Direction member after which the panel is disabled.
		/// </summary>
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}

	/// <summary>
	/// Possible conditions under which a panel can be enabled or disabled.
	/// </summary>
	public enum EnableCondition
	{
		/// <summary>
		/// Whether a disabled target is enabled before its animation plays.
		/// </summary>
		DoNothing = 0,
		EnableThenPlay = 1,
	}

	/// <summary>
	/// Possible directions for triggered events.
	/// </summary>
	public enum Trigger
	{
		/// <summary>
		/// Event on which a tween or animation is triggered; True and False variants fire for only
		/// one state of the event.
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

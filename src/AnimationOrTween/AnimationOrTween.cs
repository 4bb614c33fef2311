using UnityEngine;

namespace AnimationOrTween
{
	/// <summary>
	/// Values carry direction: negative for reverse, positive for forward, zero for neither.
	/// </summary>
	public enum DisableCondition
	{
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	};

	/// <summary>
	/// Whether the animation will be enabled before playing. Note that this won't change the object state if animation wasn't played yet.
	/// </summary>

	public enum EnableCondition
	{
		DoNothing = 0,
		EnableThenPlay = 1,
	};

	/// <summary>
	/// Direction of the playback. If 'toggle' is chosen, it depends on which direction the animation was playing previously.
	/// </summary>

	public enum Direction
	{
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	};

	/// <summary>
	/// Defines what triggers an effect.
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
}

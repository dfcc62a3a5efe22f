using UnityEngine;

public enum PressedKeyCode
{
	/// <summary>
	/// Implicit values 0 to 7 in listed order; the default is SpeedUpPressed.
	/// </summary>
	SpeedUpPressed,
	SpeedDownPressed,
	ForwardPressed,
	BackPressed,
	LeftPressed,
	RightPressed,
	TurnLeftPressed,
	TurnRightPressed
}

/*
 * Enumerates eight input actions for speed, movement and turning.
 */
using UnityEngine;

public enum PressedKeyCode
{
	SpeedUpPressed,
	SpeedDownPressed,
	ForwardPressed,
	BackPressed,
	LeftPressed,
	RightPressed,
	TurnLeftPressed,
	TurnRightPressed
}

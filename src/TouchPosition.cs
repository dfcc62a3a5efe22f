using UnityEngine;

public enum TouchPosition
{
	/// <summary>
	/// Nine regions with implicit values 0 to 8; the default is Top.
	/// </summary>
	Top,
	Middle,
	Bottom,
	TopLeft,
	TopRight,
	MiddleLeft,
	MiddleRight,
	BottomLeft,
	BottomRight
};

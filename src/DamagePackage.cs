using UnityEngine;

/// <summary>
/// DamagePackage encapsulates damage information.
/// </summary>
public struct DamagePackage
{
	/// <summary>
	/// As a struct it is copied on assignment; default has Damage 0 and Owner null.
	/// </summary>
	public int Damage;
	public GameObject Owner;
}

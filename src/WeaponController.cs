using UnityEngine;

/// <summary>
/// Launches the helicopter's weapons: one copy of the slot's projectile, at the helicopter.
/// </summary>
public class WeaponController : MonoBehaviour {

	// Slots: 0 minigun, 1 napalm, 2 rockets, 3 the second rocket type.
	public GameObject[] Projectiles;

	public void LaunchWeapon (int slot) {
		GameObject projectile = Instantiate (Projectiles [slot]);
		projectile.transform.position = transform.position;
	}
}

using UnityEngine;


namespace ChartboostSDK
{
	public enum CBClickError {
		/// <summary>
		/// Explicit values pin each code, so reordering members keeps them unchanged.
		/// </summary>
		UriInvalid = 0,
		UriUnrecognized = 1,
		AgeGateFailure = 2,
		Internal = 3
	};
}

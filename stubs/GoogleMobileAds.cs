// Plain stand-in of the Google Mobile Ads plug-in: the empty types that src/GoogleMobileAds/Common names.
using System;

namespace GoogleMobileAds.Api {

	public class AdRequest {
	}

	public class AdSize {
	}

	public class AdFailedToLoadEventArgs : EventArgs {
	}

	public class CustomNativeEventArgs : EventArgs {
	}
}

/*
 * Decides whether a feature may run on the current device and store, and logs each step of the
 * decision. isEligible checks iOS against the App Store, and Android against Google Play or
 * Amazon. It treats any other Android store as eligible. It then applies the app state, which can
 * switch test mode off or force the result true. The caller's name is kept so that logWithName can
 * prefix every log line with it.
 */
using UnityEngine;

public class Eligibility : Loggable {
	public bool isTest;

	public bool isPlatformAndroidEligible = true;
	public bool isPlatformIOSEligible = true;

	public bool isStoreAppleEligible = true;
	public bool isStoreGoogleEligible = true;
	public bool isStoreAmazonEligible = true;
	
	private string classNameForDebug;
	
	public Eligibility() {
	}
	
	public bool isEligible (string classNameForDebug) {
		// Starts false, so a device that is neither iOS nor Android, or one whose platform flag is
		// off, returns false unless test mode applies.
		bool isEligible = false;
		
		// This must be stored before the first log call, because logWithName reads it.
		this.classNameForDebug = classNameForDebug;

		// Platform iOS ////////////////////////////////////////////////
		if (isPlatformIOSEligible && Device.isDeviceIos()) {
			log("Device is iOS, checking store...");
			if (AppInfo.Instance.store == Stores.Store.APP_STORE) {
				if (isStoreAppleEligible)
					isEligible = true;
				else
					log("Device is iOS, Store is " + AppInfo.Instance.store.ToString() + ", but developer decided this will not be used in " + AppInfo.Instance.store.ToString()); 
			} else {
				// An iOS device on any store other than the App Store stays ineligible.
				log("Store is set to: " + AppInfo.Instance.store.ToString());
			}
		}
		////////////////////////////////////////////////////////////////////

		// Platform Android ////////////////////////////////////////////////
		if (isPlatformAndroidEligible && Device.isDeviceAndroid()) {
			log("Device is Android, checking store...");
			if (AppInfo.Instance.store == Stores.Store.GOOGLE_PLAY) {
				if (isStoreGoogleEligible)
					isEligible = true;
				else
					log("Device is Android, Store is " + AppInfo.Instance.store.ToString() + ", but developer decided this will not be used in " + AppInfo.Instance.store.ToString()); 
			} else if (AppInfo.Instance.store == Stores.Store.AMAZON_APPS) {
				if (isStoreAmazonEligible)
					isEligible = true;
				else
					log("Device is Android, Store is " + AppInfo.Instance.store.ToString() + ", but developer decided this will not be used in " + AppInfo.Instance.store.ToString()); 
			} else {
				// There is no separate flag for this case, so any unrecognised Android store is
				// always eligible.
				log("Device is Android, Store is " + AppInfo.Instance.store.ToString() + "This store is not checked, acting due to Google Play, it is eligible");
				isEligible = true;
			}
		}
		////////////////////////////////////////////////////////////////////

		if (AppInfo.Instance.state == AppStates.State.PUBLISH) {
			log("State is Publish, Turning off Test Mode ( isTest )");
			isTest = false;
		} else if (isTest) {
			log("TEST MODE ON");
			isEligible = true;
		}
		
		return isEligible;
	}
	
	public override void logWithName (string name, string info) {
		// The name passed in is ignored and replaced by the class label and the stored caller
		// name.
		base.logWithName("Eligibility ( " + classNameForDebug + " ): ", info);
	}
}

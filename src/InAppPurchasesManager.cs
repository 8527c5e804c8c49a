/// <summary>
/// Buys in-app packs through the app store's billing service.
/// </summary>
public class InAppPurchasesManager : IndividualManager
{
	/// <summary>
	/// Set in Awake to the last instance awakened, so other code reaches this manager through it.
	/// </summary>
	public static InAppPurchasesManager Instance;

	void Awake()
	{
		Instance = this;
	}

	public void buyInAppPurchaseItem(StoreData.InAppPurchase type)
	{
		StoreItem_InAppPurchase item = Management.Instance.game.storeManager.getStoreItemInAppPurchase(type);

		// The Google Play id is the default, and the App Store and Windows Store each replace it,
		// so any other store buys with the Google Play id.
		string productId = item.idGooglePlayStore;
		if (AppInfo.Instance.store == Stores.Store.APP_STORE)
		{
			productId = item.idAppleAppStore;
		}
		else if (AppInfo.Instance.store == Stores.Store.WINDOWS_STORE)
		{
			productId = item.idWindowsMobileStore;
		}

		// Only a confirmed purchase hands over the pack, records it as bought and saves both the
		// store record and the game data; otherwise the player sees a notification.
		if (Billing.AppStoreBilling.purchase(productId))
		{
			log("Purchased: " + productId);
			item.buySuccessful();
			DataCenter.Instance.storeData.setStoreItemInAppPurchase(type, true, true);
			DataCenter.Instance.gameData.save();
		}
		else
		{
			UI_MainManager.Instance.uiNotificationManager.showNotificationGeneral("Purchase not completed", "The store did not confirm the payment", 0.5f, 3f);
		}
	}
}

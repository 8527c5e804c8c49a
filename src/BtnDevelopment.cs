/*
 * Developer test button that runs one debug action on shared singletons, chosen by the
 * inspector-set testType. OnClick switches on that value and calls the matching public method:
 * load, save or delete the DataCenter database, add money, show a sample notification, or turn
 * MasterDebug logs on or off. The methods are public, so they can also be called directly.
 */
using UnityEngine;

public class BtnDevelopment : MonoBehaviour {
	public BtnMenu btnTest;
	
	public TestType testType;
	public enum TestType {
		DATABASE_LOAD,
		DATABASE_SAVE,
		DATABASE_DELETE,
		DATABASE_DELETE_LOAD,
		ADD_1_000_000,
		NOTIFICATION,
		ENABLE_LOGS,
		DISABLE_LOGS,
		BEAUTIFY_ON_OFF,
		BEAUTIFY_COMPARE_ON_OFF,
	}
	
	/// <summary>
	/// Enum values with no case fall to default and do nothing.
	/// </summary>
	void OnClick() {
		switch (testType) {
		case TestType.DATABASE_LOAD:
			testDatabaseLoad();
			break;
		case TestType.DATABASE_SAVE:
			testDatabaseSave();
			break;
		case TestType.DATABASE_DELETE:
			testDatabaseDelete();
			break;
		case TestType.DATABASE_DELETE_LOAD:
			testDatabaseDeleteLoad();
			break;
		case TestType.ADD_1_000_000:
			testAdd1000000();
			break;
		case TestType.NOTIFICATION:
			testNotification();
			break;
		case TestType.ENABLE_LOGS:
			testEnableLogs();
			break;
		case TestType.DISABLE_LOGS:
			testDisableLogs();
			break;
		case TestType.BEAUTIFY_ON_OFF:
			testBeauify();
			break;
		case TestType.BEAUTIFY_COMPARE_ON_OFF:
			testBeauifyCompare();
			break;
		default:
			break; 
		}
	}

	public void testDatabaseLoad () {
		DataCenter.Instance.load();
	}
	
	public void testDatabaseSave () {
		DataCenter.Instance.save();
	}

	/// <summary>
	/// The two delete tests differ only in the flag passed: this one passes false and DELETE_LOAD
	/// passes true.
	/// </summary>
	public void testDatabaseDelete () {
		DataCenter.Instance.deleteDatabase(false);
	}

	public void testDatabaseDeleteLoad () {
		DataCenter.Instance.deleteDatabase(true);
	}
	
	public void testAdd1000000() {
		// Changes only the in-memory total; it is written to storage only when a save happens.
		DataCenter.Instance.gameData.totalMoney += 1000000;
	}
	
	public void testNotification() {
		// The last two arguments are 1.0 and 3.0.
		UI_MainManager.Instance.uiNotificationManager.showNotificationGeneral("Hello, I am notification", "I should fade in/out in 1 sec, stay 3 sec.", 1.0f, 3.0f);		
	}

	public void testBeauify() {
	}
	
	public void testBeauifyCompare() {
		
	}
	
	public void testEnableLogs() {
		// Both flags are set together, so the two log tests only ever switch them as a pair.
		MasterDebug.setLogs(true, true);
	}
	
	public void testDisableLogs() {
		MasterDebug.setLogs(false, false);
	}
}

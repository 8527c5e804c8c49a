using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Game-level container that finds every GameManager under managersParent and passes end-of-game
/// and reset calls to each.
/// </summary>
public class ManagementGame : ManagementBase {


	#region VARIABLES

	//
	//  Developer DOES NOT NEED total managers, so constomize this object 
	//

	public GameObject managersParent;

	public List<GameManager> gameManagersList;

	#endregion



	#region MANAGERS
	public LevelManager levelManager;
	public GameStartManager gameStartManager;
	public GamePlayModeManager gamePlayModeManager;
    
	public GarageManager garageManager;
	public PurchaseManager purchaseManager;
	public RewardManager rewardManager;
	public StoreManager storeManager;
	public SoundManager soundManager;
	public VehicleManagerAdapter vehicleManagerAdapter;
	public CameraManager cameraManager;
    public DailyGiftManager dailyGiftManager;
    public SocialManager socialManager;
    public MoneyMakerManager moneyMakerManager;
    public DevelopmentManager developmentManager;
    public PerformanceManager performanceManager;
    #endregion


    #region FUNDAMENTALS
    public override void setUpInitials() {


		//
		//  Developer DOES NOT NEED total managers, so constomize this object
		//
		gameManagersList = new List<GameManager>();

		// The list must exist before the fetch, since it is filled during the fetch.
		fetchAndSetOjects();

	}


	void fetchAndSetOjects() {

		for (int i = 0; i < managersParent.transform.childCount; i++) {

			if (managersParent.transform.GetChild(i).GetComponent<GameManager>() != null) {
				GameManager gm = managersParent.transform.GetChild(i).GetComponent<GameManager>();

				// Managers are set up in child order, so a manager that needs another one in
				// setUpInitials must come after it in the hierarchy.
				gm.setUpInitials();

				gameManagersList.Add(gm);

			}

		}
	}
	#endregion


	#region FUNCTIONS
    //
    //  At the end of the game. THIS FUNCTION MUST BE CALLED AFTER ALL MANAGER WORK IS DONE
    //
    //
    public override void updateGameEndData() {
		// Managers run in child order; data written by a later manager is not seen by an earlier
		// one.
		for (int i = 0; i < gameManagersList.Count; i++) {
			gameManagersList[i].updateGameEndData();
		}
	}



	public override void resetManagers() {

		// Only managers found at setup are reset; managers added later are not.
		for (int i = 0; i < gameManagersList.Count; i++) {
			gameManagersList[i].reset();
		}

		log("All managers are stopped and reset");

	}

	#endregion
}

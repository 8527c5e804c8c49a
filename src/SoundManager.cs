/*
 * Sets the global listener volume and switches the selected vehicle's audio on only while the game
 * state is RUN. The state handler is attached in Awake and removed in OnDestroy, and state changes
 * do nothing while no vehicle audio is selected.
 */
using UnityEngine;

public class SoundManager : GameManager {

	private void Awake () {
		GameStateManager.onGameStateChanged += gameStateChanged;
	}

	private void OnDestroy () {
		GameStateManager.onGameStateChanged -= gameStateChanged;
	}



	#region public methods

	/// <summary>
	/// Out-of-range input is clamped: 1.5 sets 1.0, and -0.2 sets 0.0.
	/// </summary>
	public void setMainVolume (float volume) {
		if (volume > 1.0f) {
			AudioListener.volume = 1.0f;
		} else if (volume < 0.0f) {
			AudioListener.volume = 0.0f;
		} else {
			AudioListener.volume = volume;
		}
	}
	#endregion



	#region event handlers

	public void gameStateChanged (GameStates.State state) {
		if (Management.Instance.game.vehicleManagerAdapter.selectedVehicleAudio != null) {
			if (state == GameStates.State.RUN) {
				Management.Instance.game.vehicleManagerAdapter.selectedVehicleAudio.enabled = true;
			} else {
				Management.Instance.game.vehicleManagerAdapter.selectedVehicleAudio.enabled = false;
			}
		}
	}

	#endregion
}

using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Shows the game-over panel when the tackle counter runs out, unless retry was clicked, and keeps
/// a new best score.
/// </summary>
public class MenuManagerScript : MonoBehaviour {
	public bool retryClicked;
	public GameObject gameOverPanel;
	public NewBest newBest;

	public void ShowGameOver () {
		AppSettings.IsGameOver = true;
		gameOverPanel.SetActive (true);

		if (GameStats.CurrentScore > ObscuredPrefs.GetInt ("best")) {
			ObscuredPrefs.SetInt ("best", GameStats.CurrentScore);
			newBest.SetNewBest ();
		}
	}
}

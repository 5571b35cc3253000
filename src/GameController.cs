using UnityEngine;

/// <summary>
/// Holds the +1 pop-up that ShowScore spawns, and counts each touchdown it registers.
/// </summary>
public class GameController : MonoBehaviour {
	public GameObject plusLevelPrefab;

	void Update () {
		if (AppSettings.IsScore) {
			AppSettings.IsScore = false;
			GameStats.CurrentScore++;
		}
	}
}

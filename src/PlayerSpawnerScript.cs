using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Spawns the player in the stored skin at this object's position, and swaps it when another skin
/// is selected. The skin ID indexes skins.
/// </summary>
public class PlayerSpawnerScript : MonoBehaviour {
	public GameObject[] skins;

	private GameObject player;

	void Awake () {
		SpawnPlayer (ObscuredPrefs.GetInt ("currentSkin"));
	}

	public void SelectSkin (int id) {
		ObscuredPrefs.SetInt ("currentSkin", id);
		Destroy (player);
		SpawnPlayer (id);
	}

	void SpawnPlayer (int id) {
		player = Instantiate (skins [id], transform.position, Quaternion.identity);
		AppSettings.PlayerObject = player;
		AppSettings.ActualPlayerSkin = id;
	}
}

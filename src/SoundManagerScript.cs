using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Plays the music and the sound effects. The music and sound buttons mute them through the one
/// instance; the stored "music" and "sound" values keep the choice.
/// </summary>
public class SoundManagerScript : MonoBehaviour {
	private static SoundManagerScript instance;

	public AudioSource music;
	public AudioSource characterStart;
	public AudioSource zombieRunby;
	public AudioSource piggyShake;

	public bool mutedMusic;
	public bool mutedSFX;

	void Awake () {
		instance = this;
		SetMusic (!ObscuredPrefs.GetBool ("music"));
		SetSFX (!ObscuredPrefs.GetBool ("sound"));
	}

	public static SoundManagerScript GetInstance () {
		return instance;
	}

	public void MuteMusic () {
		SetMusic (true);
	}

	public void UnMuteMusic () {
		SetMusic (false);
	}

	public void MuteSFX () {
		SetSFX (true);
	}

	public void UnMuteSFX () {
		SetSFX (false);
	}

	public void PlayCharacterStart () {
		PlaySFX (characterStart);
	}

	public void PlayZombieRunby () {
		PlaySFX (zombieRunby);
	}

	public void PlayPiggyShake () {
		PlaySFX (piggyShake);
	}

	void SetMusic (bool muted) {
		mutedMusic = muted;
		ObscuredPrefs.SetBool ("music", !muted);
		music.mute = muted;
	}

	void SetSFX (bool muted) {
		mutedSFX = muted;
		ObscuredPrefs.SetBool ("sound", !muted);
		AppSettings.IsSoundEnabled = !muted;
	}

	void PlaySFX (AudioSource source) {
		if (!mutedSFX) {
			source.Play ();
		}
	}
}

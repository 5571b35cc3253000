/*
 * Runs the start menu: an optional idle loop spins the player every ten seconds, and StartGame
 * bumps the play counters, hides the play button, starts the run animations and flags the game as
 * started. The AppSettings flags IsGameStarted and IsLevelRestarted end the idle loop and skip the
 * camera and menu animations on a restart.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System.Collections;
using System.Collections.Generic;
using ArabicSupport;

public class StartGameScript : MonoBehaviour, IEventSystemHandler
{
    public GameObject playButton;
    public bool IsRandomAnimationEnabled;

    private Animator animator;
    private Animator player;

    public float safetyTime = 1f;

    void Start()
    {
        player = AppSettings.PlayerObject.GetComponent<Animator>();
        animator = GetComponent<Animator>();
        if (IsRandomAnimationEnabled)
        {
            StartCoroutine("RandomAnimations");
        }
    }

    IEnumerator RandomAnimations()
	{
        // Checked before each spin, so the first spin fires at once and the loop ends within ten
        // seconds of either flag being set.
        while (!AppSettings.IsGameStarted && !AppSettings.IsLevelRestarted)
        {
            player.SetTrigger("SpecialSpin");
            yield return new WaitForSeconds(10);
        }
    }

    public void StartGame()
    {
        SoundManagerScript.GetInstance().PlayCharacterStart();

        // Each start adds one to both the lifetime and the per-session play counts.
        CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("gamesplayed", CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("gamesplayed") + 1);
        CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("games_this_session", CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("games_this_session") + 1);

        if (playButton)
        {
            playButton.SetActive(false);
        }
        // Control returns 0.15 seconds later, after StartingLoop switched it off when it loaded.
        Invoke("TurnOnControl", 0.15f);
        AppSettings.IsGameStarted = true;
        if (!AppSettings.IsLevelRestarted)
        {
            Camera.main.GetComponent<Animator>().SetTrigger("RunGame");
        }
        player.SetTrigger("StartRun");
        FadeMenu();
    }

    private void TurnOnControl()
    {
        AppSettings.TurnOnControl();
    }

    public void FadeMenu()
    {
        if (!AppSettings.IsLevelRestarted)
        {
            animator.SetTrigger("HideMenu");
        }
    }

    public void DisableObject()
    {
        gameObject.SetActive(false);
    }
}

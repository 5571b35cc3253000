/*
 * Runs the top bar: before play it shows the saved best and hides the special meter; once
 * AppSettings.IsGameStarted, it switches after 0.2 seconds to the live score, refreshed 1.2
 * seconds after each change, until game over. UpdateSpecialInfo shows special2 or special3
 * depending on whether the current skin is upgraded, and caches that panel's image, fill and
 * animator, so it must run (Start calls it) before Update touches them.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Reflection.Emit;
using CodeStage.AntiCheat.ObscuredTypes;

public class TopUIController : MonoBehaviour {

    public GameObject best;
    public GameObject score;


    public GameObject special3;
    public GameObject special2;

    Animator specialUIanim;
    Image specialImage;
    Image specialFill;

    Text scoreText;
    bool updateGameStarted;

    float updateScoreDelay;
    int lastScore;

    public void UpdateSpecialInfo()
    {
        // The key joins "isUpgraded" with the current skin index, so upgrades are stored per skin.
        if (ObscuredPrefs.GetBool("isUpgraded" + ObscuredPrefs.GetInt("currentSkin").ToString()) == true)
        {
            special3.SetActive(false);
            special2.SetActive(true);
            SpecialController.IsPlayerUpgraded = true;
        }
        else
        {
            special3.SetActive(true);
            special2.SetActive(false);
            SpecialController.IsPlayerUpgraded = false;
        }


        if (special3.activeSelf == true)
        {
            specialImage = special3.GetComponent<Image>();
            // The fill is expected as the panel's first child.
            specialFill = special3.transform.GetChild(0).GetComponent<Image>();
            specialUIanim = special3.GetComponent<Animator>();
        }
        else
        {
            specialImage = special2.GetComponent<Image>();
            specialFill = special2.transform.GetChild(0).GetComponent<Image>();
            specialUIanim = special2.GetComponent<Animator>();
        }

    }

    void Start ()
    {
        scoreText = score.GetComponent<Text>();
        UpdateSpecialInfo();
	}

	void Update ()
    {
        if (updateGameStarted)
        {
            best.SetActive(false);
            specialImage.enabled = true;
            specialFill.enabled = true;

            // Each change schedules its own delayed SetScore, which then reads whatever score is
            // current.
            if (lastScore != GameStats.CurrentScore)
            {
                Invoke("SetScore", 1.2f);
            }

            lastScore = GameStats.CurrentScore;
        }
        else
        {
            scoreText.text = ObscuredPrefs.GetInt("best").ToString();
            best.SetActive(true);
            specialImage.enabled = false;
            specialFill.enabled = false;

            specialUIanim.SetTrigger("Idle");
        }

        if (AppSettings.IsGameStarted == true && updateGameStarted == false && AppSettings.IsGameOver == false)
        {
            Invoke("DelayedStart", 0.2f);
            // Runs every frame during the 0.2 seconds before DelayedStart, overwriting the best
            // just written above with the current score.
            SetScore();
        }

        if (AppSettings.IsGameOver == true)
        {
            updateGameStarted = false;
        }
    }

    void SetScore()
    {
        scoreText.text = GameStats.CurrentScore.ToString();
    }

    void DelayedStart()
    {
        updateGameStarted = true;
    }
}

/*
 * Drives the run from the start menu to its end: starting a game and its counters, the idle spin,
 * the intro loop and gate, the top bar, touchdown scoring, the tackle countdown to game over, the
 * retry countdown and the gift box. StartMenu fills the sound, cameraAnimator and menuAnimator
 * fields and spawns the player, so tests that use those fields or the Player property call it
 * first. Gift builds a spawner with nineteen skins and a gift panel, and Reward maps the shown
 * reward sprite back to its index. Most timed checks pin a change between two samples taken a few
 * hundredths of a second apart.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Scene;

/// <summary>The run itself: start, intro loop, top bar, touchdowns, tackle countdown, restart, gift.</summary>
public class RunTests : SceneTest
{
    /// <summary>
    /// Set by StartMenu; null in tests that don't call it.
    /// </summary>
    SoundManagerScript sound;
    Animator cameraAnimator, menuAnimator;

    StartGameScript StartMenu()
    {
        sound = SoundManager();
        PlayerSpawner(PlayerSkin("Player"));
        var start = Scene.Menu();
        cameraAnimator = Camera.main.GetComponent<Animator>();
        menuAnimator = start.GetComponent<Animator>();
        return start;
    }

    /// <summary>
    /// Reads the animator of whatever AppSettings.PlayerObject holds, so it needs a spawned player
    /// such as StartMenu provides.
    /// </summary>
    static Animator Player { get { return AppSettings.PlayerObject.GetComponent<Animator>(); } }

    [Fact]
    public void StartGameCountsTheGameAndStartsTheRun()
    {
        var start = StartMenu();
        Host.Frame(0.01f);
        // Each StartGame call adds one to both the lifetime and the session game counts, as the
        // second call's 2 and 2 show.
        start.StartGame();
        Assert.Equal(1, ObscuredPrefs.GetInt("gamesplayed"));
        Assert.Equal(1, ObscuredPrefs.GetInt("games_this_session"));
        start.StartGame();
        Assert.Equal(2, ObscuredPrefs.GetInt("gamesplayed"));
        Assert.Equal(2, ObscuredPrefs.GetInt("games_this_session"));
        Assert.False(start.playButton.activeSelf);
        Assert.True(sound.characterStart.isPlaying);
        Assert.True(AppSettings.IsGameStarted);
        // Control turns on between 0.14 and 0.16 s after the start; the camera, player and menu
        // triggers are checked after that.
        Host.Run(0.14f);
        Assert.False(AppSettings.IsControlEnabled);
        Host.Run(0.02f);
        Assert.True(AppSettings.IsControlEnabled);
        Assert.True(cameraAnimator.GetBool("RunGame"));
        Assert.True(Player.GetBool("StartRun"));
        Assert.True(menuAnimator.GetBool("HideMenu"));
    }

    [Fact]
    public void StartGameOnARestartedLevelOnlyStartsTheRun()
    {
        var start = StartMenu();
        // Set after the menu is built but before its first frame; the start must then set only the
        // player's StartRun trigger and leave camera and menu alone.
        AppSettings.IsLevelRestarted = true;
        Host.Frame(0.01f);
        start.StartGame();
        Assert.True(Player.GetBool("StartRun"));
        Assert.False(cameraAnimator.GetBool("RunGame"));
        Assert.False(menuAnimator.GetBool("HideMenu"));
    }

    [Fact]
    public void RandomAnimationSpinsThePlayerEveryTenSecondsUntilTheStart()
    {
        var start = StartMenu();
        // The spin fires on the first frame, not again within 9.9 s of the reset, and has by 10.1
        // s; after StartGame none follows within ten seconds.
        start.IsRandomAnimationEnabled = true;
        Host.Frame(0.01f);
        Assert.True(Player.GetBool("SpecialSpin"));
        Player.ResetTrigger("SpecialSpin");
        Host.Run(9.9f);
        Assert.False(Player.GetBool("SpecialSpin"));
        Host.Run(0.2f);
        Assert.True(Player.GetBool("SpecialSpin"));
        Player.ResetTrigger("SpecialSpin");
        start.StartGame();
        Host.Run(10f);
        Assert.False(Player.GetBool("SpecialSpin"));
    }

    [Fact]
    public void StartingLoopWrapsFragmentsThenPlacesTheGateAndGoes()
    {
        var go = new GameObject("StartingLoop");
        var loop = go.AddComponent<StartingLoop>();
        loop.fragments = new[] { Child("Fragment0", go), Child("Fragment1", go) };
        loop.fragments[1].transform.localPosition = new Vector3(0, -17.5f, 0);
        loop.gate = Child("Gate", go);
        // Control starts on and must be turned off between 0.09 and 0.11 s.
        AppSettings.TurnOnControl();
        Host.Run(0.09f);
        Assert.True(AppSettings.IsControlEnabled);
        Host.Run(0.02f);
        Assert.False(AppSettings.IsControlEnabled);
        // Fragment1's expected 15.55 equals its start of -17.5 moved down the same 0.55 as
        // Fragment0, giving -18.05, plus 33.6.
        Assert.Equal(-0.55f, loop.fragments[0].transform.localPosition.y, 3);
        Assert.Equal(-17.9f + 33.6f - 0.15f, loop.fragments[1].transform.localPosition.y, 3);
        // Once the game has started the gate is expected 5.7 above Fragment1, and the loop object
        // turns itself off between 4.9 and 5.1 s later.
        AppSettings.IsGameStarted = true;
        Host.Frame(0.01f);
        Assert.Equal(loop.fragments[1].transform.localPosition.y + 5.7f, loop.gate.transform.localPosition.y, 3);
        Host.Run(4.9f);
        Assert.True(go.activeSelf);
        Host.Run(0.2f);
        Assert.False(go.activeSelf);
    }

    [Fact]
    public void TopBarShowsTheBestThenTheScoreThenTheBestAgain()
    {
        // Skin 3 is stored as current and upgraded, so the special2 icon is expected and
        // SpecialController.IsPlayerUpgraded becomes true.
        ObscuredPrefs.SetInt("best", 7);
        ObscuredPrefs.SetInt("currentSkin", 3);
        ObscuredPrefs.SetBool("isUpgraded3", true);
        var topBar = TopBar();
        var text = topBar.score.GetComponent<Text>();
        var specialImage = topBar.special2.GetComponent<Image>();
        Host.Frame(0.01f);
        Assert.Equal("7", text.text);
        Assert.True(topBar.best.activeSelf);
        Assert.False(specialImage.enabled);
        Assert.True(topBar.special2.activeSelf);
        Assert.False(topBar.special3.activeSelf);
        Assert.True(SpecialController.IsPlayerUpgraded);

        // The best label stays up to 0.15 s after the start and is gone by 0.25 s, when the
        // special image shows and the text switches to the score 0.
        AppSettings.IsGameStarted = true;
        Host.Run(0.15f);
        Assert.True(topBar.best.activeSelf);
        Host.Run(0.1f);
        Assert.False(topBar.best.activeSelf);
        Assert.True(specialImage.enabled);
        Assert.Equal("0", text.text);
        // The text lags the score: 1 is set at t = 0.26 and shown only between 1.15 and 1.25 s
        // later.
        GameStats.CurrentScore = 1;
        Host.Run(1.15f);
        Assert.Equal("0", text.text);
        Host.Run(0.1f);
        Assert.Equal("1", text.text);

        // On game over the text returns to the stored best within 0.02 s.
        AppSettings.IsGameOver = true;
        Host.Run(0.02f);
        Assert.Equal("7", text.text);
    }

    [Fact]
    public void TopBarUsesSpecial3WhenTheSkinIsNotUpgraded()
    {
        // With nothing stored the current skin is 0 and not upgraded, so special3 is used.
        var topBar = TopBar();
        Host.Frame(0.01f);
        Assert.True(topBar.special3.activeSelf);
        Assert.False(topBar.special2.activeSelf);
        Assert.False(SpecialController.IsPlayerUpgraded);
    }

    [Fact]
    public void TouchdownScoresOncePerThreeSecondsAndShowsPlusOne()
    {
        var plusOne = Host.Prefab("PlusOne");
        plusOne.AddComponent<PlusOneScript>();
        new GameObject("GameController").AddComponent<GameController>().plusLevelPrefab = plusOne;
        var sensor = new GameObject("Sensor");
        sensor.transform.position = new Vector3(1, 2, 0);
        sensor.AddComponent<ShowScore>();
        Host.Frame(0.01f);

        // A touchdown sets DestroyLastLevelZombies at once, scores 1 by 0.29 s and shows the
        // plus-one between 0.29 and 0.31 s at the sensor's x and 2 above its y, (1, 4).
        Enter(sensor, "Touchdown");
        Assert.True(AppSettings.DestroyLastLevelZombies);
        Host.Run(0.29f);
        Assert.Equal(1, GameStats.CurrentScore);
        Assert.Null(GameObject.Find("PlusOne"));
        Host.Run(0.02f);
        Assert.Equal(4f, GameObject.Find("PlusOne").transform.position.y, 3);
        Assert.Equal(1f, GameObject.Find("PlusOne").transform.position.x, 3);
        // The zombie flag clears within about a second of the touchdown.
        Host.Run(0.7f);
        Assert.False(AppSettings.DestroyLastLevelZombies);
        // These arrive about 1 s after the first touchdown and neither scores; 1.3 s later there
        // is still no plus-one and the score is 1.
        Enter(sensor, "Touchdown");
        Enter(sensor, "Enemy");
        Host.Run(1.3f);
        Assert.Null(GameObject.Find("PlusOne"));
        Assert.Equal(1, GameStats.CurrentScore);

        // About 3.1 s after the first touchdown (0.29 + 0.02 + 0.7 + 1.3 + 0.8) an enemy still
        // scores nothing, while a touchdown scores, giving 2.
        Host.Run(0.8f);
        Enter(sensor, "Enemy");
        Host.Frame(0.01f);
        Assert.Equal(1, GameStats.CurrentScore);
        Enter(sensor, "Touchdown");
        Host.Frame(0.01f);
        Assert.Equal(2, GameStats.CurrentScore);
    }

    static TackledCounterUpdateScript Counter()
    {
        var counter = TackledCounter();
        Host.Frame(0.01f);
        return counter;
    }

    [Fact]
    public void TackledCounterCountsDownToGameOverAndStoresTheBest()
    {
        AppSettings.IsSoundEnabled = true;
        ObscuredPrefs.SetInt("best", 1);
        GameStats.CurrentScore = 3;
        var counter = Counter();
        var menuManager = counter.menuManagerScript;
        var tween = menuManager.gameOverPanel.GetComponent<TweenGameOver>();
        var text = counter.GetComponent<Text>();
        // Activation starts the count; each 1.2 s step lowers the shown number by one from 6.
        counter.gameObject.SetActive(true);
        Host.Frame(0.01f);
        for (int n = 6; n >= 0; n--)
        {
            Assert.Equal(n.ToString(), text.text);
            // Pitch rises 0.1 per step from 1.1 and caps at 1.6: n = 6 gives 1.1, n = 1 gives 1.6,
            // and n = 0 would give 1.7 but stays 1.6.
            Assert.Equal(Math.Min(1.1f + (6 - n) * 0.1f, 1.6f), counter.countdown.pitch, 3);
            // Game over is set only once the count shows 0.
            Assert.Equal(n == 0, AppSettings.IsGameOver);
            Host.Run(1.2f);
        }
        Host.Run(0.1f);
        Assert.True(menuManager.gameOverPanel.activeSelf);
        // The score of 3 beats the stored best of 1, so the best is replaced and the new-best
        // animator runs; the tween values are those expected 0.1 s after the count ends.
        Assert.Equal(3, ObscuredPrefs.GetInt("best"));
        Assert.True(menuManager.newBest.GetComponent<Animator>().enabled);
        Assert.Equal(0f, tween.fbFlag.anchoredPosition.x, 3);
        Assert.Equal(-188f, tween.fbFlag.anchoredPosition.y, 3);
        Assert.Equal(0f, tween.cherryPick.anchoredPosition.x, 3);
        Assert.Equal(1f, tween.scorePanel.localScale.x, 3);
        Assert.Equal(1f, tween.imageHelmet.localScale.y, 3);
    }

    [Fact]
    public void TackledCounterHoldsAtZeroWhenRetryIsClickedAndIdlesOnARestartedLevel()
    {
        var counter = Counter();
        // With retry clicked the count stops at 0 without game over, even after nine seconds.
        counter.menuManagerScript.retryClicked = true;
        counter.gameObject.SetActive(true);
        Host.Run(9f);
        Assert.Equal("0", counter.GetComponent<Text>().text);
        Assert.False(AppSettings.IsGameOver);

        // On a restarted level a new counter shows no number at all and never ends the game.
        AppSettings.IsLevelRestarted = true;
        counter = Counter();
        counter.gameObject.SetActive(true);
        Host.Run(9f);
        Assert.Equal("", counter.GetComponent<Text>().text);
        Assert.False(AppSettings.IsGameOver);
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void RestartCounterCountsThreeToZeroThenRestarts(bool soundOn)
    {
        // Pitch only changes with sound on; with sound off it stays 1 and nothing plays at the
        // end.
        AppSettings.IsSoundEnabled = soundOn;
        AppSettings.IsRetryMenu = true;
        var canvas = new GameObject("RetryCanvas");
        var go = Inactive("RestartCounter");
        var text = go.AddComponent<Text>();
        var beep = go.AddComponent<AudioSource>();
        go.AddComponent<RestartCounter>().retryAfterCanvas = canvas;
        go.SetActive(true);
        // On its first frame the counter clears IsRetryMenu and sets RetrySetup.
        Host.Frame(0.01f);
        Assert.False(AppSettings.IsRetryMenu);
        Assert.True(AppSettings.RetrySetup);
        // Samples every 0.667 s: the number holds at 3 for three samples and then counts down, the
        // pitch climbs 0.25 per step from the third sample and stays at 1.75, and RetryStart is
        // set only with 0 shown.
        var texts = new[] { "3", "3", "3", "2", "1", "0" };
        var pitches = new[] { 1f, 1f, 1.25f, 1.5f, 1.75f, 1.75f };
        for (int i = 0; i < texts.Length; i++)
        {
            Assert.Equal(texts[i], text.text);
            Assert.Equal(soundOn ? pitches[i] : 1f, beep.pitch, 3);
            Assert.Equal(i == 5, AppSettings.RetryStart);
            Host.Run(0.667f);
        }
        Assert.False(canvas.activeSelf);
        Assert.Equal(soundOn, beep.isPlaying);
    }

    GiftController gift;

    GameObject Gift()
    {
        // Nineteen skin prefabs, Skin0 to Skin18, matching the nineteen reward sprites below.
        var spawner = PlayerSpawner(Enumerable.Range(0, 19).Select(i => Host.Prefab("Skin" + i)).ToArray());
        var go = Inactive("Gift");
        gift = go.AddComponent<GiftController>();
        gift.playerSpawnerScript = spawner;
        gift.specialMoveName = Child("Special", go).AddComponent<Text>();
        gift.characterName = Child("Name", go).AddComponent<Text>();
        gift.rewardImage = Child("Reward", go).AddComponent<Image>();
        gift.ClosedUI = Child("Closed", go);
        gift.OpenUI = Child("Open", go);
        gift.gift = Child("Box", go);
        // Box, band and top share one image, so its color is whichever part was set last; the
        // three palettes are red, green and blue.
        gift.giftBox = gift.giftBand = gift.giftTop = gift.gift.AddComponent<Image>();
        gift.giftBoxColors = gift.giftBandColors = gift.giftTopColors = new[] { new Color { r = 1 }, new Color { g = 1 }, new Color { b = 1 } };
        gift.characterReward = Enumerable.Range(0, 19).Select(i => new Sprite { name = "Sprite" + i }).ToArray();
        return go;
    }

    /// <summary>
    /// Index of the shown sprite in characterReward, or -1 if it is none of them.
    /// </summary>
    int Reward { get { return Array.IndexOf(gift.characterReward, gift.rewardImage.sprite); } }

    [Fact]
    public void FirstGiftOpensSkin15AndEquipsIt()
    {
        // The first gift takes 500 of the 600 coins and gives skin 15, stored under the key "15".
        ObscuredPrefs.SetInt("coins", 600);
        var go = Gift();
        go.SetActive(true);
        Assert.True(gift.ClosedUI.activeSelf);
        Assert.False(gift.OpenUI.activeSelf);
        gift.OpenGift();
        Assert.Equal(100, ObscuredPrefs.GetInt("coins"));
        Assert.Equal(1, ObscuredPrefs.GetInt("giftsOpenned"));
        Assert.True(ObscuredPrefs.GetBool("15"));
        Assert.Equal(15, Reward);
        Assert.Equal("SUPER HERO", gift.characterName.text);
        Assert.Equal("UP, UP AND AWAY!", gift.specialMoveName.text);
        Assert.False(gift.ClosedUI.activeSelf);
        Assert.True(gift.OpenUI.activeSelf);
        Assert.False(gift.gift.activeSelf);

        // Selecting equips skin 15: stored, set as the actual skin and spawned as Skin15, with no
        // Skin0 left in the scene.
        gift.SelectCharacter();
        Assert.Equal(15, ObscuredPrefs.GetInt("currentSkin"));
        Assert.Equal(15, AppSettings.ActualPlayerSkin);
        Assert.Equal("Skin15", AppSettings.PlayerObject.name);
        Assert.Null(GameObject.Find("Skin0"));
    }

    [Fact]
    public void GiftsTwoToFourGiveAnUnownedSkinAndLaterOnesAnySkinButZero()
    {
        // Skins 1 to 18 are owned except 7 and three gifts count as opened, so the fourth gift
        // must give 7, the only unowned one.
        for (int i = 1; i <= 18; i++) ObscuredPrefs.SetBool(i.ToString(), i != 7);
        ObscuredPrefs.SetInt("giftsOpenned", 3);
        var go = Gift();
        go.SetActive(true);
        gift.OpenGift();
        Assert.Equal(7, Reward);

        var colors = new HashSet<Color>();
        // Across fifty disable, enable and open cycles the box must show all three palette colors,
        // and every reward must lie in 1 to 18, never 0.
        for (int n = 0; n < 50; n++)
        {
            go.SetActive(false);
            go.SetActive(true);
            colors.Add(gift.giftBox.color);
            gift.OpenGift();
            Assert.InRange(Reward, 1, 18);
        }
        Assert.Equal(3, colors.Count);
    }
}

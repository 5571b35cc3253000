/*
 * Checks the smaller screen scripts one at a time: pop-ups, the new-skin marker, record and share
 * icons, camera shake, the piggy, tiled sprites, letter spacing, collision layers, pickups, the
 * tutorial super move, the zombie start, a pinned child, analytics, the start light and the logo
 * and panel tweens. Each test builds only the objects its script touches, runs frames or seconds
 * on the host and checks sprites, active flags, animator triggers, positions or static values.
 * Glyphs feeds LetterSpacing four vertices per glyph, as its ModifyVertices expects.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.Cloud.Analytics;
using UnityEngine.UI;
using Xunit;
using static Scene;

/// <summary>The smaller screen parts: pop-ups, markers, icons, effects, pickups and tweens.</summary>
public class ScreenTests : SceneTest
{
    [Fact]
    public void PopUpsShowAndHideAndTheBuyErrorStartsHidden()
    {
        var go = new GameObject("PopUps");
        var internet = go.AddComponent<NoInternetError>();
        internet.internetErrorPopUp = Inactive("Error");
        internet.internetErrorPopUpGameOver = Inactive("ErrorGameOver");
        var restore = go.AddComponent<RestorePopUp>();
        restore.popUp = Inactive("Restore");
        var buy = go.AddComponent<ShowBuyErrorPopUp>();
        buy.errorObject = new GameObject("BuyError");
        // The buy error object is created active and must be hidden after the first frame.
        Host.Frame(0.01f);
        Assert.False(buy.errorObject.activeSelf);

        internet.ShowError();
        restore.ShowPopUp();
        buy.ShowError();
        Assert.True(internet.internetErrorPopUp.activeSelf && internet.internetErrorPopUpGameOver.activeSelf);
        Assert.True(restore.popUp.activeSelf && buy.errorObject.activeSelf);
        internet.HideError();
        restore.HidePopUp();
        buy.HideError();
        Assert.False(internet.internetErrorPopUp.activeSelf || internet.internetErrorPopUpGameOver.activeSelf);
        Assert.False(restore.popUp.activeSelf || buy.errorObject.activeSelf);
    }

    [Theory]
    [InlineData(0, false)]
    [InlineData(2, true)]
    public void NewSkinMarkerFollowsTheStoredValueAfterPoint2Seconds(int newSkin, bool shown)
    {
        // The marker starts in the opposite state, keeps it at 0.15 s and matches the stored value
        // by 0.25 s: 0 hidden, 2 shown.
        ObscuredPrefs.SetInt("newSkin", newSkin);
        var marker = new GameObject("Marker");
        marker.SetActive(!shown);
        new GameObject("SkinButton").AddComponent<NewSkinMenuButton>().newSprite = marker;
        Host.Run(0.15f);
        Assert.Equal(!shown, marker.activeSelf);
        Host.Run(0.1f);
        Assert.Equal(shown, marker.activeSelf);
    }

    [Fact]
    public void RecordButtonFollowsTheRecording()
    {
        var go = new GameObject("Record");
        go.AddComponent<Image>();
        var record = go.AddComponent<RecordButtonAnim>();
        record.iconImage = Child("Icon", go).AddComponent<Image>();
        record.buttonRecording = new Sprite();
        record.buttonNotRecording = new Sprite();
        record.iconRecording = new Sprite();
        record.iconNotRecording = new Sprite();
        // Each state change shows on the next frame: recording gives both recording sprites,
        // stopping both idle ones.
        Everyplay.StartRecording();
        Host.Frame(0.01f);
        Assert.Same(record.iconRecording, record.iconImage.sprite);
        Assert.Same(record.buttonRecording, go.GetComponent<Image>().sprite);
        Everyplay.StopRecording();
        Host.Frame(0.01f);
        Assert.Same(record.iconNotRecording, record.iconImage.sprite);
        Assert.Same(record.buttonNotRecording, go.GetComponent<Image>().sprite);
    }

    [Fact]
    public void ShareIconShowsTheAndroidSprite()
    {
        var go = Inactive("Share");
        go.AddComponent<Image>();
        var share = go.AddComponent<ShareIconPlatform>();
        share.iconAndroid = new Sprite();
        share.iconIOS = new Sprite();
        // Enabling must pick the Android sprite.
        go.SetActive(true);
        Assert.Same(share.iconAndroid, go.GetComponent<Image>().sprite);
    }

    [Fact]
    public void CameraShakesForHalfASecond()
    {
        // No reference links the shaker to this animator; it starts disabled, is on through 0.49 s
        // after Shake and off by 0.51 s.
        var animator = new GameObject("CameraShake").AddComponent<Animator>();
        animator.enabled = false;
        var shake = new GameObject("Shaker").AddComponent<ShakeCamera>();
        Host.Frame(0.01f);
        shake.Shake();
        Host.Run(0.49f);
        Assert.True(animator.enabled);
        Host.Run(0.02f);
        Assert.False(animator.enabled);
    }

    [Fact]
    public void PiggyShowsAndShakesAfter173SecondsThenEveryTwo()
    {
        var sound = SoundManager().piggyShake;
        var go = Inactive("PiggyHolder");
        var piggy = go.AddComponent<PiggyActive>().piggy = Inactive("Piggy");
        // Enabling the holder shows the piggy; the first shake sound falls between 1.71 and 1.75
        // s, the next 2 s after that, silent at 1.96 and playing at 2.00.
        go.SetActive(true);
        Assert.True(piggy.activeSelf);
        Host.Run(1.71f);
        Assert.False(sound.isPlaying);
        Host.Run(0.04f);
        Assert.True(sound.isPlaying);
        sound.Stop();
        Host.Run(1.96f);
        Assert.False(sound.isPlaying);
        Host.Run(0.04f);
        Assert.True(sound.isPlaying);
        go.SetActive(false);
        Assert.False(piggy.activeSelf);
    }

    [Fact]
    public void TiledSpriteRepeatsDownTheSpriteHeight()
    {
        var go = new GameObject("Wall");
        go.transform.position = new Vector3(2, 3, 0);
        var sprite = go.AddComponent<SpriteRenderer>();
        sprite.sprite = new Sprite { size = new Vector3(1, 4, 0) };
        // No frame is run: the four tiles must exist right after AddComponent.
        go.AddComponent<RepeatSpriteBoundary>();
        var tiles = Enumerable.Range(0, 4).Select(i => go.transform.GetChild(i)).ToList();
        // Tiles step down by the sprite height of 4 from the object's y of 3, giving 3, -1, -5 and
        // -9, all at x 2, while the object's own renderer is disabled.
        Assert.Equal(new[] { -9f, -5f, -1f, 3f }, tiles.Select(t => t.position.y).OrderBy(y => y));
        Assert.All(tiles, t => Assert.Same(sprite.sprite, t.GetComponent<SpriteRenderer>().sprite));
        Assert.All(tiles, t => Assert.Equal(2f, t.position.x));
        Assert.False(sprite.enabled);
    }

    static List<UIVertex> Glyphs(int count)
    {
        // Four vertices per glyph, all at x 5; UIVertex is a struct, so each list entry is its own
        // copy and can be moved alone.
        return Enumerable.Repeat(new UIVertex { position = new Vector3(5, 1, 0) }, count * 4).ToList();
    }

    [Theory]
    [InlineData(TextAnchor.UpperLeft, 0f)]
    [InlineData(TextAnchor.MiddleCenter, 0.5f)]
    [InlineData(TextAnchor.LowerRight, 1f)]
    public void LetterSpacingMovesEachLetterByItsShareOfTheSpacing(TextAnchor alignment, float share)
    {
        var go = new GameObject("Label");
        var text = go.AddComponent<Text>();
        // Six quads for five letters and the line break; the break's quad keeps offset 0.
        text.text = "ABC\nDE";
        text.fontSize = 20;
        text.alignment = alignment;
        var spacing = go.AddComponent<LetterSpacing>();
        spacing.spacing = 10;
        var verts = Glyphs(6);
        spacing.ModifyVertices(verts);
        // Offsets step by 2 per letter within a line, and each line then moves left by share times
        // its extra width, 4 for ABC and 2 for DE; for MiddleCenter that gives A -2, B 0, C 2,
        // then D -1, E 1.
        var expected = new[] { 0f - 4 * share, 2 - 4 * share, 4 - 4 * share, 0, 0 - 2 * share, 2 - 2 * share };
        for (int i = 0; i < verts.Count; i++) Assert.Equal(5 + expected[i / 4], verts[i].position.x, 3);
    }

    [Fact]
    public void LetterSpacingWithoutATextWarnsAndMovesNothing()
    {
        var spacing = new GameObject("NoText").AddComponent<LetterSpacing>();
        spacing.spacing = 10;
        var verts = Glyphs(2);
        // The warning goes through the stub's Debug, which writes to Console, so standard output
        // is captured and restored in finally even if ModifyVertices throws.
        var console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        try { spacing.ModifyVertices(verts); } finally { Console.SetOut(console); }
        Assert.Contains("Missing Text", output.ToString());
        Assert.All(verts, v => Assert.Equal(5f, v.position.x));
    }

    [Fact]
    public void CollisionLayersIgnoreTheTenPairs()
    {
        new GameObject("Physics").AddComponent<IgnoreCollisionScript>();
        Host.Frame(0.01f);
        // Pairs match in either order; every other pair among layers 0 to 14 must still collide.
        var pairs = new[] { (0, 10), (8, 9), (9, 10), (8, 11), (8, 12), (9, 11), (9, 12), (10, 11), (11, 12), (10, 14) };
        for (int a = 0; a < 15; a++)
            for (int b = 0; b < 15; b++)
                Assert.Equal(pairs.Contains((a, b)) || pairs.Contains((b, a)), Physics2D.GetIgnoreLayerCollision(a, b));
    }

    [Fact]
    public void FirstPickupLandsWithinFiveOfTheMiddle()
    {
        var pickup = new GameObject("Pickup");
        // Only x moves, into -5 to 5; y and z keep 3 and 4.
        pickup.transform.position = new Vector3(40, 3, 4);
        pickup.AddComponent<PickUpFirstLevel>();
        Host.Frame(0.01f);
        Assert.InRange(pickup.transform.position.x, -5f, 5f);
        Assert.Equal(3f, pickup.transform.position.y);
        Assert.Equal(4f, pickup.transform.position.z);
    }

    [Fact]
    public void TutorialPickupCollectsAndPulsesWhenEnabledAgain()
    {
        var go = new GameObject("TutorialPickup");
        var animator = go.AddComponent<Animator>();
        go.AddComponent<TutorialPickupCollect>();
        Host.Frame(0.01f);
        // A Player collider sets Collect but not Pulse; re-enabling the object is what sets Pulse.
        Enter(go, "Player");
        Assert.True(animator.GetBool("Collect"));
        Assert.False(animator.GetBool("Pulse"));
        go.SetActive(false);
        go.SetActive(true);
        Assert.True(animator.GetBool("Pulse"));
    }

    [Fact]
    public void TutorialSuperMovePlaysUntilTheGameStarts()
    {
        var player = new GameObject("Player").AddComponent<Animator>();
        AppSettings.PlayerObject = player.gameObject;
        new GameObject("Tutorial").AddComponent<TutorialSuperMoveAnim>();
        // The first trigger falls between 5.5 and 5.57 s, the next 9.38 to 9.44 s after it; once
        // the game starts none fires within 9.42 s.
        Host.Run(5.5f);
        Assert.False(player.GetBool("Tutorial"));
        Host.Run(0.07f);
        Assert.True(player.GetBool("Tutorial"));
        player.ResetTrigger("Tutorial");
        Host.Run(9.38f);
        Assert.False(player.GetBool("Tutorial"));
        Host.Run(0.06f);
        Assert.True(player.GetBool("Tutorial"));
        AppSettings.IsGameStarted = true;
        Host.Run(9.42f);
        Assert.False(player.GetBool("Tutorial"));
    }

    [Fact]
    public void ZombieStartTakesThePlayerOnceItExists()
    {
        var zombies = new GameObject("Zombies").AddComponent<ZombieStartController>();
        Host.Frame(0.01f);
        // The player stays null until AppSettings.PlayerObject is set, and the first one taken is
        // kept after PlayerObject changes.
        Assert.Null(zombies.player);
        var player = new GameObject("Player");
        AppSettings.PlayerObject = player;
        Host.Frame(0.01f);
        AppSettings.PlayerObject = new GameObject("Other");
        Host.Frame(0.01f);
        Assert.Same(player.transform, zombies.player);
    }

    [Fact]
    public void PinnedChildReturnsToItsParentsOrigin()
    {
        var child = Child("Pusher", new GameObject("Zombie"));
        // After one frame the child's local position must be back at zero.
        child.AddComponent<rozpychaczPosition>();
        child.transform.localPosition = new Vector3(1, 2, 3);
        Host.Frame(0.01f);
        Assert.Equal(Vector3.zero, child.transform.localPosition);
    }

    [Fact]
    public void AnalyticsStartsWithTheProjectId()
    {
        new GameObject("Analytics").AddComponent<UnityAnalyticsIntegration>();
        // Checks only that starting the component copies the id string shown into
        // UnityAnalytics.ProjectId.
        Host.Frame(0.01f);
        Assert.Equal("YOUR_UNITY_ANALYTICS_PROJECT_ID", UnityAnalytics.ProjectId);
    }

    [Fact]
    public void StartLightBlinksOffOnOffOnAfterItsPeriod()
    {
        var light = new GameObject("Light").AddComponent<SpriteRenderer>();
        var blinking = light.gameObject.AddComponent<StartLightBlinking>();
        Host.Frame(0.01f);
        // seed is private, so reflection reads it; it must lie in 0 to 3 and is then set to 1 so
        // the timing below is fixed.
        var seed = typeof(StartLightBlinking).GetField("seed", BindingFlags.NonPublic | BindingFlags.Instance);
        Assert.InRange((float)seed.GetValue(blinking), 0f, 3f);
        seed.SetValue(blinking, 1f);
        var seen = new List<bool>();
        while (Time.realtimeSinceStartup < 1.85f)
        {
            Host.Frame(0.01f);
            // seen records each change of enabled; an empty list compares against true, so the
            // first entry must be a switch off.
            if (light.enabled != (seen.Count == 0 || seen.Last())) seen.Add(light.enabled);
            // No change may happen before 1.35 s; by 1.85 s the light must have gone off, on, off
            // and on.
            if (Time.realtimeSinceStartup < 1.35f) Assert.Empty(seen);
        }
        Assert.Equal(new[] { false, true, false, true }, seen);
    }

    [Fact]
    public void LogoScalesFromZeroToOne()
    {
        var logo = new GameObject("Logo", typeof(RectTransform));
        logo.AddComponent<TweenLogo>();
        Host.Frame(0.01f);
        // After the first frame the logo's scale is 0, and 0.61 s later it is 1 on both axes.
        Assert.Equal(0f, logo.transform.localScale.x);
        Host.Run(0.61f);
        Assert.Equal(1f, logo.transform.localScale.x, 3);
        Assert.Equal(1f, logo.transform.localScale.y, 3);
    }

    [Fact]
    public void RestartPanelGoesHalfASecondAfterTweenPanelAway()
    {
        var panel = new GameObject("RestartPanel");
        panel.AddComponent<TweenAway>();
        // The panel stays active through 0.49 s after TweenPanelAway and is inactive by 0.51 s.
        panel.SendMessage("TweenPanelAway");
        Host.Run(0.49f);
        Assert.True(panel.activeSelf);
        Host.Run(0.02f);
        Assert.False(panel.activeSelf);
    }
}

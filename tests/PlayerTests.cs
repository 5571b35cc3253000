/*
 * Exercises the player-side scripts in a fresh scene per test: the sound and music toggles, the
 * hit zones, invincibility blinking and sorting, the special meter animator, the pause bar and the
 * background gray fade. Each test builds only the objects it needs, advances the host by frames or
 * seconds and checks sprites, animator triggers, stored values, fill amounts or static fields.
 * Timed changes are pinned between two samples a few hundredths of a second apart rather than at
 * one instant. Statics outside AppSettings, GameStats and SpecialController are not reset by
 * SceneTest, so tests that use them set them first.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Scene;

/// <summary>Sound buttons, the player's hit reactions and blinking, the special meter, the pause
/// counter and the background fade.</summary>
public class PlayerTests : SceneTest
{
    [Fact]
    public void SoundButtonsFlipTheManagerAndTheStoredValues()
    {
        var manager = SoundManager();
        var musicButton = new GameObject("MusicButton");
        musicButton.AddComponent<Image>();
        var music = musicButton.AddComponent<MusicButtonUpdateScript>();
        music.muteMusic = new Sprite();
        music.unMuteMusic = new Sprite();
        var soundButton = new GameObject("SoundButton");
        soundButton.AddComponent<Image>();
        var sound = soundButton.AddComponent<SoundButtonUpdateScript>();
        sound.muteSFX = new Sprite();
        sound.unMuteSFX = new Sprite();
        // The first frame lets both buttons pick their sprite; with no stored "music" value the
        // unmuted sprite is expected.
        Host.Frame(0.01f);
        Assert.Same(music.unMuteMusic, musicButton.GetComponent<Image>().sprite);

        // Each click flips the manager's flag, the music source's mute and the stored value, so
        // two clicks return to the start.
        music.OnClick();
        Assert.True(manager.mutedMusic);
        Assert.True(manager.music.mute);
        Assert.False(ObscuredPrefs.GetBool("music"));
        music.OnClick();
        Assert.False(manager.mutedMusic);
        Assert.False(manager.music.mute);
        Assert.True(ObscuredPrefs.GetBool("music"));

        sound.OnClick();
        Assert.True(manager.mutedSFX);
        Assert.False(ObscuredPrefs.GetBool("sound"));
        Assert.False(AppSettings.IsSoundEnabled);
        // With sound effects muted, all three play calls must leave their clips silent.
        manager.PlayCharacterStart();
        manager.PlayZombieRunby();
        manager.PlayPiggyShake();
        Assert.False(manager.characterStart.isPlaying || manager.zombieRunby.isPlaying || manager.piggyShake.isPlaying);

        // Writing the stored values directly and running a frame checks that the buttons redraw
        // from storage, not only after their own clicks.
        ObscuredPrefs.SetBool("sound", true);
        ObscuredPrefs.SetBool("music", false);
        Host.Frame(0.01f);
        Assert.Same(sound.unMuteSFX, soundButton.GetComponent<Image>().sprite);
        Assert.Same(music.muteMusic, musicButton.GetComponent<Image>().sprite);
        sound.OnClick();
        Assert.True(AppSettings.IsSoundEnabled);
        Assert.True(ObscuredPrefs.GetBool("sound"));
    }

    static GameObject Player()
    {
        return Object.Instantiate(PlayerSkin("Player"));
    }

    [Fact]
    public void EnemiesInTheHitZonesTriggerHitsOnlyWhileRunningAndNotBlinking()
    {
        var manager = SoundManager();
        var player = Player();
        var animator = player.GetComponent<Animator>();
        var left = Child("HitLeft", player);
        left.AddComponent<PlayerHitLeftScript>().playerAnimator = animator;
        var right = Child("HitRight", player);
        right.AddComponent<PlayerHitRightScript>().playerAnimator = animator;
        var push = Child("PushSpin", player);
        push.AddComponent<PlayerPushSpinRightScript>().playerAnimator = animator;
        Host.Frame(0.01f);

        // Zombie-tagged colliders are not hits: no zone reacts and the run-by sound stays silent.
        Enter(left, "Zombie");
        Enter(right, "Zombie");
        Enter(push, "Zombie");
        Assert.False(manager.zombieRunby.isPlaying);
        // While blinking, an enemy in the left zone must set no HitLeft trigger.
        player.GetComponent<Invincibility>().blinking = true;
        Enter(left, "Enemy");
        Assert.False(animator.GetBool("HitLeft"));
        player.GetComponent<Invincibility>().disableBlinking();
        // Outside its run animation state the player takes no hit from any zone either.
        animator.state = "PlayerHitAnimation";
        Enter(left, "Enemy");
        Assert.False(animator.GetBool("HitLeft") || animator.GetBool("HitRight") || animator.GetBool("PushRight") || animator.GetBool("SpinRight"));

        animator.state = "PlayerRunAnimation";
        Enter(left, "Enemy");
        Enter(right, "Enemy");
        Enter(push, "Enemy");
        Assert.True(animator.GetBool("HitLeft"));
        Assert.True(animator.GetBool("HitRight"));
        // The push zone may set either the push or the spin trigger, so only one of them is
        // required.
        Assert.True(animator.GetBool("PushRight") || animator.GetBool("SpinRight"));
        Assert.True(manager.zombieRunby.isPlaying);
    }

    [Fact]
    public void InvincibilitySortsThePlayerOnTopAndBlinksEveryPoint15Seconds()
    {
        var player = Player();
        var sprite = player.GetComponent<SpriteRenderer>();
        var invincibility = player.GetComponent<Invincibility>();
        Host.Frame(0.01f);
        // Normal start: the player sorts at 5 and its shadow at 4, against 2 and 0 on a restarted
        // level below.
        Assert.Equal(5, sprite.sortingOrder);
        Assert.Equal(4, player.transform.FindChild("shadow").GetComponent<SpriteRenderer>().sortingOrder);

        // Timeline from t = 0.01: shown at 0.16, hidden at 0.18 and 0.32, shown at 0.34, hidden at
        // 0.50, so each toggle falls in a 0.02 s window about 0.15 s after the last.
        invincibility.blinking = true;
        Host.Run(0.15f);
        Assert.True(sprite.enabled);
        Host.Run(0.02f);
        Assert.False(sprite.enabled);
        Host.Run(0.14f);
        Assert.False(sprite.enabled);
        Host.Run(0.02f);
        Assert.True(sprite.enabled);
        Host.Run(0.16f);
        Assert.False(sprite.enabled);
        // Turning blinking off must leave the sprite shown, even though it was hidden just before.
        invincibility.disableBlinking();
        Host.Frame(0.01f);
        Assert.True(sprite.enabled);
    }

    [Fact]
    public void InvincibilityOnARestartedLevelSortsThePlayerLowAndStopsItsAnimator()
    {
        // Set before the player exists, so its scripts see a restarted level from their first
        // frame.
        AppSettings.IsLevelRestarted = true;
        var player = Player();
        Host.Frame(0.01f);
        Assert.Equal(2, player.GetComponent<SpriteRenderer>().sortingOrder);
        Assert.Equal(0, player.transform.FindChild("shadow").GetComponent<SpriteRenderer>().sortingOrder);
        Assert.False(player.GetComponent<Animator>().enabled);
    }

    [Fact]
    public void SpecialMeterTriggersEachAnimationOncePerChange()
    {
        var go = new GameObject("Special");
        var info = go.AddComponent<SpecialInfo>();
        info.specialAnimator = go.AddComponent<Animator>();
        var triggers = new[] { "Idle", "PickUp1", "PickUp2", "PickUp3" };
        // Meter values 0 to 3 map in order to the Idle and PickUp1 to PickUp3 triggers.
        for (int meter = 0; meter < triggers.Length; meter++)
        {
            SpecialController.SpecialMeter = meter;
            Host.Frame(0.01f);
            Assert.True(info.specialAnimator.GetBool(triggers[meter]));
            // After a manual reset, a frame with an unchanged meter must not set the trigger
            // again: it fires only on a change.
            info.specialAnimator.ResetTrigger(triggers[meter]);
            Host.Frame(0.01f);
            Assert.False(info.specialAnimator.GetBool(triggers[meter]));
        }
    }

    [Fact]
    public void PauseCounterDrainsGrowsRefillsAndStops()
    {
        var holder = new GameObject("PauseHolder");
        var bar = Child("PauseBar", holder);
        var fill = bar.AddComponent<Image>();
        var counter = bar.AddComponent<PauseCounterAnimationScript>();
        Host.Frame(0.01f);

        // From a full bar, half a second of draining leaves 0.56, and a stop freezes it there.
        counter.AnimatePauseBackward();
        Host.Run(0.5f);
        Assert.Equal(0.56f, fill.fillAmount, 2);
        counter.StopAnimating();
        Host.Run(0.5f);
        Assert.Equal(0.56f, fill.fillAmount, 2);
        // Draining on from 0.56 ends the pause within a second and leaves the holder's scale at
        // 1.3.
        counter.AnimatePauseBackward();
        Host.Run(1f);
        Assert.True(counter.IsPauseEnded());
        Assert.Equal(1.3f, holder.transform.localScale.x, 3);

        // Refilling after the pause ended reaches 0.24 in a second, holds on stop, and five more
        // seconds bring the bar to full and the holder's scale back to 1.
        counter.AnimatePauseForward();
        Host.Run(1f);
        Assert.Equal(0.24f, fill.fillAmount, 2);
        counter.StopAnimating();
        Host.Run(1f);
        Assert.Equal(0.24f, fill.fillAmount, 2);
        counter.AnimatePauseForward();
        Host.Run(5f);
        Assert.Equal(1f, fill.fillAmount);
        Assert.Equal(1f, holder.transform.localScale.x);

        // A stop between two drain calls must not block the second; from a full bar half a second
        // then leaves 0.52.
        counter.AnimatePauseBackward();
        counter.StopAnimating();
        counter.AnimatePauseBackward();
        Host.Run(0.5f);
        Assert.Equal(0.52f, fill.fillAmount, 2);
    }

    [Fact]
    public void BackgroundFadesToGrayAndBackWithinHalfASecond()
    {
        new GameObject("Background").AddComponent<GrayScaleShaderController>();
        // These statics are not among the fields SceneTest resets, so the test sets the start
        // values itself.
        GrayScaleShaderController.saturation = GrayScaleShaderController.brightness = 1f;
        GrayScaleShaderController.desaturateBG = true;
        // Saturation is about halfway down after 0.26 s; by 0.52 s the fade has finished, clearing
        // its flag with saturation at 0 and brightness at 0.5.
        Host.Run(0.26f);
        Assert.InRange(GrayScaleShaderController.saturation, 0.45f, 0.55f);
        Host.Run(0.26f);
        Assert.False(GrayScaleShaderController.desaturateBG);
        Assert.Equal(0f, GrayScaleShaderController.saturation, 2);
        Assert.Equal(0.5f, GrayScaleShaderController.brightness, 2);

        // Saturating back takes no more than 0.52 s and returns both values to 1.
        GrayScaleShaderController.saturateBG = true;
        Host.Run(0.52f);
        Assert.False(GrayScaleShaderController.saturateBG);
        Assert.Equal(1f, GrayScaleShaderController.saturation);
        Assert.Equal(1f, GrayScaleShaderController.brightness, 1);
    }
}

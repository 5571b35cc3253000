using System;
using System.Reflection;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the main screen's parts as the engine would load them from the scene, inspector fields
/// set. Objects whose Awake or OnEnable reads those fields are built inactive, then activated.
/// </summary>
public static class Scene
{
    public static GameObject Inactive(string name)
    {
        var go = new GameObject(name);
        go.SetActive(false);
        return go;
    }

    public static GameObject Child(string name, GameObject parent, params Type[] types)
    {
        var go = new GameObject(name, types);
        go.transform.parent = parent.transform;
        return go;
    }

    /// <summary>The sound manager, with sound and music on.</summary>
    public static SoundManagerScript SoundManager()
    {
        ObscuredPrefs.SetBool("sound", true);
        ObscuredPrefs.SetBool("music", true);
        var go = Inactive("SoundManager");
        var manager = go.AddComponent<SoundManagerScript>();
        manager.music = go.AddComponent<AudioSource>();
        manager.characterStart = go.AddComponent<AudioSource>();
        manager.zombieRunby = go.AddComponent<AudioSource>();
        manager.piggyShake = go.AddComponent<AudioSource>();
        go.SetActive(true);
        return manager;
    }

    /// <summary>A player skin prefab: running, with its sprite, blinking and shadow.</summary>
    public static GameObject PlayerSkin(string name)
    {
        var skin = Host.Prefab(name);
        skin.AddComponent<Animator>().state = "PlayerRunAnimation";
        skin.AddComponent<SpriteRenderer>();
        skin.AddComponent<Invincibility>();
        Child("shadow", skin).AddComponent<SpriteRenderer>();
        return skin;
    }

    public static PlayerSpawnerScript PlayerSpawner(params GameObject[] skins)
    {
        var go = Inactive("PlayerSpawner");
        var spawner = go.AddComponent<PlayerSpawnerScript>();
        spawner.skins = skins;
        go.SetActive(true);
        return spawner;
    }

    /// <summary>The main camera and the menu with its play button.</summary>
    public static StartGameScript Menu()
    {
        var camera = new GameObject("Main Camera") { tag = "MainCamera" };
        camera.AddComponent<Camera>();
        camera.AddComponent<Animator>();
        var menu = new GameObject("Menu");
        menu.AddComponent<Animator>();
        var start = menu.AddComponent<StartGameScript>();
        start.playButton = Child("PlayButton", menu);
        return start;
    }

    public static TopUIController TopBar()
    {
        var topBar = new GameObject("TopBar").AddComponent<TopUIController>();
        topBar.best = Child("Best", topBar.gameObject);
        topBar.score = Child("Score", topBar.gameObject);
        topBar.score.AddComponent<Text>();
        topBar.special2 = Child("Special2", topBar.gameObject);
        topBar.special3 = Child("Special3", topBar.gameObject);
        foreach (var special in new[] { topBar.special2, topBar.special3 })
        {
            special.AddComponent<Image>();
            special.AddComponent<Animator>();
            Child("Fill", special).AddComponent<Image>();
        }
        return topBar;
    }

    /// <summary>The tackle counter, inactive until the player is tackled, with the menu manager,
    /// the game-over panel and the new-best label.</summary>
    public static TackledCounterUpdateScript TackledCounter()
    {
        var panel = Inactive("GameOverPanel");
        var tween = panel.AddComponent<TweenGameOver>();
        foreach (var field in typeof(TweenGameOver).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
            field.SetValue(tween, Child(field.Name, panel, typeof(RectTransform)).transform);
        var newBest = new GameObject("NewBest");
        newBest.AddComponent<Animator>();

        var go = Inactive("TackledCounter");
        go.AddComponent<Text>();
        var counter = go.AddComponent<TackledCounterUpdateScript>();
        counter.countdown = go.AddComponent<AudioSource>();
        counter.menuManagerScript = go.AddComponent<MenuManagerScript>();
        counter.menuManagerScript.gameOverPanel = panel;
        counter.menuManagerScript.newBest = newBest.AddComponent<NewBest>();
        return counter;
    }
}

// Plays the engine's part for the game's main screen: builds the objects a scene would hold (see
// Scene), then runs frames through the engine stand-in (stubs/) while the play button is pressed,
// two touchdowns are scored and the player is tackled.
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
    static void Main()
    {
        Scene.SoundManager();
        Scene.PlayerSpawner(Scene.PlayerSkin("Player"));
        var startGame = Scene.Menu();

        var loop = startGame.gameObject.AddComponent<StartingLoop>();
        loop.fragments = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            loop.fragments[i] = Scene.Child("Fragment" + i, startGame.gameObject);
            loop.fragments[i].transform.localPosition = new Vector3(0, 11.2f * i - 6.7f, 0);
        }
        loop.gate = Scene.Child("Gate", startGame.gameObject);

        var scoreText = Scene.TopBar().score.GetComponent<Text>();
        var plusOne = Host.Prefab("PlusOne");
        plusOne.AddComponent<PlusOneScript>();
        new GameObject("GameController").AddComponent<GameController>().plusLevelPrefab = plusOne;
        var sensor = new GameObject("TouchdownSensor");
        sensor.AddComponent<ShowScore>();
        var touchdown = new GameObject("EndZone") { tag = "Touchdown" }.AddComponent<Collider2D>();
        var counter = Scene.TackledCounter();

        Host.Run(1f);
        startGame.StartGame();
        Host.Run(2f);
        sensor.SendMessage("OnTriggerEnter2D", touchdown);
        Host.Run(4f);
        sensor.SendMessage("OnTriggerEnter2D", touchdown);
        Host.Run(2f);
        counter.gameObject.SetActive(true);
        Host.Run(10f);

        Debug.Log("Top bar: " + scoreText.text);
        Debug.Log("Score: " + GameStats.CurrentScore);
        Debug.Log("Best: " + ObscuredPrefs.GetInt("best"));
        Debug.Log("Games played: " + ObscuredPrefs.GetInt("gamesplayed"));
    }
}

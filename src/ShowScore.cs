/*
 * Reacts to a collider tagged "Touchdown" entering this 2D trigger: it sets the score flag, turns
 * on zombie destruction for one second, and spawns the plus-level prefab 0.3 seconds later.
 */
using UnityEngine;


public class ShowScore : MonoBehaviour
{
    GameController gameController;
    bool isReady = true;

    void Start()
    {
        gameController = FindObjectOfType<GameController>();
    }

    void OnTriggerEnter2D(Collider2D target)
    {

        if (target.tag == "Touchdown" && isReady == true)
        {
            Debug.Log("SCORE collider enter");
            // Blocks further touchdowns until Ready runs three seconds later.
            isReady = false;
            Invoke("Ready", 3);

            AppSettings.IsScore = true;
            AppSettings.DestroyLastLevelZombies = true;
            Invoke("StopDestroyingZombies", 1f);
            Invoke("ShowCoinBonus", 0.3f);
        }
    }

    void ShowCoinBonus()
    {
        // Two units above this object.
        Vector3 pos = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y + 2, gameObject.transform.position.z);
        Instantiate(gameController.plusLevelPrefab, pos, Quaternion.identity);
    }

    void StopDestroyingZombies()
    {
        AppSettings.DestroyLastLevelZombies = false;
    }

    void Ready()
    {
        isReady = true;
    }
}

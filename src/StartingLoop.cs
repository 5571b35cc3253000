/*
 * Scrolls the fragments downward in a loop on the start screen and, once the game starts, parks
 * the gate above the top fragment and hides the loop five seconds later. Player control is
 * switched off 0.1 seconds after load.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class StartingLoop : MonoBehaviour
{
    public GameObject[] fragments;
    public GameObject gate;
    private int topFrag;
    private float speed = 5;

    // Use this for initialization
    void Start()
    {
        Invoke("DisableControl", 0.1f);
    }

    // Update is called once per frame
    void Update()
    {
        for (int i = 0; i < fragments.Length; i++)
        {
            if (AppSettings.IsGameStarted)
            {
                // The gate sits 5.7 units above the fragment that most recently wrapped to the
                // top, and the break stops all fragment movement.
                gate.transform.localPosition = new Vector3(0, fragments[topFrag].transform.localPosition.y + 5.7f, -0.1f);
                Invoke("DisableItself", 5);
                break;
            }
            fragments[i].transform.localPosition = new Vector3(0, fragments[i].transform.localPosition.y - speed * Time.deltaTime, 0);
            if (fragments[i].transform.localPosition.y <= -17.9f)
            {
                // Each fragment wraps up by 33.6, so one reaching -17.9 lands at 15.7.
                fragments[i].transform.localPosition = new Vector3(0, fragments[i].transform.localPosition.y + 33.6f, 0);
                topFrag = i;
            }
        }
    }

    private void DisableItself()
    {
        gameObject.SetActive(false);
    }

    private void DisableControl()
    {
        AppSettings.TurnOffControl();
    }
}

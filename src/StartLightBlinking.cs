/*
 * Makes a sprite flicker at a random per-instance period of 0 to 3 seconds, scheduling a double
 * off/on blink about half that period after each cycle.
 */
using UnityEngine;

public class StartLightBlinking : MonoBehaviour
{
    SpriteRenderer renderer;
    float t;
    float seed;

    // Use this for initialization
    void Start()
    {
        renderer = GetComponent<SpriteRenderer>();
        seed = Random.Range(0f, 3f);
    }

    // Update is called once per frame
    void Update()
    {
        t += Time.deltaTime;
        if (t > seed)
        {
            // With seed 2, t climbs from -1, so cycles repeat every 3 seconds.
            t = -1f;
            Blink();
        }
    }

    void Blink()
    {
        Invoke("TurnOffLight", (seed / 2f) - 0.1f);
        Invoke("TurnOnLight", (seed / 2f));
        Invoke("TurnOffLight", (seed / 2f) + 0.1f);
        Invoke("TurnOnLight", (seed / 2f) + 0.3f);
    }

    void TurnOffLight()
    {
        renderer.enabled = false;
    }

    void TurnOnLight()
    {
        renderer.enabled = true;
    }
}

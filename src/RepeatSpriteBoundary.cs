using UnityEngine;

[RequireComponent (typeof(SpriteRenderer))]
public class RepeatSpriteBoundary : MonoBehaviour
{

    private SpriteRenderer sprite;

    //Run code before game start, with all components avaliable
    void Awake()
    {
        sprite = GetComponent<SpriteRenderer>();

        //Size of sprite based on 1x1 size with the scale
        var boxSize = new Vector2(sprite.bounds.size.x / transform.localScale.x, sprite.bounds.size.y / transform.localScale.y);

        //Clone and load sprite
        var maskClone = new GameObject();
        var maskCloneRenderer = maskClone.AddComponent<SpriteRenderer>();
        maskClone.transform.position = transform.position;
        maskCloneRenderer.sprite = sprite.sprite;

        //Create child box repeater
        GameObject child;
        // A rounded height of 4 gives clones i = 1..3 plus the original clone, so four tiles, each
        // one boxSize.y lower.
        for (var i = 1; i < Mathf.Round(sprite.bounds.size.y); ++i)
        {
            child = Instantiate(maskClone);
            // The step uses the unscaled height, so tiles overlap or gap if the scale is not 1.
            child.transform.position = transform.position - (new Vector3(0, boxSize.y, 0) * i);
            child.transform.parent = transform;
        }

        // This is parented after the loop, so each Instantiate copies an unparented tile.
        maskClone.transform.parent = transform;
        // Only the tiles are drawn; the original renderer is hidden.
        sprite.enabled = false;
    }
}

// Stand-in for the game engine (UnityEngine): the built-in components that the scripts in src/
// use (animator, audio, sprites, camera, 2D physics). Nothing is drawn, played or simulated; each
// keeps the state the scripts set and read. Own code, written from the callers; not the engine's.
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;

namespace UnityEngine
{
    public struct AnimatorStateInfo
    {
        internal string name;
        public bool IsName(string name) { return this.name == name; }
    }

    public class Animator : Behaviour
    {
        // Immutable, so a copy that Instantiate makes field by field keeps triggers of its own.
        ImmutableHashSet<string> triggers = ImmutableHashSet<string>.Empty;

        /// <summary>The current state; the host sets it, as there is no state machine.</summary>
        public string state;

        public void SetTrigger(string name) { triggers = triggers.Add(name); }
        public void ResetTrigger(string name) { triggers = triggers.Remove(name); }
        public bool GetBool(string name) { return triggers.Contains(name); }
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo { name = state }; }
    }

    public class AudioSource : Behaviour
    {
        public float pitch = 1f;
        public bool mute;
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class Sprite : Object
    {
        /// <summary>The host sets it.</summary>
        public Vector3 size;
    }

    public class SpriteRenderer : Behaviour
    {
        public Sprite sprite;
        public int sortingOrder;

        public Bounds bounds
        {
            get { return new Bounds { size = new Vector3(sprite.size.x * transform.localScale.x, sprite.size.y * transform.localScale.y, sprite.size.z * transform.localScale.z) }; }
        }
    }

    public class Camera : Behaviour
    {
        public static Camera main
        {
            get { return Host.Live().Where(o => o.tag == "MainCamera").Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c is not null); }
        }
    }

    public class Collider2D : Behaviour { }

    public static class Physics2D
    {
        internal static HashSet<(int, int)> ignored = new HashSet<(int, int)>();

        public static void IgnoreLayerCollision(int layer1, int layer2)
        {
            ignored.Add((layer1, layer2));
            ignored.Add((layer2, layer1));
        }

        public static bool GetIgnoreLayerCollision(int layer1, int layer2) { return ignored.Contains((layer1, layer2)); }
    }
}

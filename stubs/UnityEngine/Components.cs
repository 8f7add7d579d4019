// Stand-in for Unity's engine (not Unity): the built-in components the scripts use, with state only (nothing is drawn or heard).
namespace UnityEngine
{
    public class Sprite : Object
    {
        public Sprite(string name) { this.name = name; }
    }

    public class AudioClip : Object
    {
        public AudioClip(string name) { this.name = name; }
    }

    public class SpriteRenderer : Component
    {
        public bool enabled = true;
        public Sprite sprite;
        public Color color = Color.white;
        public int sortingOrder;
    }

    public class BoxCollider : Component
    {
        public bool enabled = true;
    }

    public class Collision2D { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        float startedAt;
        public bool isPlaying { get; private set; }
        /// <summary>Seconds played since the last Play, which starts the clip again at 0 even while it plays.</summary>
        public float time { get { return isPlaying ? Time.time - startedAt : 0; } }
        public void Play() { isPlaying = true; startedAt = Time.time; }
        public void Stop() { isPlaying = false; }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
    }

    public class Animator : Behaviour { }

    public class Camera : Behaviour
    {
        public static Camera main
        {
            get
            {
                var go = GameObject.FindGameObjectWithTag("MainCamera");
                return go == null ? null : go.GetComponent<Camera>();
            }
        }

        // Orthographic, one screen unit to one world unit.
        public Vector3 ScreenToWorldPoint(Vector3 position) { return position; }
    }
}

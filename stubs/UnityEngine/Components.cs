// Stand-in for Unity's built-in components and assets that the scripts touch. They are plain
// holders: they keep what is set so it can be read back, with no rendering, audio output, physics
// simulation or animation playback.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
        [SerializeField] private float m_Length;

        public float length
        {
            get { return m_Length; }
        }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name, m_Length = (float)lengthSamples / frequency };
        }
    }

    public class Animator : Behaviour
    {
        private readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        private readonly Dictionary<string, int> integers = new Dictionary<string, int>();

        public void SetBool(string name, bool value) { bools[name] = value; }
        public bool GetBool(string name) { bool value; bools.TryGetValue(name, out value); return value; }
        public void SetInteger(string name, int value) { integers[name] = value; }
        public int GetInteger(string name) { int value; integers.TryGetValue(name, out value); return value; }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        public bool loop;

        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }
    }

    public class Renderer : Component
    {
        [SerializeField] private bool m_Enabled = true;

        public bool enabled
        {
            get { return m_Enabled; }
            set { m_Enabled = value; }
        }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }

    public class SpriteMask : Renderer
    {
        public Sprite sprite;
    }

    public class CanvasRenderer : Component
    {
        [SerializeField] private float m_Alpha = 1;

        public float GetAlpha() { return m_Alpha; }
        public void SetAlpha(float alpha) { m_Alpha = alpha; }
    }

    public enum RigidbodyType2D
    {
        Dynamic = 0,
        Kinematic = 1
    }

    public class Rigidbody2D : Component
    {
        public float gravityScale = 1;
        public RigidbodyType2D bodyType;
        public float drag;
        public float angularDrag = 0.05f;
        public Vector2 velocity;

        /// <summary>
        /// Unit mass and no simulation: the force is added to the velocity.
        /// </summary>
        public void AddForce(Vector2 force)
        {
            velocity += force;
        }
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
    }

    public class BoxCollider2D : Collider2D
    {
    }

    public class Camera : Behaviour
    {
        /// <summary>
        /// The enabled camera tagged "MainCamera" on an active object.
        /// </summary>
        public static Camera main
        {
            get
            {
                foreach (GameObject go in Engine.Objects())
                {
                    Camera camera = go.GetComponent<Camera>();
                    if (go.tag == "MainCamera" && go.activeInHierarchy && camera != null && camera.enabled)
                        return camera;
                }
                return null;
            }
        }

        /// <summary>
        /// Screen units are world units here.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return position;
        }
    }
}

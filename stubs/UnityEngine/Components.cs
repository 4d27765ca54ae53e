// Stand-in for the Unity engine: the built-in components the game scripts touch. They hold state
// only; there is no physics, rendering, animation or sound output.
namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class BoxCollider : Collider
    {
    }

    public class CapsuleCollider : Collider
    {
        public float height = 2f;
        public float radius = 0.5f;
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;
    }

    public class MeshRenderer : Component
    {
        public bool enabled = true;
    }

    public class Camera : Behaviour
    {
    }

    /// <summary>
    /// CrossFade keeps the clip it plays.
    /// </summary>
    public class Animation : Behaviour
    {
        string playing;

        public void CrossFade(string animation)
        {
            playing = animation;
        }

        public bool IsPlaying(string name)
        {
            return playing == name;
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float pitch = 1f;
        public float volume = 1f;
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = clip != null;
        }
    }
}

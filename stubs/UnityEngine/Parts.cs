// Stand-in for UnityEngine's components and assets: Animation, Rigidbody, Collider, Renderer, Material, Camera, audio and Texture2D.
using System.Linq;

namespace UnityEngine
{
    // Plays for length seconds.
    public class Animation : Behaviour
    {
        public float length = 1;
        float end = -1;
        public bool isPlaying { get { return Time.time < end; } }
        public void Play() { end = Time.time + length; }
        public void Stop() { end = -1; }
    }

    public class Rigidbody : Component
    {
        public bool useGravity = true;
        public Vector3 velocity, angularVelocity;
    }

    // A box of size around the object's position.
    public class Collider : Component
    {
        public bool isTrigger;
        public Vector3 size = Vector3.one;

        internal bool Overlaps(Collider other)
        {
            Vector3 d = transform.position - other.transform.position, s = (size + other.size) * 0.5f;
            return Mathf.Abs(d.x) < s.x && Mathf.Abs(d.y) < s.y && Mathf.Abs(d.z) < s.z;
        }
    }

    public class Renderer : Component
    {
        Material own;
        public Material material { get { return own ?? (own = new Material()); } }
    }

    public class Material
    {
        public Vector2 mainTextureScale, mainTextureOffset;
        /// <summary>
        /// The property name is ignored and the main offset is always set, whereas Unity sets the
        /// named texture property.
        /// </summary>
        public void SetTextureOffset(string propertyName, Vector2 offset) { mainTextureOffset = offset; }
    }

    public class Camera : Behaviour
    {
        public static Camera main { get { return Engine.All().Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled); } }

        // The screen point, z units in front of the camera.
        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            // Unlike Unity, this ignores the camera's projection and rotation.
            return transform.position + new Vector3((p.x / Screen.width - 0.5f) * p.z, (p.y / Screen.height - 0.5f) * p.z, p.z);
        }
    }

    public class AudioClip : Object
    {
        public float length = 1;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        float start = -1;
        public bool isPlaying { get { return start >= 0 && clip != null && (loop || Time.time < start + clip.length); } }
        public void Play() { start = Time.time; }
        public void Stop() { start = -1; }
    }

    public class Texture2D : Object
    {
    }
}

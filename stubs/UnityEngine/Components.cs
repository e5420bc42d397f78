// Stand-in for Unity's built-in components. Physics keeps a body's velocity (the host moves
// non-kinematic bodies); rendering, cameras, particles, animation and sound are state only.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public bool isKinematic;
        /// <summary>
        /// AddForce changes this at once and ignores mass, as there is none here, unlike Unity,
        /// which applies the force at the next physics step divided by the body's mass.
        /// </summary>
        public Vector3 velocity;
        public Vector3 angularVelocity;

        /// <summary>A force applied for one physics step changes the velocity by F * step (unit mass).</summary>
        public void AddForce(Vector3 force) { velocity = velocity + force * Time.fixedDeltaTime; }

        public void AddRelativeForce(Vector3 force) { AddForce(transform.rotation * force); }
    }

    public class Collider : Component
    {
        public bool isTrigger;
    }

    public class BoxCollider : Collider
    {
    }

    /// <summary>What OnCollisionEnter/Stay receive; the host makes one for the other object.</summary>
    public class Collision
    {
        public Collision(GameObject other) { gameObject = other; }

        public GameObject gameObject { get; private set; }
    }

    public class Material : Object
    {
        readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
        public Color color = Color.white;

        public Vector2 mainTextureOffset
        {
            get { return GetTextureOffset("_MainTex"); }
            set { SetTextureOffset("_MainTex", value); }
        }

        public void SetTextureOffset(string name, Vector2 offset) { offsets[name] = offset; }

        public Vector2 GetTextureOffset(string name)
        {
            Vector2 v;
            return offsets.TryGetValue(name, out v) ? v : Vector2.zero;
        }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        Material[] list;

        public Material material
        {
            // Returns the shared material itself, unlike Unity, where reading Renderer.material
            // gives this renderer its own copy.
            get { return materials[0]; }
            set { materials[0] = value; }
        }

        public Material[] materials
        {
            get { return list ?? (list = new[] { new Material() }); }
            set { list = value; }
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;
        public float depth;

        /// <summary>The first active camera tagged MainCamera.</summary>
        public static Camera main
        {
            get
            {
                foreach (var go in Host.objects)
                {
                    var cam = go.GetComponent<Camera>();
                    if (cam != null && cam.enabled && go.tag == "MainCamera" && go.activeInHierarchy) return cam;
                }
                return null;
            }
        }

        /// <summary>Screen pixels plus a distance in front of the camera, to a world point.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            float halfHeight = p.z * (float)Math.Tan(fieldOfView * Math.PI / 360.0);
            float halfWidth = halfHeight * Screen.width / Screen.height;
            var local = new Vector3((p.x / Screen.width * 2f - 1f) * halfWidth, (p.y / Screen.height * 2f - 1f) * halfHeight, p.z);
            return transform.position + transform.rotation * local;
        }
    }

    public class Light : Behaviour
    {
    }

    public class Canvas : Behaviour
    {
    }

    public class Animation : Behaviour
    {
        public bool isPlaying;

        public bool Play()
        {
            // Always true here, while Unity's Animation.Play returns false when there is no
            // default clip to play.
            isPlaying = true;
            return true;
        }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying;
        public bool isStopped { get { return !isPlaying; } }

        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class AudioClip : Object
    {
    }

    public class Texture2D : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying;
        public int oneShots;

        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
        public void PlayOneShot(AudioClip clip) { oneShots++; }
    }

    public class AudioListener : Behaviour
    {
        public static bool pause;
    }
}

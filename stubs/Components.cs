/*
 * Stand-in for the Unity engine components the game touches: Camera, Gizmos, Animator, Light,
 * AudioSource and AudioClip, Material and Shader, MeshRenderer, Collider, and the inspector
 * attributes. No rendering, physics or sound: each keeps its values, logs what it would draw or
 * trigger, and a clip plays until its length has passed.
 */
using System;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float aspect { get; set; } = 16f / 9;

        public float nearClipPlane { get; set; } = 0.3f;

        public static Camera main
        {
            get
            {
                GameObject go = GameObject.all.Find(g => g.activeInHierarchy && g.CompareTag("MainCamera") && g.GetComponent<Camera>() != null);
                return go == null ? null : go.GetComponent<Camera>();
            }
        }

        /// <summary>
        /// Only adds position to the camera's position. Unity projects the screen point through the
        /// camera's view.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return transform.position + position;
        }
    }

    public static class Gizmos
    {
        public static Color color { get; set; } = Color.white;

        public static void DrawSphere(Vector3 center, float radius)
        {
            Debug.Log("[Gizmos] sphere at " + center + " radius " + radius + " " + color);
        }
    }

    public class Animator : Behaviour
    {
        /// <summary>
        /// Only logs: no parameter is set and no state changes, unlike Unity.
        /// </summary>
        public void SetTrigger(string name)
        {
            Debug.Log("[Animator] " + this.name + ".SetTrigger(" + name + ")");
        }
    }

    public class Light : Behaviour
    {
        public float intensity { get; set; } = 1;
    }

    public class AudioClip : Object
    {
        public float length { get; private set; }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name, length = (float)lengthSamples / frequency };
        }
    }

    public class AudioSource : Behaviour
    {
        private float _endTime = float.MinValue;

        public AudioClip clip { get; set; }

        public bool isPlaying
        {
            get { return Time.time < _endTime; }
        }

        public void Play()
        {
            _endTime = clip == null ? float.MinValue : Time.time + clip.length;
        }
    }

    public class Shader : Object
    {
        /// <summary>
        /// Returns a new shader for any name, whereas Unity returns null when no shader has that
        /// name.
        /// </summary>
        public static Shader Find(string name)
        {
            return new Shader { name = name };
        }
    }

    public class Material : Object
    {
        public Material(Shader shader)
        {
            name = shader.name;
        }

        public Color color { get; set; } = Color.white;
    }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MeshRenderer : Renderer
    {
    }

    public class Collider : Component
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName)
        {
        }
    }
}

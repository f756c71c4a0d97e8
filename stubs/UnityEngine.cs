// Stand-in for the Unity engine: a plain replacement of the API that src/ calls. No rendering, no
// physics but trigger overlaps (Engine.cs), no sound but a line in Engine.log.
using System;
using System.Collections.Generic;
using System.Linq;

// UnityScript's runtime namespaces, named by the scripts' usings. A namespace reaches another
// assembly only through a type, so each holds an empty marker.
namespace Boo.Lang.Runtime { internal class Marker { } }
namespace UnityScript.Lang { internal class Marker { } }

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static implicit operator bool(Object o) => o is not null && !o.destroyed;

        /// <summary>
        /// Unlike Unity, components here are shallow copies: a field that points into the original
        /// object still points there in the clone. The clone's behaviours also get Awake only at
        /// the next Engine.Step, not during Instantiate as in Unity.
        /// </summary>
        public static Object Instantiate(Object original)
        {
            var source = original as GameObject ?? ((Component)original).gameObject;
            var copy = new GameObject(source.name + "(Clone)") { tag = source.tag, activeSelf = source.activeSelf };
            copy.components = source.components.Select(c => c.CopyTo(copy)).ToList();
            return original is GameObject ? copy : copy.GetComponent(original.GetType());
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var copy = Instantiate(original);
            var transform = copy is GameObject o ? o.transform : ((Component)copy).transform;
            transform.position = position;
            transform.rotation = rotation;
            return copy;
        }

        /// <summary>
        /// Destruction takes effect at once here, while Unity destroys the object at the end of the
        /// current frame.
        /// </summary>
        public static void Destroy(Object o)
        {
            o.destroyed = true;
            if (o is Component c) c.gameObject.components.Remove(c);
            if (o is GameObject g)
            {
                Engine.scene.Remove(g);
                g.components.ForEach(part => part.destroyed = true);
            }
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public bool activeSelf = true;
        internal List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            AddComponent(typeof(Transform));
            Engine.scene.Add(this);
        }

        public Transform transform => (Transform)components[0];
        public Collider collider => (Collider)GetComponent(typeof(Collider));

        public void SetActive(bool value) => activeSelf = value;

        public Component AddComponent(Type type)
        {
            var part = (Component)Activator.CreateInstance(type);
            part.gameObject = this;
            components.Add(part);
            return part;
        }

        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

        public static GameObject Find(string name) => Engine.scene.FirstOrDefault(o => o.activeSelf && o.name == name);
        /// <summary>
        /// A tag that is not defined gives null here, unlike Unity, which throws.
        /// </summary>
        public static GameObject FindWithTag(string tag) => Engine.scene.FirstOrDefault(o => o.activeSelf && o.tag == tag);
        public static GameObject FindGameObjectWithTag(string tag) => FindWithTag(tag);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public Component GetComponent(Type type) => gameObject.GetComponent(type);
        public Rigidbody rigidbody => (Rigidbody)GetComponent(typeof(Rigidbody));
        public Collider collider => (Collider)GetComponent(typeof(Collider));
        public AudioSource audio => (AudioSource)GetComponent(typeof(AudioSource));
        public GUITexture guiTexture => (GUITexture)GetComponent(typeof(GUITexture));
        public GUIText guiText => (GUIText)GetComponent(typeof(GUIText));
        public Renderer renderer => (Renderer)GetComponent(typeof(Renderer));

        internal Component CopyTo(GameObject owner)
        {
            var copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public static void print(object message) => Debug.Log(message);
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;

        public Vector3 forward => rotation * Vector3.forward;

        public void Rotate(Vector3 eulerAngles) => rotation = rotation * Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z);
    }

    public enum RigidbodyInterpolation { Interpolate }

    public class Rigidbody : Component
    {
        public bool isKinematic;
        public bool useGravity;
        public RigidbodyInterpolation interpolation;
        public float mass;
    }

    /// <summary>For overlaps every collider is a box around transform.position; extents is its half size.</summary>
    public abstract class Collider : Component
    {
        public bool isTrigger;
        public bool enabled = true;
        internal abstract Vector3 extents { get; }
    }

    public class SphereCollider : Collider
    {
        public float radius = 0.5f;
        internal override Vector3 extents => new Vector3(radius, radius, radius);
    }

    public class BoxCollider : Collider
    {
        public Vector3 size = new Vector3(1, 1, 1);
        internal override Vector3 extents => size * 0.5f;
    }

    public class Camera : Behaviour { }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip) => Engine.log.Add("play " + clip.name);
    }

    public class Material
    {
        public Color color;
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class GUITexture : Behaviour
    {
        public Color color;
        public Rect pixelInset;

        public bool HitTest(Vector2 screenPosition) =>
            new Rect(pixelInset.x + transform.position.x * Screen.width, pixelInset.y + transform.position.y * Screen.height,
                pixelInset.width, pixelInset.height).Contains(screenPosition);
    }

    public class GUIText : Behaviour
    {
        public Vector2 pixelOffset;
        public int fontSize;
        public string text = "";

        /// <summary>
        /// Width is guessed as half the font size per character, while Unity measures the rendered
        /// text.
        /// </summary>
        public Rect GetScreenRect() =>
            new Rect(pixelOffset.x + transform.position.x * Screen.width, pixelOffset.y + transform.position.y * Screen.height,
                text.Length * fontSize / 2f, fontSize);
    }

    public class GUISkin { }

    public static class GUI
    {
        public static GUISkin skin;
        public static Color color = Color.white;

        /// <summary>Pressed when Engine.click falls inside it during this OnGUI pass.</summary>
        public static bool Button(Rect position, string text)
        {
            // Each call adds a log line whether pressed or not. Unity's button reacts to mouse or
            // touch events and logs nothing.
            Engine.log.Add("button " + text);
            return Engine.click is Vector2 point && position.Contains(point);
        }
    }

    public record struct Rect(float x, float y, float width, float height)
    {
        public bool Contains(Vector2 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
    }

    public record struct Vector2(float x, float y);

    /// <summary>
    /// Equality here is an exact field comparison, while Unity's == on Vector3 accepts tiny
    /// differences.
    /// </summary>
    public record struct Vector3(float x, float y, float z)
    {
        public static Vector3 up => new Vector3(0, 1, 0);
        public static Vector3 forward => new Vector3(0, 0, 1);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);

        internal static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
    }

    public record struct Quaternion(float x, float y, float z, float w)
    {
        const float Rad = MathF.PI / 180;

        public static Quaternion identity => new Quaternion(0, 0, 0, 1);

        /// <summary>Degrees; applied about z, then x, then y.</summary>
        public static Quaternion Euler(float x, float y, float z)
        {
            float Half(float degrees) => degrees * Rad / 2;
            return new Quaternion(0, MathF.Sin(Half(y)), 0, MathF.Cos(Half(y)))
                * new Quaternion(MathF.Sin(Half(x)), 0, 0, MathF.Cos(Half(x)))
                * new Quaternion(0, 0, MathF.Sin(Half(z)), MathF.Cos(Half(z)));
        }

        /// <summary>Turns forward (0, 0, 1) towards the direction, keeping world up above.</summary>
        public static Quaternion LookRotation(Vector3 forward)
        {
            var length = MathF.Sqrt(forward.x * forward.x + forward.y * forward.y + forward.z * forward.z);
            return Euler(-MathF.Asin(forward.y / length) / Rad, MathF.Atan2(forward.x, forward.z) / Rad, 0);
        }

        public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
        {
            t = Math.Clamp(t, 0, 1);
            var dot = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
            if (dot < 0)
            {
                b = new Quaternion(-b.x, -b.y, -b.z, -b.w);
                dot = -dot;
            }
            var angle = MathF.Acos(Math.Min(dot, 1));
            var sin = MathF.Sin(angle);
            var wa = sin < 1e-5f ? 1 - t : MathF.Sin((1 - t) * angle) / sin;
            var wb = sin < 1e-5f ? t : MathF.Sin(t * angle) / sin;
            return new Quaternion(wa * a.x + wb * b.x, wa * a.y + wb * b.y, wa * a.z + wb * b.z, wa * a.w + wb * b.w);
        }

        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
            a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
            a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
            a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
            a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            var axis = new Vector3(q.x, q.y, q.z);
            var t = Vector3.Cross(axis, v) * 2;
            return v + t * q.w + Vector3.Cross(axis, t);
        }
    }

    public record struct Color(float r, float g, float b, float a)
    {
        public static Color white => new Color(1, 1, 1, 1);
        public static Color gray => new Color(0.5f, 0.5f, 0.5f, 1);
        public static Color grey => gray;
        public static Color green => new Color(0, 1, 0, 1);
        public static Color yellow => new Color(1, 0.92f, 0.016f, 1);
    }

    public static class Time
    {
        public static float time;
        public static float deltaTime;
        public static float timeScale;
    }

    public enum TouchPhase { Began, Stationary, Ended }

    public record struct Touch(Vector2 position, TouchPhase phase);

    public static class Input
    {
        public static Touch[] touches => Engine.touches;
        public static int touchCount => Engine.touches.Length;
        public static Touch GetTouch(int index) => Engine.touches[index];
    }

    public record struct Resolution(int width, int height);

    public static class Screen
    {
        public static int width;
        public static int height;
        public static Resolution[] resolutions;

        /// <summary>
        /// The new size applies at once here, while Unity applies it once the current frame has
        /// finished.
        /// </summary>
        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
            Engine.log.Add($"screen {width}x{height}" + (fullscreen ? " fullscreen" : ""));
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.log.Add(message.ToString());
        /// <summary>
        /// This draws nothing, while Unity draws the line in the Scene view.
        /// </summary>
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
    }

    public static class Handheld
    {
        public static void Vibrate() => Engine.log.Add("vibrate");
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public class RPCAttribute : Attribute { }
}

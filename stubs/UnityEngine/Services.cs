// Stand-in for Unity's services, devices and built-in components as far as the scripts call them:
// PlayerPrefs, Debug, Input, Screen, Application, QualitySettings, RenderSettings, Physics,
// SceneManager, audio, camera, light, rigidbody, colliders, renderers and assets. Not Unity: no
// rendering, sound or physics simulation; the host side sends the contacts.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, object> 存档 = new Dictionary<string, object>();
        public static int GetInt(string key, int defaultValue = 0) => 存档.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
        public static void SetInt(string key, int value) => 存档[key] = value;
        public static float GetFloat(string key, float defaultValue = 0f) => 存档.TryGetValue(key, out var v) && v is float f ? f : defaultValue;
        public static void SetFloat(string key, float value) => 存档[key] = value;
        public static bool HasKey(string key) => 存档.ContainsKey(key);
        public static void DeleteAll() => 存档.Clear();
        // Kept in memory for the run: there is no disk to flush to.
        public static void Save() { }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public enum KeyCode { None, Backspace, Tab, Return, Escape, Space, A, D, S, W, LeftArrow, RightArrow, UpArrow, DownArrow }

    public static class Input
    {
        private static readonly HashSet<int> 待按鼠标 = new HashSet<int>(), 本帧按鼠标 = new HashSet<int>(), 按住 = new HashSet<int>();
        private static readonly HashSet<KeyCode> 待按键 = new HashSet<KeyCode>(), 本帧按键 = new HashSet<KeyCode>();
        private static int 取帧 = -1;

        // A press given by the host shows in the next frame only.
        private static void 取输入()
        {
            if (取帧 == PlayerLoop.帧数) return;
            取帧 = PlayerLoop.帧数;
            本帧按鼠标.Clear(); 本帧按鼠标.UnionWith(待按鼠标); 待按鼠标.Clear();
            本帧按键.Clear(); 本帧按键.UnionWith(待按键); 待按键.Clear();
        }

        internal static void 按下鼠标(int 键) => 待按鼠标.Add(键);
        internal static void 按住鼠标(int 键, bool 按下) { if (按下) 按住.Add(键); else 按住.Remove(键); }
        internal static void 按键(KeyCode 键) => 待按键.Add(键);
        internal static void 帧结束() { 取输入(); 本帧按鼠标.Clear(); 本帧按键.Clear(); }
        internal static void 清空() { 帧结束(); 待按鼠标.Clear(); 待按键.Clear(); 按住.Clear(); }

        public static bool GetMouseButtonDown(int button) { 取输入(); return 本帧按鼠标.Contains(button); }
        public static bool GetMouseButton(int button) { 取输入(); return 按住.Contains(button) || 本帧按鼠标.Contains(button); }
        public static bool GetKeyDown(KeyCode key) { 取输入(); return 本帧按键.Contains(key); }
    }

    public static class Screen
    {
        public static int width { get; internal set; } = 1920;
        public static int height { get; internal set; } = 1080;
    }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        // This machine has no internet: NotReachable until the host side says otherwise.
        public static NetworkReachability internetReachability { get; internal set; } = NetworkReachability.NotReachable;
        internal static string 最后网址;

        public static void OpenURL(string url)
        {
            最后网址 = url;
            Debug.Log("OpenURL " + url);
        }
    }

    public static class QualitySettings
    {
        private static int 等级;
        public static int GetQualityLevel() => 等级;
        public static void SetQualityLevel(int index) => 等级 = index;
    }

    public enum FogMode { Linear = 1, Exponential, ExponentialSquared }

    public static class RenderSettings
    {
        public static bool fog { get; set; }
        public static FogMode fogMode { get; set; } = FogMode.ExponentialSquared;
        public static Color fogColor { get; set; } = new Color(0.5f, 0.5f, 0.5f, 1f);
        public static float fogStartDistance { get; set; }
        public static float fogEndDistance { get; set; } = 300f;
        public static float fogDensity { get; set; } = 0.01f;
    }

    public static class Physics
    {
        /// <summary>Casts against the boxes of the enabled colliders of active objects; a box the ray starts in is not hit.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance)
        {
            Vector3 方向 = direction.normalized;
            foreach (var 盒 in Object.FindObjectsOfType<BoxCollider>())
                if (盒.enabled && 盒.射线距离(origin, 方向) is float 距离 && 距离 <= maxDistance) return true;
            return false;
        }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }

    public sealed class BoxCollider : Collider
    {
        public Vector3 size { get; set; } = Vector3.one;
        public Vector3 center { get; set; }

        // Distance along the ray to where it enters this box, or null.
        internal float? 射线距离(Vector3 起点, Vector3 方向)
        {
            Vector3 s = transform.lossyScale;
            Quaternion 逆 = Quaternion.Inverse(transform.rotation);
            Vector3 o = 逆 * (起点 - transform.position), d = 逆 * 方向;
            float[] 起 = { o.x / s.x - center.x, o.y / s.y - center.y, o.z / s.z - center.z };
            float[] 向 = { d.x / s.x, d.y / s.y, d.z / s.z };
            float[] 半 = { size.x / 2, size.y / 2, size.z / 2 };
            float 近 = 0f, 远 = float.PositiveInfinity;
            bool 在内 = true;
            for (int i = 0; i < 3; i++)
            {
                在内 &= Math.Abs(起[i]) <= 半[i];
                if (Math.Abs(向[i]) < 1e-9f)
                {
                    if (Math.Abs(起[i]) > 半[i]) return null;
                    continue;
                }
                float t1 = (-半[i] - 起[i]) / 向[i], t2 = (半[i] - 起[i]) / 向[i];
                近 = Math.Max(近, Math.Min(t1, t2));
                远 = Math.Min(远, Math.Max(t1, t2));
            }
            return 在内 || 近 > 远 ? null : 近;
        }
    }

    public class Collision
    {
        public Collision(Collider collider) { this.collider = collider; }
        public Collider collider { get; }
        public GameObject gameObject => collider.gameObject;
    }

    [Flags]
    public enum RigidbodyConstraints
    {
        None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8,
        FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64,
        FreezePosition = 14, FreezeRotation = 112, FreezeAll = 126
    }

    public enum ForceMode { Force = 0, Acceleration = 5, Impulse = 1, VelocityChange = 2 }

    public sealed class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }
        public RigidbodyConstraints constraints { get; set; }

        // A body of mass 1: a change of velocity or an impulse at once, a force over this frame.
        public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
        {
            velocity += mode == ForceMode.VelocityChange || mode == ForceMode.Impulse ? force : force * Time.deltaTime;
        }
    }

    public sealed class AudioClip : Object
    {
        public float length { get; private set; }
        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream) =>
            new AudioClip { name = name, length = (float)lengthSamples / frequency };
    }

    public sealed class AudioSource : Behaviour
    {
        private AudioClip 片段;
        // As in Unity, a new clip stops what was playing until Play.
        public AudioClip clip { get => 片段; set { if (value != 片段) isPlaying = false; 片段 = value; } }
        public float volume { get; set; } = 1f;
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = clip != null;
        public void Stop() => isPlaying = false;
        public void Pause() => isPlaying = false;

        /// <summary>Plays the clip on a new one-shot source at that point, removed when the clip ends.</summary>
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
            var g = new GameObject("One shot audio");
            g.transform.position = position;
            var 源 = g.AddComponent<AudioSource>();
            源.clip = clip;
            源.Play();
            Object.Destroy(g, clip != null ? clip.length : 0f);
        }
    }

    public sealed class Camera : Behaviour
    {
        public Color backgroundColor { get; set; } = new Color(0.19f, 0.3f, 0.47f, 0f);
    }

    public enum LightType { Spot, Directional, Point, Area }
    public enum LightShadows { None, Hard, Soft }
    public enum LightRenderMode { Auto, ForcePixel, ForceVertex }

    public sealed class Light : Behaviour
    {
        public LightType type { get; set; } = LightType.Directional;
        public Color color { get; set; } = Color.white;
    }

    public class Renderer : Component
    {
        public Material material { get; set; }
    }

    public sealed class MeshRenderer : Renderer { }

    public sealed class TextMesh : Component
    {
        public string text { get; set; }
    }

    public sealed class ParticleSystem : Component { }

    // Assets: blank placeholders for the art the scenes would hold.
    public sealed class Material : Object
    {
        public Color color { get; set; } = Color.white;
    }

    public class Texture : Object { }
    public sealed class Sprite : Object { }
    public sealed class Flare : Object { }

    public struct LayerMask
    {
        public int value;
    }

    public struct Resolution
    {
        public int width, height;
    }

    [AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public sealed class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class RangeAttribute : Attribute
    {
        public RangeAttribute(float min, float max) { }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        /// <summary>Unloads the loaded objects and builds the scene with that build index; inside a frame, at its end.</summary>
        public static void LoadScene(int sceneBuildIndex) => PlayerLoop.加载场景(sceneBuildIndex);
        public static Scene GetActiveScene() => new Scene { buildIndex = PlayerLoop.当前场景 };
    }
}

// The scripts only name this namespace in a using; one type keeps it in being.
namespace UnityEngine.Rendering
{
    public enum ShadowCastingMode { Off, On }
}

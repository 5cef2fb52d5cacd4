// Stand-in for Unity's player loop: Start and Update of the scripts, Invoke, coroutines and
// delayed Destroy on game time, and scene loading, one frame at a time as the host side asks.
// Not Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    internal static class PlayerLoop
    {
        internal static readonly List<GameObject> 所有物体 = new List<GameObject>();
        private static readonly List<MonoBehaviour> 脚本 = new List<MonoBehaviour>();
        private static readonly List<(MonoBehaviour 谁, string 方法, double 时间, float 间隔)> 调用 = new List<(MonoBehaviour, string, double, float)>();
        private static readonly List<Coroutine> 协程 = new List<Coroutine>();
        private static readonly List<(Object 物体, double 时间)> 待销毁 = new List<(Object, double)>();
        internal static readonly Dictionary<int, Action> 场景 = new Dictionary<int, Action>();
        internal static int 当前场景 = -1;
        private static int? 待加载场景;
        internal static double 时间;
        internal static int 帧数;
        internal static bool 帧中;

        internal static void 登记(MonoBehaviour mb) => 脚本.Add(mb);

        internal static void 加入调用(MonoBehaviour 谁, string 方法, float 延迟, float 间隔) => 调用.Add((谁, 方法, 时间 + 延迟, 间隔));

        internal static void 延后销毁(Object 物体, float 秒) => 待销毁.Add((物体, 时间 + 秒));

        internal static Coroutine 开始协程(MonoBehaviour 谁, IEnumerator 过程)
        {
            var c = new Coroutine { 过程 = 过程, 所属 = 谁 };
            if (推进(c)) 协程.Add(c);
            return c;
        }

        internal static void 停止协程(MonoBehaviour 谁) => 协程.RemoveAll(c => c.所属 == 谁);

        // Runs the coroutine to its next yield; false once it has ended.
        private static bool 推进(Coroutine c)
        {
            if (!c.过程.MoveNext()) return false;
            c.开始帧 = 帧数;
            c.等到 = c.过程.Current is WaitForSeconds w ? 时间 + w.秒 : 时间;
            return true;
        }

        private static bool 可运行(MonoBehaviour mb) => mb && mb.enabled && mb.gameObject.activeInHierarchy;

        internal static void 加载场景(int 编号)
        {
            if (!场景.ContainsKey(编号))
                throw new ArgumentException("Scene with build index " + 编号 + " couldn't be loaded because it has not been added to the build settings.");
            if (帧中) 待加载场景 = 编号;
            else 换场景(编号);
        }

        private static void 换场景(int 编号)
        {
            待加载场景 = null;
            foreach (var g in 所有物体.ToArray())
                if (g && g.transform.parent == null && !g.跨场景保留) g.立即销毁();
            当前场景 = 编号;
            场景[编号]();
        }

        internal static void 清空()
        {
            foreach (var g in 所有物体.ToArray()) g.立即销毁();
            所有物体.Clear();
            脚本.Clear();
            调用.Clear();
            协程.Clear();
            待销毁.Clear();
            待加载场景 = null;
            当前场景 = -1;
            时间 = 0;
            帧数 = 0;
        }

        internal static void 一帧(float 步长)
        {
            帧中 = true;
            try
            {
                帧数++;
                时间 += 步长;
                Time.deltaTime = 步长;
                // Start comes once before a script's first Update, for scripts added so far.
                for (int i = 0; i < 脚本.Count; i++)
                {
                    var mb = 脚本[i];
                    if (!mb.已开始 && 可运行(mb))
                    {
                        mb.已开始 = true;
                        mb.调用("Start");
                    }
                }
                // Scripts added during this pass have not started, so they wait for the next frame.
                for (int i = 0; i < 脚本.Count; i++)
                    if (脚本[i].已开始 && 可运行(脚本[i])) 脚本[i].调用("Update");
                到时调用();
                推进协程();
                到时销毁();
                脚本.RemoveAll(mb => mb.已销毁);
            }
            finally
            {
                帧中 = false;
                Input.帧结束();
            }
            if (待加载场景 is int 编号) 换场景(编号);
        }

        private static void 到时调用()
        {
            while (true)
            {
                int 最早 = -1;
                for (int i = 0; i < 调用.Count; i++)
                    if (调用[i].时间 <= 时间 + 1e-6 && (最早 < 0 || 调用[i].时间 < 调用[最早].时间)) 最早 = i;
                if (最早 < 0) return;
                var 项 = 调用[最早];
                调用.RemoveAt(最早);
                if (!项.谁) continue;
                if (项.间隔 > 0) 调用.Add((项.谁, 项.方法, 项.时间 + 项.间隔, 项.间隔));
                项.谁.调用(项.方法);
            }
        }

        private static void 推进协程()
        {
            foreach (var c in 协程.ToArray())
            {
                if (!c.所属 || !c.所属.gameObject.activeInHierarchy) { 协程.Remove(c); continue; }
                if (c.开始帧 == 帧数 || c.等到 > 时间 + 1e-6) continue;
                if (!推进(c)) 协程.Remove(c);
            }
        }

        private static void 到时销毁()
        {
            foreach (var 项 in 待销毁.ToArray())
            {
                if (项.时间 > 时间 + 1e-6) continue;
                待销毁.Remove(项);
                Object.Destroy(项.物体);
            }
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time => (float)PlayerLoop.时间;
    }

    /// <summary>
    /// The host's part: what example/ and the tests call to play the stand-in as Unity would.
    /// </summary>
    public static class Host
    {
        public const float 默认步长 = 1f / 60f;

        /// <summary>The builder of the scene with this build index, run by SceneManager.LoadScene.</summary>
        public static void RegisterScene(int buildIndex, Action build) => PlayerLoop.场景[buildIndex] = build;

        public static void LoadScene(int buildIndex) => SceneManager.LoadScene(buildIndex);

        public static void Frame(float deltaTime = 默认步长) => PlayerLoop.一帧(deltaTime);

        public static void Frames(int count, float deltaTime = 默认步长)
        {
            for (int i = 0; i < count; i++) PlayerLoop.一帧(deltaTime);
        }

        public static void Seconds(float seconds, float deltaTime = 默认步长) => Frames((int)Math.Round(seconds / deltaTime), deltaTime);

        /// <summary>A mouse button goes down in the next frame (and counts as held in it).</summary>
        public static void Click(int button = 0) => Input.按下鼠标(button);

        /// <summary>A mouse button held (or let go) from the next frame on.</summary>
        public static void Hold(int button, bool held) => Input.按住鼠标(button, held);

        /// <summary>A key goes down in the next frame.</summary>
        public static void Key(KeyCode key) => Input.按键(key);

        public static void SetScreen(int width, int height)
        {
            Screen.width = width;
            Screen.height = height;
        }

        public static NetworkReachability Network { set => Application.internetReachability = value; }

        public static string LastOpenedURL => Application.最后网址;

        /// <summary>The messages Unity's physics sends to both objects of a trigger contact ("Enter", "Stay" or "Exit"); none while a collider is disabled.</summary>
        public static void Trigger(GameObject a, GameObject b, string phase = "Enter")
        {
            if (!接触(a, b)) return;
            a.SendMessage("OnTrigger" + phase, b.GetComponent<Collider>());
            b.SendMessage("OnTrigger" + phase, a.GetComponent<Collider>());
        }

        /// <summary>The messages Unity's physics sends to both objects of a collision ("Enter" or "Exit"); none while a collider is disabled.</summary>
        public static void Collide(GameObject a, GameObject b, string phase = "Enter")
        {
            if (!接触(a, b)) return;
            a.SendMessage("OnCollision" + phase, new Collision(b.GetComponent<Collider>()));
            b.SendMessage("OnCollision" + phase, new Collision(a.GetComponent<Collider>()));
        }

        static bool 接触(GameObject a, GameObject b) => a.GetComponent<Collider>()?.enabled != false && b.GetComponent<Collider>()?.enabled != false;

        /// <summary>Unity's OnApplicationPause / OnApplicationQuit, sent to every loaded object.</summary>
        public static void SendToAll(string message, object value = null)
        {
            foreach (var g in PlayerLoop.所有物体.ToArray()) if (g) g.SendMessage(message, value);
        }

        /// <summary>A fresh run: every object gone, game time 0, PlayerPrefs, input and devices cleared.</summary>
        public static void Reset()
        {
            PlayerLoop.清空();
            PlayerPrefs.DeleteAll();
            Input.清空();
            SetScreen(1920, 1080);
            Application.internetReachability = NetworkReachability.NotReachable;
            Application.最后网址 = null;
            QualitySettings.SetQualityLevel(0);
        }
    }
}

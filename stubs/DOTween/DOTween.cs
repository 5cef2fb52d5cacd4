// Small working replacement for DOTween (DG.Tweening), written from the scripts' calls: tweens
// move values over the Unity stand-in's frames. Not DOTween.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public enum LogBehaviour { Default, Verbose, ErrorsOnly }
    /// <summary>
    /// Only Restart and Yoyo exist in this stub; DOTween's LoopType also offers Incremental.
    /// </summary>
    public enum LoopType { Restart, Yoyo }
    /// <summary>
    /// Only Fast exists in this stub, while DOTween's RotateMode defines further modes.
    /// </summary>
    public enum RotateMode { Fast }

    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);

    public static class DOTween
    {
        private static readonly List<Tween> 活动 = new List<Tween>();
        private static DOTweenComponent 组件;
        private static bool 安全模式 = true;

        /// <summary>
        /// Only useSafeMode is applied; this stub ignores recycleAllByDefault and logBehaviour,
        /// which DOTween stores as its settings.
        /// </summary>
        public static void Init(bool? recycleAllByDefault = null, bool? useSafeMode = null, LogBehaviour? logBehaviour = null)
        {
            if (useSafeMode.HasValue) 安全模式 = useSafeMode.Value;
            确保组件();
        }

        public static Tweener To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration) =>
            new Tweener<float>(() => getter(), v => setter(v), endValue, duration, (a, b, t) => a + (b - a) * t, (a, b) => a + b);

        public static Tweener To(DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float duration) =>
            new Tweener<Vector3>(() => getter(), v => setter(v), endValue, duration, Vector3.LerpUnclamped, (a, b) => a + b);

        public static Tweener To(DOGetter<Color> getter, DOSetter<Color> setter, Color endValue, float duration) =>
            new Tweener<Color>(() => getter(), v => setter(v), endValue, duration, Color.LerpUnclamped,
                (a, b) => new Color(a.r + b.r, a.g + b.g, a.b + b.b, a.a + b.a));

        public static Sequence Sequence() => new Sequence();

        // The driver lives on an object kept across scene loads; a fresh run of the host (every
        // object gone) starts with no tweens.
        private static void 确保组件()
        {
            if (组件) return;
            活动.Clear();
            var g = new GameObject("[DOTween]");
            UnityEngine.Object.DontDestroyOnLoad(g);
            组件 = g.AddComponent<DOTweenComponent>();
        }

        internal static void 加入(Tween t)
        {
            确保组件();
            活动.Add(t);
        }

        internal static void 移出(Tween t) => 活动.Remove(t);

        internal static void 更新(float 步长)
        {
            foreach (var t in 活动.ToArray())
            {
                bool 完成;
                try
                {
                    完成 = t.前进(步长);
                }
                catch (Exception) when (安全模式)
                {
                    完成 = true; // safe mode: a tween whose value is gone is killed
                }
                if (完成) 活动.Remove(t);
            }
        }
    }

    public sealed class DOTweenComponent : MonoBehaviour
    {
        private void Update() => DOTween.更新(Time.deltaTime);
    }

    public abstract class Tween
    {
        internal int 循环 = 1;
        internal LoopType 循环方式;
        internal bool 相对;
        internal bool 已开始;
        internal float 已过;
        internal UnityEngine.Object 目标;

        internal abstract float 单程 { get; }
        internal abstract void 开始();
        internal abstract void 应用(float 进度);

        public float Duration(bool includeLoops = true) => !includeLoops ? 单程 : 循环 < 0 ? float.PositiveInfinity : 单程 * 循环;

        // Advances by one step; true once every loop has played or the target is destroyed.
        internal bool 前进(float 步长)
        {
            if (目标 is UnityEngine.Object && !目标) return true;
            已过 += 步长;
            到(已过);
            return 循环 >= 0 && 已过 >= Duration() - 1e-5f;
        }

        internal void 到(float 时刻)
        {
            if (!已开始)
            {
                已开始 = true;
                开始();
            }
            float d = 单程;
            if (d <= 0f)
            {
                应用(循环方式 == LoopType.Yoyo && 循环 >= 0 && 循环 % 2 == 0 ? 0f : 1f);
                return;
            }
            int 第几次 = (int)Math.Floor(时刻 / d + 1e-5f);
            float 局部 = 时刻 - 第几次 * d;
            if (循环 >= 0 && 第几次 >= 循环)
            {
                第几次 = 循环 - 1;
                局部 = d;
            }
            float p = Mathf.Clamp01(局部 / d);
            应用(循环方式 == LoopType.Yoyo && 第几次 % 2 == 1 ? 1f - p : p);
        }
    }

    public abstract class Tweener : Tween { }

    internal sealed class Tweener<T> : Tweener
    {
        private readonly Func<T> 取;
        private readonly Action<T> 设;
        private readonly T 终值;
        private readonly float 时长;
        private readonly Func<T, T, float, T> 插值;
        private readonly Func<T, T, T> 相加;
        internal Func<T, T, T> 定终点;
        private T 起点, 终点;

        internal Tweener(Func<T> 取, Action<T> 设, T 终值, float 时长, Func<T, T, float, T> 插值, Func<T, T, T> 相加)
        {
            this.取 = 取;
            this.设 = 设;
            this.终值 = 终值;
            this.时长 = 时长;
            this.插值 = 插值;
            this.相加 = 相加;
            DOTween.加入(this);
        }

        internal override float 单程 => 时长;

        // The start value is read when the tween starts, not when it is made.
        internal override void 开始()
        {
            起点 = 取();
            终点 = 相对 ? 相加(起点, 终值) : 定终点 != null ? 定终点(起点, 终值) : 终值;
        }

        // Eased out (quadratic), DOTween's default ease.
        internal override void 应用(float 进度) => 设(插值(起点, 终点, 1f - (1f - 进度) * (1f - 进度)));
    }

    public sealed class Sequence : Tween
    {
        private readonly List<(float 起, Tween 补间)> 子项 = new List<(float, Tween)>();
        private float 上次起点;

        internal Sequence() => DOTween.加入(this);

        internal override float 单程
        {
            get
            {
                float d = 0f;
                foreach (var (起, 补间) in 子项) d = Math.Max(d, 起 + 补间.Duration());
                return d;
            }
        }

        // A tween put into a sequence plays only there.
        public Sequence Insert(float atPosition, Tween t)
        {
            DOTween.移出(t);
            int i = 子项.FindIndex(项 => 项.起 > atPosition);
            子项.Insert(i < 0 ? 子项.Count : i, (atPosition, t));
            上次起点 = atPosition;
            return this;
        }

        public Sequence Append(Tween t) => Insert(单程, t);

        public Sequence Join(Tween t) => Insert(上次起点, t);

        internal override void 开始() { }

        // The sequence's own time is linear; each tween eases within its own span.
        internal override void 应用(float 进度)
        {
            float 时刻 = 进度 * 单程;
            foreach (var (起, 补间) in 子项)
                if (时刻 >= 起 - 1e-5f || 补间.已开始) 补间.到(Math.Clamp(时刻 - 起, 0f, 补间.Duration()));
        }
    }

    public static class TweenSettingsExtensions
    {
        /// <summary>The end value becomes an offset from the start value.</summary>
        public static T SetRelative<T>(this T t) where T : Tween
        {
            t.相对 = true;
            return t;
        }

        /// <summary>-1 loops for ever.</summary>
        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween
        {
            t.循环 = loops == 0 ? 1 : loops;
            t.循环方式 = loopType;
            return t;
        }

        /// <summary>
        /// Internal in this stub, while DOTween's SetTarget is public.
        /// </summary>
        internal static T SetTarget<T>(this T t, UnityEngine.Object target) where T : Tween
        {
            t.目标 = target;
            return t;
        }
    }
}

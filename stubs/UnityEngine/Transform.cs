// Stand-in for Unity's Transform and RectTransform: a parent chain of local position, rotation
// and scale, with the world values computed from it. Not Unity.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// World position, rotation and scale are worked out from the parent chain on every read, and
    /// setters store local values. RectTransform here carries only anchoredPosition and sizeDelta,
    /// with no anchors, pivot or layout, unlike Unity's.
    /// </summary>
    public enum Space { World, Self }

    public class Transform : Component
    {
        private Vector3 本地位置;
        private Quaternion 本地旋转 = Quaternion.identity;
        private Vector3 本地缩放 = Vector3.one;
        private Transform 父;
        internal readonly List<Transform> 子物体 = new List<Transform>();

        public Transform parent { get => 父; set => SetParent(value, true); }

        public void SetParent(Transform parent, bool worldPositionStays)
        {
            Vector3 位置 = position;
            Quaternion 旋转 = rotation;
            父?.子物体.Remove(this);
            父 = parent;
            父?.子物体.Add(this);
            if (worldPositionStays)
            {
                position = 位置;
                rotation = 旋转;
            }
        }

        public Vector3 localScale { get => 本地缩放; set => 本地缩放 = value; }

        public Vector3 position
        {
            get => 父 == null ? 本地位置 : 父.TransformPoint(本地位置);
            set => 本地位置 = 父 == null ? value : 父.InverseTransformPoint(value);
        }

        public Quaternion rotation
        {
            get => 父 == null ? 本地旋转 : 父.rotation * 本地旋转;
            set => 本地旋转 = 父 == null ? value : Quaternion.Inverse(父.rotation) * value;
        }

        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
        public Vector3 lossyScale => 父 == null ? 本地缩放 : Vector3.Scale(父.lossyScale, 本地缩放);

        public Vector3 TransformPoint(Vector3 position) => this.position + rotation * Vector3.Scale(lossyScale, position);

        public Vector3 InverseTransformPoint(Vector3 position)
        {
            Vector3 s = lossyScale;
            Vector3 p = Quaternion.Inverse(rotation) * (position - this.position);
            return new Vector3(s.x == 0 ? 0 : p.x / s.x, s.y == 0 ? 0 : p.y / s.y, s.z == 0 ? 0 : p.z / s.z);
        }

        public void Translate(Vector3 translation, Space relativeTo = Space.Self)
        {
            position += relativeTo == Space.Self ? rotation * translation : translation;
        }

        public void Rotate(float xAngle, float yAngle, float zAngle, Space relativeTo = Space.Self)
        {
            Quaternion 增量 = Quaternion.Euler(xAngle, yAngle, zAngle);
            if (relativeTo == Space.Self) 本地旋转 = 本地旋转 * 增量;
            else rotation = 增量 * rotation;
        }

        // Takes over another transform's local values.
        internal virtual void 接替(Transform 旧)
        {
            本地位置 = 旧.本地位置;
            本地旋转 = 旧.本地旋转;
            本地缩放 = 旧.本地缩放;
        }

        // Takes a replaced transform's place in the hierarchy.
        internal void 换位(Transform 旧)
        {
            父 = 旧.父;
            if (父 != null) 父.子物体[父.子物体.IndexOf(旧)] = this;
            子物体.AddRange(旧.子物体);
            foreach (var 子 in 子物体) 子.父 = this;
        }
    }

    public sealed class RectTransform : Transform
    {
        public Vector2 anchoredPosition { get; set; }
        public Vector2 sizeDelta { get; set; } = new Vector2(100, 100);

        internal override void 接替(Transform 旧)
        {
            base.接替(旧);
            if (旧 is RectTransform r)
            {
                anchoredPosition = r.anchoredPosition;
                sizeDelta = r.sizeDelta;
            }
        }
    }
}

// Small working replacement for DOTween's shortcut tweens (DG.Tweening), the ones the scripts
// call: each tweens a property of its target and stops when the target is destroyed. Not DOTween.
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        /// <summary>
        /// snapping is ignored here and in the other shortcuts; DOTween rounds the values to
        /// integers when it is true.
        /// </summary>
        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false) =>
            DOTween.To(() => target.position, v => target.position = v, endValue, duration).SetTarget(target);

        public static Tweener DOMoveX(this Transform target, float endValue, float duration, bool snapping = false) =>
            DOTween.To(() => target.position.x, v => target.position = new Vector3(v, target.position.y, target.position.z), endValue, duration).SetTarget(target);

        public static Tweener DOMoveY(this Transform target, float endValue, float duration, bool snapping = false) =>
            DOTween.To(() => target.position.y, v => target.position = new Vector3(target.position.x, v, target.position.z), endValue, duration).SetTarget(target);

        /// <summary>Each angle takes the short way round to its end value.</summary>
        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            var t = (Tweener<Vector3>)DOTween.To(() => target.eulerAngles, v => target.rotation = Quaternion.Euler(v), endValue, duration).SetTarget(target);
            t.定终点 = (起, 终) => 起 + new Vector3(Mathf.DeltaAngle(起.x, 终.x), Mathf.DeltaAngle(起.y, 终.y), Mathf.DeltaAngle(起.z, 终.z));
            return t;
        }

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration) =>
            DOTween.To(() => target.localScale, v => target.localScale = v, endValue, duration).SetTarget(target);

        public static Tweener DOScaleY(this Transform target, float endValue, float duration) =>
            DOTween.To(() => target.localScale.y, v => target.localScale = new Vector3(target.localScale.x, v, target.localScale.z), endValue, duration).SetTarget(target);

        public static Tweener DOColor(this Material target, Color endValue, float duration) =>
            DOTween.To(() => target.color, v => target.color = v, endValue, duration).SetTarget(target);

        public static Tweener DOColor(this Camera target, Color endValue, float duration) =>
            DOTween.To(() => target.backgroundColor, v => target.backgroundColor = v, endValue, duration).SetTarget(target);

        public static Tweener DOColor(this Graphic target, Color endValue, float duration) =>
            DOTween.To(() => target.color, v => target.color = v, endValue, duration).SetTarget(target);

        public static Tweener DOAnchorPos(this RectTransform target, Vector2 endValue, float duration, bool snapping = false) =>
            DOTween.To(() => (Vector3)target.anchoredPosition, v => target.anchoredPosition = v, endValue, duration).SetTarget(target);

        public static Tweener DOAnchorPosY(this RectTransform target, float endValue, float duration, bool snapping = false) =>
            DOTween.To(() => target.anchoredPosition.y, v => target.anchoredPosition = new Vector2(target.anchoredPosition.x, v), endValue, duration).SetTarget(target);
    }
}

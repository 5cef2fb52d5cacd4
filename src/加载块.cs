using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fades three images in and out in a single color to form a loading animation.
/// </summary>
public class 加载块 : MonoBehaviour {
    public Image 加载块_1;
    public Image 加载块_2;
    public Image 加载块_3;
    public Color 颜色 = new Color(0f, 0f, 0f);
    public float 时间 = 1.5f;

    private void Start()
    {
        // Each image takes 颜色 at alpha 0, then fades in over 时间/2 and out again, over and over.
        foreach (Image 块 in new[] { 加载块_1, 加载块_2, 加载块_3 })
        {
            块.color = new Color(颜色.r, 颜色.g, 颜色.b, 0);
            块.DOColor(new Color(颜色.r, 颜色.g, 颜色.b, 1), 时间 / 2).SetLoops(-1, LoopType.Yoyo);
        }
    }
}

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
        // The float color channels are turned into text and parsed as bytes, so only channel
        // values of exactly 0 or 1 parse without an exception.
        加载块_1.color = new Color32(byte.Parse(颜色.r.ToString()), byte.Parse(颜色.g.ToString()), byte.Parse(颜色.b.ToString()), byte.Parse(((0).ToString())));
        加载块_2.color = new Color32(byte.Parse(颜色.r.ToString()), byte.Parse(颜色.g.ToString()), byte.Parse(颜色.b.ToString()), byte.Parse(((0).ToString())));
        加载块_3.color = new Color32(byte.Parse(颜色.r.ToString()), byte.Parse(颜色.g.ToString()), byte.Parse(颜色.b.ToString()), byte.Parse(((0).ToString())));
    }
    void Update () {
        // New tweens start every frame, and the fade-out is started right after the fade-in on the
        // same image.
        加载块_1.DOColor(new Color32(byte.Parse(颜色.r.ToString()), byte.Parse(颜色.g.ToString()), byte.Parse(颜色.b.ToString()), byte.Parse(((255).ToString()))), 时间 / 2);
        加载块_1.DOColor(new Color32(byte.Parse(颜色.r.ToString()), byte.Parse(颜色.g.ToString()), byte.Parse(颜色.b.ToString()), byte.Parse(((0).ToString()))), 时间 / 2);
        加载块_2.DOColor(new Color32(byte.Parse(颜色.r.ToString()), byte.Parse(颜色.g.ToString()), byte.Parse(颜色.b.ToString()), byte.Parse(((255).ToString()))), 时间 / 2);
        加载块_2.DOColor(new Color32(byte.Parse(颜色.r.ToString()), byte.Parse(颜色.g.ToString()), byte.Parse(颜色.b.ToString()), byte.Parse(((0).ToString()))), 时间 / 2);
        加载块_3.DOColor(new Color32(byte.Parse(颜色.r.ToString()), byte.Parse(颜色.g.ToString()), byte.Parse(颜色.b.ToString()), byte.Parse(((255).ToString()))), 时间 / 2);
        加载块_3.DOColor(new Color32(byte.Parse(颜色.r.ToString()), byte.Parse(颜色.g.ToString()), byte.Parse(颜色.b.ToString()), byte.Parse(((0).ToString()))), 时间 / 2);
    }
}

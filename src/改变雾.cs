/*
 * When an object tagged 线 enters, it waits the set delay, then switches fog on or off and sets its
 * mode at once. Over the set duration, it tweens colour, the linear start and end distances and
 * density from the current RenderSettings toward these fields.
 */
using DG.Tweening;
using UnityEngine;
/// <summary>
/// Fog on/off and mode switch at once; colour, distances and density are tweened.
/// </summary>
public class 改变雾 : MonoBehaviour
{
    public bool Fog;//勾选以启用雾渲染
    public Color Color;//设置场景雾颜色
    public FogMode Mode;//为雾设置模式（Linear，Exponential，ExponentialSquared）
    public float Linear的Start = 0;
    public float Linear的End = 100;
    public float Exponential或ExponentialSquared的Density = 0.1f;//设置雾的密度（这个属性仅对Exponential和 ExponentialSquared雾模式可见）
    public float 当BoxCollider或Rigbody碰到此BoxCollider时等待多少时间后执行;
    public float 从这之前雾的设置改变以上为以上数据需要多少时间;
    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "线")
        {
            Invoke("执行", 当BoxCollider或Rigbody碰到此BoxCollider时等待多少时间后执行);
        }
    }
    private void 执行()
    {
        Debug.Log("成功改变雾");
        // These two change instantly; only the four values below ease in.
        RenderSettings.fog = Fog;
        RenderSettings.fogMode = Mode;
        DOTween.To(() => RenderSettings.fogColor, x => RenderSettings.fogColor = x, Color, 从这之前雾的设置改变以上为以上数据需要多少时间);
        // All four tweens run whatever Mode is, so settings the mode ignores still move.
        DOTween.To(() => RenderSettings.fogStartDistance, x => RenderSettings.fogStartDistance = x, Linear的Start, 从这之前雾的设置改变以上为以上数据需要多少时间);
        DOTween.To(() => RenderSettings.fogEndDistance, x => RenderSettings.fogEndDistance = x, Linear的End, 从这之前雾的设置改变以上为以上数据需要多少时间);
        DOTween.To(() => RenderSettings.fogDensity, x => RenderSettings.fogDensity = x, Exponential或ExponentialSquared的Density, 从这之前雾的设置改变以上为以上数据需要多少时间);
    }
}

/*
 * While a collider tagged 线 stays in this trigger, sets the light type and colour on 光, once per
 * physics step of the overlap. The Color32 is converted to a float colour, so 244 becomes about
 * 0.957.
 */
using UnityEngine;
using UnityEngine.Rendering;
public class 改变光 : MonoBehaviour
{
    public Light 光;
    public LightShadows ShadowType;
    public Resolution Resolution;
    public Texture Cookie;
    public bool DrawHalo;
    public Flare Flare;
    public LightRenderMode RenderMode;

    #region 以下数据描述可参考 https://docs.unity3d.com/cn/current/Manual/class-Light.html
    [Header("")]
    public LightType Type = LightType.Directional;
    public Color32 Color = new Color32(255, 244, 214, 255);
    public float Intensity = 1;
    public float IndirectMultiplier = 1;
    [Header("Realtime Shadows")][Range(0f, 1f)]
    public float Strength = 1;
    [Range(0f, 2f)]
    public float Bias = 0.05f;
    [Range(0f, 3f)]
    public float NormalBias = 0.4f;
    [Range(0.1f, 10f)]
    public float NearPlane = 0.2f;
    public float CookieSize = 10;
    public LayerMask CullingMask;
    #endregion
    private void OnTriggerStay(Collider collider)
    {
        if (collider.tag=="线")
        {
            // Of the exposed settings, only Type and Color are copied onto 光 here.
            光.type = Type;
            光.color = Color;
        }
    }
}

/*
 * On entry of a collider tagged 线, tweens the material asset's colour to the chosen colour.
 */
using DG.Tweening;
using UnityEngine;
public class 改变材质颜色 : MonoBehaviour
{
    public Material 想要改变的材质;
    public Color32 选取修改之后的颜色;
    public float 改变所需的时间;
    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "线")
        {
            想要改变的材质.DOColor(选取修改之后的颜色, 改变所需的时间);
        }
    }
}

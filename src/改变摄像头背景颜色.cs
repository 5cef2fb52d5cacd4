using DG.Tweening;
using UnityEngine;
/// <summary>
/// Tweens the camera background to the new colour as the line enters.
/// </summary>
public class 改变摄像头背景颜色 : MonoBehaviour
{
    public Camera 摄像头;
    public Color32 新的BackGroundColor = new Color32(255, 255, 255, 0);
    public float 渐变所需的时间;
    private void OnTriggerEnter(Collider 碰撞箱)
    {
        if (碰撞箱.tag == "线")
        {
            DOTween.To(() => 摄像头.backgroundColor, (color) => 摄像头.backgroundColor = color, 新的BackGroundColor, 渐变所需的时间);
        }
    }
}

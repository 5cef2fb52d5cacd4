/*
 * When an object tagged 线 enters this trigger, it waits 等待之后执行的时间 seconds, then tweens the target
 * over 改变所需的时间 to the absolute value 输入修改之后的坐标. The tween applies to whichever one of position,
 * rotation or scale is chosen, and 重置 snaps the target back to the pose stored in Start.
 */
using DG.Tweening;
using UnityEngine;
/// <summary>
/// Trigger that tweens a target to an absolute position, rotation or scale after a delay.
/// </summary>
public class 改变坐标 : MonoBehaviour
{
    public 坐标属性 选择坐标属性;
    public Vector3 输入修改之后的坐标;
    [HideInInspector]
    public Vector3 原本的位置;
    [HideInInspector]
    public Vector3 原本的旋转;
    [HideInInspector]
    public Vector3 原本的缩放;
    public GameObject 想要改变坐标的物体;
    public float 等待之后执行的时间;
    public float 改变所需的时间;
    public enum 坐标属性
    {
        位置,
        旋转,
        缩放,
    }
    private void Start()
    {
        // Stored once at Start, so 重置 restores the scene's initial pose rather than the pose
        // before the last tween.
        原本的位置 = 想要改变坐标的物体.transform.position;
        原本的旋转 = 想要改变坐标的物体.transform.rotation.eulerAngles;
        原本的缩放 = 想要改变坐标的物体.transform.localScale;
    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "线")
        {
            // The trigger stays active, so each entry schedules another 执行.
            Invoke("执行", 等待之后执行的时间);
        }
    }
    private void 执行()
    {
        if (选择坐标属性 == 坐标属性.位置)
        {
            想要改变坐标的物体.transform.DOMove(输入修改之后的坐标, 改变所需的时间, false);
        }
        else if (选择坐标属性 == 坐标属性.旋转)
        {
            想要改变坐标的物体.transform.DORotate(输入修改之后的坐标, 改变所需的时间);
        }
        else if (选择坐标属性 == 坐标属性.缩放)
        {
            想要改变坐标的物体.transform.DOScale(输入修改之后的坐标, 改变所需的时间);
        }
    }
    public void 重置()
    {
        想要改变坐标的物体.transform.position = 原本的位置;
        想要改变坐标的物体.transform.rotation = Quaternion.Euler(原本的旋转);
        想要改变坐标的物体.transform.localScale = 原本的缩放;
    }
}

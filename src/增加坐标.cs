/*
 * Moves, rotates or scales a target object by a fixed offset after the line enters this trigger,
 * using DOTween. Start records the target's original world position, rotation and local scale so
 * that 重置 can put them back later. On entry the trigger schedules 执行 after a delay. 执行 tweens the
 * chosen property and, if 重复执行 is set, schedules itself again with the same delay.
 */
using DG.Tweening;
using UnityEngine;
public class 增加坐标 : MonoBehaviour
{
    public bool 使用完以后不隐藏;
    public 坐标属性 选择坐标属性;
    public Vector3 输入想要增加的坐标;
    [HideInInspector]
    public Vector3 原本的位置;
    [HideInInspector]
    public Vector3 原本的旋转;
    [HideInInspector]
    public Vector3 原本的缩放;
    public GameObject 想要改变坐标的物体;
    public float 等待之后执行的时间;
    public float 改变所需的时间;
    public bool 重复执行;
    public enum 坐标属性
    {
        位置,
        旋转,
        缩放,
    }
    private void Start()
    {
        原本的位置 = 想要改变坐标的物体.transform.position;
        原本的旋转 = 想要改变坐标的物体.transform.rotation.eulerAngles;
        原本的缩放 = 想要改变坐标的物体.transform.localScale;
    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "线")
        {
            // Runs once per entry; the trigger hides itself when 使用完以后不隐藏 is false.
            gameObject.SetActive(使用完以后不隐藏);
            // The same delay is the first wait here and the repeat interval in 执行.
            Invoke("执行", 等待之后执行的时间);
        }
    }
    private void 执行()
    {
        if (选择坐标属性 == 坐标属性.位置)
        {
            // The offset is added to the value read at call time, not to the stored original, so
            // repeats build on each other: y = 0 with an offset of 2 tweens to 2, then on the next
            // call to 4.
            想要改变坐标的物体.transform.DOMove(new Vector3(想要改变坐标的物体.transform.position.x + 输入想要增加的坐标.x, 想要改变坐标的物体.transform.position.y + 输入想要增加的坐标.y, 想要改变坐标的物体.transform.position.z + 输入想要增加的坐标.z), 改变所需的时间, false);
        }
        else if (选择坐标属性 == 坐标属性.旋转)
        {
            想要改变坐标的物体.transform.DORotate(new Vector3(想要改变坐标的物体.transform.eulerAngles.x + 输入想要增加的坐标.x, 想要改变坐标的物体.transform.eulerAngles.y + 输入想要增加的坐标.y, 想要改变坐标的物体.transform.eulerAngles.z + 输入想要增加的坐标.z), 改变所需的时间);
        }
        else if (选择坐标属性 == 坐标属性.缩放)
        {
            想要改变坐标的物体.transform.DOScale(new Vector3(想要改变坐标的物体.transform.localScale.x + 输入想要增加的坐标.x, 想要改变坐标的物体.transform.localScale.y + 输入想要增加的坐标.y, 想要改变坐标的物体.transform.localScale.z + 输入想要增加的坐标.z), 改变所需的时间);
        }
        if (重复执行)
        {
            Invoke("执行", 等待之后执行的时间);
        }
    }
    /// <summary>
    /// Puts back the values captured in Start, rebuilding the rotation from the stored Euler
    /// angles.
    /// </summary>
    public void 重置()
    {
        想要改变坐标的物体.transform.position = 原本的位置;
        想要改变坐标的物体.transform.rotation = Quaternion.Euler(原本的旋转);
        想要改变坐标的物体.transform.localScale = 原本的缩放;
    }
}

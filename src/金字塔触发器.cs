/*
 * When a collider tagged 线 enters, this sets the follow camera's distance, target and direction.
 * It also flags 结束坐标 as ended, turns 线 to a fixed angle and schedules 金字塔.通关 after 结束等待时间 seconds.
 */
using UnityEngine;


public class 金字塔触发器 : MonoBehaviour
{
    public float 摄像头距离=20f;
    public 金字塔 金字塔;
    public Vector3 摄像头方向;
    public Vector3 进入该触发器时将线旋转至;
    [HideInInspector]
    public 线 线;

    private void Start()
    {

        线 = FindObjectOfType<线>();
    }

    private void Update()
    {
    }

    private void OnTriggerEnter(Collider other)
    {
        if(other.tag == "线")
        {
            Debug.Log("成功开启 " + FindObjectOfType<金字塔>().name + " 的程序");
            FindObjectOfType<线>().克隆线尾();
            FindObjectOfType<跟随摄像机>().从要跟随的物体到这个摄像机的距离 = 摄像头距离;
            FindObjectOfType<跟随摄像机>().要跟随的物体 = FindObjectOfType<结束坐标>().线最后位置;
            FindObjectOfType<结束坐标>().已经结束 = true;
            线.第一次点击的方向 = 进入该触发器时将线旋转至;
            线.第二次点击的方向 = 进入该触发器时将线旋转至;
            // Euler angles are in degrees per axis.
            线.transform.rotation = Quaternion.Euler(进入该触发器时将线旋转至);
            FindObjectOfType<跟随摄像机>().X坐标 = 摄像头方向.x;
            FindObjectOfType<跟随摄像机>().Y坐标 = 摄像头方向.y;
            FindObjectOfType<跟随摄像机>().Z坐标 = 摄像头方向.z;
            线.克隆线尾();
            // Invoke finds the method by its string name, so renaming 通关 breaks the delayed call
            // silently.
            Invoke("通关",金字塔.结束等待时间);
        }
    }

    void 通关()
    {
        金字塔.通关();
    }
}

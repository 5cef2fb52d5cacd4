/*
 * While a collider tagged 线 stays inside, copies the new target, offset, angles, distance and
 * follow time onto the 跟随摄像机 on each physics step.
 */
using UnityEngine;
public class 改变跟随摄像头 : MonoBehaviour
{
    public 跟随摄像机 摄像头;
    public Vector3 新的偏移坐标 = Vector3.zero;
    public Transform 新的跟随的物体;
    public float 新的X坐标 = 45;
    public float 新的Y坐标 = 45;
    public float 新的Z坐标;
    public float 新的从跟随的物体到这个摄像机的距离 = 20;
    public float 新的跟随需要的时间 = 1;
    private void OnTriggerStay(Collider other)
    {
        if (other.tag == "线")
        {
            摄像头.要跟随的物体 = 新的跟随的物体;
            摄像头.偏移坐标 = 新的偏移坐标;
            摄像头.X坐标 = 新的X坐标;
            摄像头.Y坐标 = 新的Y坐标;
            摄像头.Z坐标 = 新的Z坐标;
            摄像头.从要跟随的物体到这个摄像机的距离 = 新的从跟随的物体到这个摄像机的距离;
            摄像头.跟随需要的时间 = 新的跟随需要的时间;
        }
    }
}

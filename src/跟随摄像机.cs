/*
 * Each frame this eases the Euler angles x, y and z toward X坐标, Y坐标 and Z坐标. It then eases the
 * position toward a point that lies 从要跟随的物体到这个摄像机的距离 behind the target along that rotation, plus
 * 偏移坐标.
 */
using UnityEngine;

public class 跟随摄像机 : MonoBehaviour
{

    public Transform 要跟随的物体;

    public Vector3 偏移坐标 = Vector3.zero;

    private Vector3 坐标 = Vector3.zero;

    public float X坐标 = 45f;
    public float Y坐标 = 45f;

    private Vector3 速度 = Vector3.zero;

    public float 从要跟随的物体到这个摄像机的距离 = 20f;

    public float 跟随需要的时间 = 1.0f;
    public float 开头调整摄像机需要的时间 = 1.0f;

    private float x;
    private float y;
    private float z;

    private float X速度 = 1;
    private float Y速度 = 1;
    private float Z速度 = 1;

    public float Z坐标;

    void Start()
    {
        坐标 = new Vector3(transform.position.x, transform.position.y, transform.position.z);

        // The eased angles start from the target angles, so there is no initial swing.
        x = X坐标;
        y = Y坐标;
        z = Z坐标;
    }

    void Update()
    {

        x = Mathf.SmoothDampAngle(x, X坐标, ref X速度, 开头调整摄像机需要的时间);
        y = Mathf.SmoothDampAngle(y, Y坐标, ref Y速度, 开头调整摄像机需要的时间);
        z = Mathf.SmoothDampAngle(z, Z坐标, ref Z速度, 开头调整摄像机需要的时间);

        Quaternion 本地旋转 = Quaternion.Euler(x, y,z );
        // Applies the position computed last frame, so the on-screen move lags the SmoothDamp
        // result by one frame.
        transform.position = 坐标;  

        // Goal example: with identity rotation, distance 20, zero offset and the target at
        // (0,0,0), the goal is (0,0,-20).
        坐标 = Vector3.SmoothDamp(transform.position, 要跟随的物体.position + 本地旋转 * new Vector3(0, 0, -从要跟随的物体到这个摄像机的距离) + 偏移坐标, ref 速度, 跟随需要的时间);

        transform.rotation = 本地旋转;
    }
}

/*
 * Ends the run when the line enters the trigger. The camera is pointed at 结束坐标's marker, which is
 * then frozen, the music fades out over three seconds, and 线 is marked dead.
 */
using DG.Tweening;
using UnityEngine;
public class 死亡触发器 : MonoBehaviour
{
    [HideInInspector]
    public 跟随摄像机 摄像机;
    [HideInInspector]
    public 线 线;
    private void Start()
    {
        摄像机 = FindObjectOfType<跟随摄像机>();
        线 = FindObjectOfType<线>();
    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "线")
        {
            Debug.Log("成功将线强制死亡");
            死亡();
        }
    }
    private void 死亡()
    {
        FindObjectOfType<跟随摄像机>().要跟随的物体 = FindObjectOfType<结束坐标>().线最后位置;
        FindObjectOfType<结束坐标>().已经结束 = true;
        DOTween.To(() => 线.音乐.volume, (sound) => 线.音乐.volume = sound, 0f, 3f);
        线.死亡 = true;
        线.游戏结束(false, true);
    }
}

/*
 * A collider tagged 线 entering this trigger slides the doors apart along X by 开门距离 over 开门速度
 * seconds, left toward negative, right toward positive.
 */
using UnityEngine;
using DG.Tweening;

public class 金字塔开门 : MonoBehaviour
{
    public GameObject 左门;
    public GameObject 右门;
    public float 开门速度=0.1f;
    public float 开门距离 = 2f;

    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "线")
        {
            Debug.Log("成功打开 " + FindObjectOfType<金字塔>().name + " 的门");
            // Targets come from current positions, so each entry pushes the doors another 开门距离
            // apart.
            左门.transform.DOMove(new Vector3(左门.transform.position.x - 开门距离, 左门.transform.position.y, 左门.transform.position.z), 开门速度);
            右门.transform.DOMove(new Vector3(右门.transform.position.x + 开门距离, 右门.transform.position.y, 右门.transform.position.z), 开门速度);
        }
    }
}

/*
 * Keeps an empty transform on the line's position every frame until 已经结束 freezes it in place.
 */
using UnityEngine;
public class 结束坐标 : MonoBehaviour
{
    public bool 已经结束;
    [HideInInspector]
    public Transform 线最后位置;
    private void Start()
    {
        线最后位置 = new GameObject().transform;
    }
    private void Update()
    {
        if (!已经结束)
        {
            线最后位置.transform.position = FindObjectOfType<线>().transform.position;
        }
    }
}

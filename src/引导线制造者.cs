/*
 * While the scene's 线 has 开始了 set, each left-button press spawns one 引导线 laid flat by a 90-degree
 * X rotation.
 */
using UnityEngine;

public class 引导线制造者 : MonoBehaviour
{
    public GameObject 引导线;
    public float 向下偏差距离_可不动_为了防止引导线闪烁而采用该变量 = 0.475f;

    private void Update()
    {
        if (FindObjectOfType<线>().开始了 )
        {
            if (Input.GetMouseButtonDown(0))
            {
                // The copy sits below this object by the offset, e.g. at y = 1 it appears at
                // 0.525.
                Instantiate(引导线, new Vector3(transform.position.x, transform.position.y- 向下偏差距离_可不动_为了防止引导线闪烁而采用该变量, transform.position.z), Quaternion.Euler(90, 0, 0));
            }
        }
    }
}

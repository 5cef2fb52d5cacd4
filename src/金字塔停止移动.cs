using UnityEngine;
public class 金字塔停止移动 : MonoBehaviour
{
    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "线")
        {
            Debug.Log("成功使线停止移动");
            // Clearing 开始了 stops forward motion, input, trail growth and progress.
            FindObjectOfType<线>().开始了 = false;
        }
    }
}

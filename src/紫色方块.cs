/*
 * Spins its model and, when an object with a 线 component enters, spawns a circle effect that is
 * removed after 8 s, then hides itself until 复原 reactivates it.
 */
using UnityEngine;
public class 紫色方块 : MonoBehaviour
{
    public GameObject 紫色方块的模型;
    public GameObject 圆圈效果;
    private 线 线;
    private void Start()
    {
        线 = FindObjectOfType<线>();
    }
    private void Update()
    {
        紫色方块的模型.transform.Rotate(0f, 1f, 0f);
    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.GetComponent<线>() != null)
        {
            Destroy(Instantiate(圆圈效果, transform.position, Quaternion.Euler(Vector3.zero)), 8f);
            gameObject.SetActive(false);
        }
    }
    public void 复原()
    {
        gameObject.SetActive(true);
    }
}

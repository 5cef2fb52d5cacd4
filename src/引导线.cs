/*
 * Marks a spot that the line must pass and spawns an effect there. In manual mode it uses a 1×1×1
 * trigger and needs a click while the line overlaps it. In auto mode it uses a thin 0.005×1×0.05
 * slab and fires as soon as the line touches it. It hides itself after firing, and 重置 shows it
 * again.
 */
using UnityEngine;
public class 引导线 : MonoBehaviour
{
    public 模式 选择模式;
    public GameObject 效果;
    public enum 模式
    {
        手动,
        自动,
    }
    private void Update()
    {
        if (选择模式 == 模式.手动)
        {
            // The collider size is reapplied every frame, so changing the mode at runtime takes
            // effect on the next frame.
            GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
        }
        if (选择模式 == 模式.自动)
        {
            GetComponent<BoxCollider>().size = new Vector3(0.005f, 1f, 0.05f);
        }
    }
    private void OnTriggerStay(Collider other)
    {
        if (other.tag == "线")
        {
            if (选择模式 == 模式.手动)
            {
                if (Input.GetMouseButtonDown(0))
                {
                    Instantiate(效果, transform.position, transform.rotation);
                    gameObject.SetActive(false);
                }
            }
            else if (选择模式 == 模式.自动)
            {
                Instantiate(效果, transform.position, transform.rotation);
                gameObject.SetActive(false);
            }
        }
    }
    public void 重置()
    {

        gameObject.SetActive(true);
    }
}

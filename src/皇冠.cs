/*
 * A crown pickup that spins its model. When the line enters, it marks its bound marker as
 * collected and increments the line's crown count. It also spawns an effect that is launched
 * upward and destroyed after 3 s. 复活 undoes the pickup and restarts the run from the crown's
 * position.
 */
using UnityEngine;
public class 皇冠 : MonoBehaviour
{
    public 皇冠标记 请绑定对应的皇冠标记;
    public bool 已被获取;
    public GameObject 皇冠的模型;
    public GameObject 皇冠获取效果;
    private GameObject _皇冠获取效果;
    private 线 线;
    private void Start()
    {
        线 = FindObjectOfType<线>();
    }
    private void Update()
    {
        皇冠的模型.transform.Rotate(0f, 1f, 0f);
    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "线")
        {
            请绑定对应的皇冠标记.已获得();
            已被获取 = true;
            皇冠的模型.SetActive(false);
            GetComponent<BoxCollider>().enabled = false;
            线.目前皇冠数++;
            _皇冠获取效果 = Instantiate(皇冠获取效果, transform.position, Quaternion.Euler(Vector3.zero));
            _皇冠获取效果.GetComponent<Rigidbody>().AddForce(Vector3.up * 3f, ForceMode.VelocityChange);
            Destroy(_皇冠获取效果, 3f);
        }
    }
    public void 复活()
    {
        请绑定对应的皇冠标记.未获得();
        线.transform.position = 皇冠的模型.transform.position;
        // The count is read once because Dequeue shrinks the queue during the loop.
        int 队列数量 = 线.Way.Count;
        for (int 循环解析 = 0; 循环解析 < 队列数量; 循环解析++)
        {
            Destroy(线.Way.Dequeue());
        }
        foreach (var 单独每一个引导 in FindObjectsOfType<引导线>(true))
        {
            单独每一个引导.重置();
        }
        foreach (var 单独每一个钻石 in FindObjectsOfType<钻石>(true))
        {
            单独每一个钻石.复原();
        }
        // Each revive spends the crown and resets the diamond count to zero.
        线.目前皇冠数--;
        线.目前钻石数 = 0;
        // The run goes on from the crown, as after 继续游戏.
        线.死亡 = false;
        线.可以继续移动 = true;
        // ~FreezePositionY freezes every axis except Y position, which releases the FreezeAll
        // applied on a wall hit.
        线.GetComponent<Rigidbody>().constraints = ~RigidbodyConstraints.FreezePositionY;
        线.开始了 = true;
        // Only this component is removed, so the same crown cannot be used to revive twice.
        Destroy(this);
    }
}

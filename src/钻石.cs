/*
 * A pickup whose model turns one degree about Y per frame. When an object carrying 线 enters, it
 * adds one to 目前钻石数, spawns effects that are destroyed after 8 seconds, and hides until 复原.
 */
using UnityEngine;

public class 钻石 : MonoBehaviour
{
    public GameObject 钻石的模型;
    public GameObject 钻石碎片;
    public GameObject 圆圈效果;
    private 线 线;

    private void Start()
    {
        线 = FindObjectOfType<线>();
    }

    private void Update()
    {
        钻石的模型.transform.Rotate(0, 1, 0);
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.GetComponent<线>())
        {
            线.目前钻石数 += 1;
            // Shards spawn half the 线 object's world height lower, e.g. lossyScale.y 1 gives 0.5
            // down.
            Destroy(Instantiate(钻石碎片, 
                new Vector3(transform.position.x, transform.position.y - 线.gameObject.transform.lossyScale.y/2, transform.position.z),
                    transform.rotation), 8f);
            Destroy(Instantiate(圆圈效果, transform.position, Quaternion.Euler(Vector3.zero)), 8f);
            // While inactive, Update stops and no further triggers are received.
            gameObject.SetActive(false);

        }
    }
    public void 复原()
    {
        gameObject.SetActive(true);
    }
}

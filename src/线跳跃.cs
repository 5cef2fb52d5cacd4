using UnityEngine;
public class 线跳跃 : MonoBehaviour
{
    public float 跳跃时间;
    public GameObject 线;
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject == 线)
        {
            // Adds 跳跃时间 as upward velocity once as the line enters.
            线.GetComponent<Rigidbody>().AddForce(Vector3.up * 跳跃时间, ForceMode.VelocityChange);
        }
    }
}

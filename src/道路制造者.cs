/*
 * Each frame the left button is held, another road piece is spawned one unit below 线.线身, copying
 * its rotation.
 */
using UnityEngine;

public class 道路制造者 : MonoBehaviour
{
    public GameObject 路的形体;
    public float 路宽;
    private 线 线;
    private GameObject 路;

    private void Start()
    {
        // Cached once, so a 线 must already exist when Start runs.
        线 = FindObjectOfType<线>();
    }

    private void Update()
    {
        if (Input.GetMouseButton (0))
        {
            路 = Instantiate(路的形体, new Vector3(线.线身.transform.position.x, 线.线身.transform.position.y - 1, 线.线身.transform.position.z), 线.线身.transform.rotation);
            // X and Z are 线身's scale plus 路宽, e.g. 0.5 + 1 gives 1.5; Y stays 1.
            路.transform.localScale = new Vector3(线.线身.transform.localScale.x + 路宽, 1,线.线身.transform.localScale.z + 路宽 );
        }
    }


}

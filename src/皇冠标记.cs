/*
 * Swaps this object's MeshRenderer material between the two crown materials. 已获得 applies its
 * material 3 seconds later through Invoke by method name, so renaming 使用已获得 breaks it.
 */
using UnityEngine;
using DG.Tweening;

public class 皇冠标记 : MonoBehaviour
{
    public Material 未获取皇冠;
    public Material 已获取皇冠;

    public void 已获得()
    {
       Invoke("使用已获得", 3);
    }
    public void 未获得()
    {
        gameObject.GetComponent<MeshRenderer>().material = 未获取皇冠;
    }
    private void 使用已获得()
    {
        gameObject.GetComponent<MeshRenderer>().material = 已获取皇冠;
    }
}

/*
 * Radio-style choice: a click marks this box selected and clears 选择中 on each box in 其它框. Update
 * shows 内部 only while this box is selected.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class 选择单个框 : MonoBehaviour
{
    public GameObject 内部;
    public bool 选择中;

    public 选择单个框[] 其它框;

    private void Update()
    {
        内部.gameObject.SetActive(选择中);
    }

    public void 当被点击时()
    {
        选择中 = true;
        for (int i = 0; i < 其它框.Length; i++)
        {
            其它框[i].选择中 = false;
        }
    }
}

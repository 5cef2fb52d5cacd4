/*
 * Every frame, shows or hides 钻石 to match 给予钻石, which 决定是否给予钻石 writes.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;


public class 判断是否该给予钻石: MonoBehaviour
{
    public bool 给予钻石;
    public GameObject 钻石;

    private void Update()
    {
        钻石.gameObject.SetActive(给予钻石);
    }
}

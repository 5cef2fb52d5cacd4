/*
 * Waits three seconds after starting, then shrinks the object to zero scale over three more
 * seconds.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class 缩小死亡效果块 : MonoBehaviour
{
    void Start()
    {
        StartCoroutine(Starting());
    }
    IEnumerator<WaitForSeconds> Starting()
    {
        yield return new WaitForSeconds(3f);
        gameObject.transform.DOScale(new Vector3(0f, 0f, 0f), 3f);
    }
}

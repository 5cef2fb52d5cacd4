/*
 * Opens the address stored in 要打开的网页 when 当被点击时 is called.
 */
using UnityEngine;

public class 打开网页 : MonoBehaviour
{
    public string 要打开的网页;

    public void 当被点击时()
    {
        Application.OpenURL(要打开的网页);
    }
}

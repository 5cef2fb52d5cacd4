/*
 * Starts mshta with a VBScript msgbox line built from 文本, 类型 and 标题, so a click shows a Windows
 * message box.
 */
using UnityEngine;

public class 弹出Windows窗口 : MonoBehaviour
{
    public string 标题;
    public string 文本;

    public int 类型;

    public void 当点击按钮时()
    {
        System.Diagnostics.Process.Start("mshta", "vbscript:msgbox(\"" + 文本 + "\"," + 类型.ToString() + ",\"" + 标题 + "\")(window.close)");
    }
}

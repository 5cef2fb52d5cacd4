/*
 * Keeps rescaling every listed CanvasScaler for the current screen size. Start picks one of two
 * endless coroutines from 选择方式. One matches exact resolutions against a fixed table, and the other
 * derives the factor from screen height. Each pass waits 屏幕刷新时间 seconds, so a resolution change is
 * applied at the next pass.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UI大小缩放 : MonoBehaviour
{
    public float 屏幕刷新时间;

    public CanvasScaler[] 要进行自动分辨率的UI界面;
    public enum 修改分辨率方式
    {
        固定分辨率,
        依照高度修改_使用算法

    };
    public 修改分辨率方式 选择方式;
    void Start()
    {
        if (选择方式 == 修改分辨率方式.固定分辨率)
        {
            StartCoroutine(修改分辨率_固定大小());
        }
        // Both checks are separate ifs, but the enum has only two values, so exactly one coroutine
        // starts.
        if (选择方式 == 修改分辨率方式.依照高度修改_使用算法)
        {
            StartCoroutine(修改分辨率_算法());
        }
    }
    IEnumerator 修改分辨率_固定大小()
    {
        while (true)
        {
            for (int i = 0; i < 要进行自动分辨率的UI界面.Length; i++)
            {
                // Only exact width and height pairs match; any other resolution, including a
                // rotated one such as 480x800, leaves scaleFactor at its last value.
                if (Screen.width == 800 && Screen.height == 480)
                {
                    要进行自动分辨率的UI界面[i].scaleFactor = 0.6f;
                }
                else if (Screen.width == 1280 && Screen.height == 720)
                {
                    要进行自动分辨率的UI界面[i].scaleFactor = 0.9f;
                }
                else if (Screen.width == 1920 && Screen.height == 1080)
                {
                    要进行自动分辨率的UI界面[i].scaleFactor = 1.4f;
                }
                else if (Screen.width == 2160 && Screen.height == 1080)
                {
                    要进行自动分辨率的UI界面[i].scaleFactor = 1.4f;
                }
                else if (Screen.width == 2560 && Screen.height == 1440)
                {
                    要进行自动分辨率的UI界面[i].scaleFactor = 1.9f;
                }
                else if (Screen.width == 2960 && Screen.height == 1440)
                {
                    要进行自动分辨率的UI界面[i].scaleFactor = 1.9f;
                }
            }
            yield return new WaitForSeconds(屏幕刷新时间);
        }
    }
    IEnumerator 修改分辨率_算法()
    {
        while (true)
        {
            for (int i = 0; i < 要进行自动分辨率的UI界面.Length; i++)
            {
                // Height 1080 gives 1080/720 - 0.1 = 1.4, and 720 gives 0.9, matching the table;
                // 480 gives about 0.567 rather than 0.6.
                要进行自动分辨率的UI界面[i].scaleFactor = (Screen.height/720f)-0.1f;
            }
            yield return new WaitForSeconds(屏幕刷新时间);
        }
    }
}

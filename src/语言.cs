/*
 * Holds the selected language as a static index, loads it from PlayerPrefs at Start and saves it
 * back every frame. The switch methods tell every level to refresh its text, then raise 修改语言了 for
 * 0.125 s so other scripts can react.
 */
using System.Collections;
using UnityEngine;

public class 语言 : MonoBehaviour
{
    public static int 目前语言; //0为简体中文，1为English，2为日本語, 3为한국인，以上显示的语言（或者说语言内容）。

    [System.Serializable]
    public class 语言框
    {
        public string 语言名称_仅作展示;
        public 选择单个框 对应选择框;
    }
    public 语言框[] 语言选择框;


    public static bool 已进入游戏 = false;
    public static bool 修改语言了 = false; //修改语言了（最好每次只按一次）

    void Start()
    {
        目前语言 = PlayerPrefs.GetInt("语言"); //获取当前语言
        for (int 循环量 = 0; 循环量 < 语言选择框.Length; 循环量 += 1)
        {
            语言选择框[循环量].对应选择框.选择中 = false;
        }
        // The saved index picks the highlighted box, so it must be below 语言选择框.Length; with no
        // saved value it is 0.
        语言选择框[PlayerPrefs.GetInt("语言")].对应选择框.选择中 = true;
    }

    void Update() //设置当前语言
    {
        PlayerPrefs.SetInt("语言", 目前语言);
    }

    private IEnumerator 修改语言()
    {
        修改语言了 = true;
        yield return new WaitForSeconds(0.125F);
        修改语言了 = false;
    }

    public void 切换至简体中文()
    {
        目前语言 = 0;
        for (int i = 0; i < FindObjectOfType<选择关卡界面设定>().关卡合集.Length; i += 1)
        {
            FindObjectOfType<选择关卡界面设定>().关卡合集[i].当改变语言时();
        }
        StartCoroutine(修改语言());
    }
    public void 切换至English()
    {
        目前语言 = 1;
        for (int i = 0; i < FindObjectOfType<选择关卡界面设定>().关卡合集.Length; i += 1)
        {
            FindObjectOfType<选择关卡界面设定>().关卡合集[i].当改变语言时();
        }
        StartCoroutine(修改语言());
    }
}

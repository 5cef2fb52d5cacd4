/*
 * Holds the level's UI state that other scripts write: two item states, the four panel flags and
 * the panels themselves.
 */
using UnityEngine;

public class 关卡内UI设定 : MonoBehaviour
{
    public enum 增强道具状态
    {
        可添加,
        关闭中,
        开启中
    }
    public 增强道具状态 引导线状态;

    public 增强道具状态 免费复活3次状态;

    public GameObject 选择增强道具界面;
    public GameObject 准备界面;
    public GameObject 复活界面;
    public GameObject 结束界面;

    public bool 这是单个关卡 = true;
    public bool 是在选择增强道具界面;
    public bool 是在准备界面;
    public bool 是在结束界面;
    public bool 是在复活界面;

    public int 引导线价格=150;
    public int 免费复活3次价格 = 150;

    public GameObject 引导线;


    void Start()
    {

    }
    void Update()
    {
        // While 货币使用中 is true the panels keep their current active state, and flag changes take
        // effect only once it turns false.
        if (FindObjectOfType<关卡内货币>().货币使用中 == false)
        {
            // Each flag is mirrored to its panel every frame, so two flags can keep two panels
            // active at once during a cross-fade.
            选择增强道具界面.gameObject.SetActive(是在选择增强道具界面);
            准备界面.gameObject.SetActive(是在准备界面);
            复活界面.gameObject.SetActive(是在复活界面);
            结束界面.gameObject.SetActive(是在结束界面);
        }
    }
}

/*
 * Redraws the equip buttons for every skin each frame in the language fixed at Start: equipped
 * skins get a disabled button, the 已装备 sprite, white text and 显示文本[1].
 */
using UnityEngine;
using UnityEngine.UI;

public class 选择关卡内皮肤 : MonoBehaviour
{
    public int[] 是否解锁舞线;
    public string[] 舞线名;
    public Button[] 舞线按钮;
    public Text[] 舞线按钮文本;
    public bool[] 是否装备;
    public Sprite 装备;
    public Sprite 已装备;
    [System.Serializable]
    public class 语言列表
    {
        public string 语言名_方便查看仅此;
        public int 语言编号;
        public string[] 显示文本;
    }
    public 语言列表[] 语言设定;

    [HideInInspector]
    public bool 语言完成设定;
    [HideInInspector]
    public int 目前确认的语言, 确认的语言;

    void Start()
    {
        语言完成设定 = false;
        目前确认的语言 = 0;
        // Searches for the entry whose 语言编号 matches 语言.目前语言; with none, the index runs past the
        // end and throws. A later language switch shows only after the component restarts.
        while (!语言完成设定)
        {
            if (语言设定[目前确认的语言].语言编号 == 语言.目前语言)
            {
                确认的语言 = 目前确认的语言;
                语言完成设定 = true;
            }
            else
            {
                目前确认的语言 += 1;
            }
        }
    }
    void Update()
    {
        装备按钮与文本设定();
    }

    private void 装备按钮与文本设定()
    {
        // 是否装备, 舞线按钮 and 舞线按钮文本 need at least as many entries as 舞线名.
        for (int 循环量 = 0; 循环量 < 舞线名.Length; 循环量 += 1)
        {
            if (是否装备[循环量])
            {
                舞线按钮[循环量].enabled = false;
                舞线按钮[循环量].GetComponent<Image>().sprite = 已装备;
                舞线按钮文本[循环量].color = new Color32(255, 255, 255, 255);
                舞线按钮文本[循环量].text = 语言设定[确认的语言].显示文本[1];
            }
            else
            {
                舞线按钮[循环量].enabled = true;
                舞线按钮[循环量].GetComponent<Image>().sprite = 装备;
                舞线按钮文本[循环量].color = new Color32(0, 166, 200, 255);
                舞线按钮文本[循环量].text = 语言设定[确认的语言].显示文本[0];
            }
        }
    }
}

/*
 * Redeems gift codes typed into 输入框. 选我 scans 对应兑换码 for an exact text match. On a match, the same
 * index selects the reward name list, the image and the 奖励 amounts, and those amounts are added to
 * the 选择关卡内货币 balances. With no match, the invalid-code object is shown. The input is cleared
 * either way.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class 奖励
{
    public int 新增的方块, 新增的宝石, 新增的爱心, 新增的音符;
}

[System.Serializable]
public class 语言列表
{
    public string 语言名_方便查看仅此;
    public int 语言编号;
    public string 对应语言的名称;
}

[System.Serializable]
public class 所有名称
{
    public 语言列表[] 语言;
}

public class 礼包兑换 : MonoBehaviour
{
    public GameObject 光的特效;
    public GameObject 无效兑换码;
    public InputField 输入框;
    /// <summary>
    /// 对应奖励名, 对应图像 and 对应奖励 run parallel to 对应兑换码 and need an entry for every code.
    /// </summary>
    public 所有名称[] 对应奖励名;
    public Sprite[] 对应图像;
    public string[] 对应兑换码;
    public 奖励[] 对应奖励;
    public Image 图像区;
    public Text 文本区;
    public int 目前检查的兑换码;
    public bool 已经检查完毕;
    [HideInInspector] public bool 语言完成设定;
    [HideInInspector] public int 目前确认的语言;
    [HideInInspector] public int 确认的语言;
    private 选择关卡内货币 货币;

    void Start()
    {
        货币 = FindObjectOfType<选择关卡内货币>();
    }

    void Update()
    {
        // Turns the light effect 0.01 degrees per frame, so its speed follows the frame rate.
        光的特效.GetComponent<Transform>().Rotate(0, 0, 0.01f);
    }

    public void 选我()
    {
        已经检查完毕 = false;
        目前检查的兑换码 = 0;

        while (已经检查完毕 == false)
        {
            if (目前检查的兑换码 == 对应兑换码.Length)
            {
                // 无效兑换码 is activated here but never deactivated in this class.
                无效兑换码.gameObject.SetActive(true);
                已经检查完毕 = true;
            }

            else if (输入框.text == 对应兑换码[目前检查的兑换码])
            {
                语言完成设定 = false;
                目前确认的语言 = 0;

                // Searches languages with no end check, so the matched reward's name list must
                // contain 语言.目前语言.
                while (语言完成设定 == false)
                {
                    if (对应奖励名[目前检查的兑换码].语言[目前确认的语言].语言编号 == 语言.目前语言)
                    {
                        确认的语言 = 目前确认的语言;
                        文本区.text = 对应奖励名[目前检查的兑换码].语言[目前确认的语言].对应语言的名称;
                        语言完成设定 = true;
                    }
                    else
                    {
                        目前确认的语言++;
                    }
                }

                图像区.sprite = 对应图像[目前检查的兑换码];
                货币.方块 += 对应奖励[目前检查的兑换码].新增的方块;
                货币.宝石 += 对应奖励[目前检查的兑换码].新增的宝石;
                货币.爱心 += 对应奖励[目前检查的兑换码].新增的爱心;
                货币.音符 += 对应奖励[目前检查的兑换码].新增的音符;
                已经检查完毕 = true;
            }

            // Moves on to the next code; the loop ends at a match or past the last code.
            目前检查的兑换码++;
        }

        输入框.text = "";
    }
}

/*
 * Cycles graphics quality through seven steps and labels the current step in the active language.
 * 选我 only increments 现在画质等级. Every frame, Update turns that step into a Unity quality level and
 * label text, then wraps the step back into range.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class 画质 : MonoBehaviour
{
    [Serializable]
    public class 画质两字语言列表
    {
        public string 语言名_方便查看仅此;
        public int 语言编号;
        public string 画质两字显示文本;
    }

    [Serializable]
    public class 画质语言列表
    {
        public string 语言名_方便查看仅此;
        public int 语言编号;
        public string[] 画质显示文本;
    }

    public Text 画质文字;
    private int 现在画质等级;

    public static bool 最高画质;

    public 画质两字语言列表[] 画质两字语言;
    public 画质语言列表[] 画质语言;
    [HideInInspector] public bool 语言完成设定;
    [HideInInspector] public int 目前确认的语言;
    [HideInInspector] public int 确认的语言;

    void Start()
    {
        // Stored one above Unity's quality index. For example, index 2 becomes level 3, which
        // displays 画质显示文本[2]. Level 7 shares index 5 and comes back through 最高画质.
        现在画质等级 = QualitySettings.GetQualityLevel() + 1 + (最高画质 ? 1 : 0);

        语言完成设定 = false;
        目前确认的语言 = 0;

        // Only 画质语言 is searched, but its index is also used for 画质两字语言, so both arrays must list
        // languages in the same order. The loop has no bound, so the current language must be
        // present.
        while (语言完成设定 == false)
        {
            if (画质语言[目前确认的语言].语言编号 == 语言.目前语言)
            {
                确认的语言 = 目前确认的语言;
                语言完成设定 = true;
            }
            else
            {
                目前确认的语言++;
            }
        }
    }

    void Update()
    {
        if (现在画质等级 <= 1)
        {
            QualitySettings.SetQualityLevel(0);
            画质文字.text = 画质两字语言[确认的语言].画质两字显示文本 + 画质语言[确认的语言].画质显示文本[0];
        }

        if (现在画质等级 == 2)
        {
            QualitySettings.SetQualityLevel(1);
            画质文字.text = 画质两字语言[确认的语言].画质两字显示文本 + 画质语言[确认的语言].画质显示文本[1];
        }

        if (现在画质等级 == 3)
        {
            QualitySettings.SetQualityLevel(2);
            画质文字.text = 画质两字语言[确认的语言].画质两字显示文本 + 画质语言[确认的语言].画质显示文本[2];
        }

        if (现在画质等级 == 4)
        {
            QualitySettings.SetQualityLevel(3);
            画质文字.text = 画质两字语言[确认的语言].画质两字显示文本 + 画质语言[确认的语言].画质显示文本[3];
        }

        if (现在画质等级 == 5)
        {
            QualitySettings.SetQualityLevel(4);
            画质文字.text = 画质两字语言[确认的语言].画质两字显示文本 + 画质语言[确认的语言].画质显示文本[4];
        }

        if (现在画质等级 == 6)
        {
            QualitySettings.SetQualityLevel(5);
            画质文字.text = 画质两字语言[确认的语言].画质两字显示文本 + 画质语言[确认的语言].画质显示文本[5];
        }

        // 最高画质 is static, so step 7 survives a scene reload through the calculation in Start.
        if (现在画质等级 >= 7)
        {
            QualitySettings.SetQualityLevel(5);
            画质文字.text = 画质两字语言[确认的语言].画质两字显示文本 + 画质语言[确认的语言].画质显示文本[5] + "+";
            最高画质 = true;
        }
        else
        {
            最高画质 = false;
        }

        // Wrapping runs after the branches above. Pressing at step 7 gives 8, which still shows
        // the "+" step for one frame; step 1 is applied on the next frame.
        if (现在画质等级 > 7)
        {
            现在画质等级 = 1;
        }

        if (现在画质等级 < 1)
        {
            现在画质等级 = 1;
        }
    }

    public void 选我()
    {
        现在画质等级++;
    }
}

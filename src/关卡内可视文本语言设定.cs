/*
 * Picks the 语言设定 entry whose 语言编号 equals 语言.目前语言 by scanning from index 0 to the first match, then
 * copies that entry's 显示文本 into the 文本 meshes once, at Start.
 */
using UnityEngine;

using System;

public class 关卡内可视文本语言设定 : MonoBehaviour
{
    public TextMesh[] 文本;

    public 语言列表[] 语言设定;

    [HideInInspector] public  bool 语言完成设定;
    [HideInInspector] public int 目前确认的语言;
    [HideInInspector] public  int 确认的语言;

	private void Start ()
    {
        语言完成设定 = false;
        目前确认的语言 = 0;

        while (语言完成设定 == false)
        {

            if (语言设定[目前确认的语言].语言编号 == 语言.目前语言)
            {
                确认的语言 = 目前确认的语言;
                修改文本();
                语言完成设定 = true;
            }
            else
                目前确认的语言 += 1;
        }

	}

    private void 修改文本()
    {
        for (int i = 0; i < 文本.Length; i++)
        {
            // Texts pair by index, so 显示文本[i] goes to 文本[i]. Each entry therefore needs at least
            // as many strings as there are meshes.
            文本[i].text = 语言设定[确认的语言].显示文本[i];
        }
    }

    [Serializable]
    public class 语言列表
    {
        public string 语言名_方便查看仅此;
        public int 语言编号;
        public string[] 显示文本;
    }
}

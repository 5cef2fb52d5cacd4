/*
 * Fills the UI texts with the strings of the entry whose 语言编号 equals 语言.目前语言.
 */
using UnityEngine;
using UnityEngine.UI;

public class 关卡内UI设定语言 : MonoBehaviour
{

    public Text[] UI文本;

    public 语言列表[] 语言设定;
    [System.Serializable]
    public class 语言列表
    {
        public string 语言名_方便查看仅此;
        public int 语言编号;

        public string[] 显示文本;
    }
    [HideInInspector]
    public bool 语言完成设定;
    [HideInInspector]
    public int 目前确认的语言;
    [HideInInspector]
    public int 确认的语言;
    void Start()
    {
        语言完成设定 = false;
        目前确认的语言 = 0;
        while (语言完成设定 == false)
        {
            // Linear search from index 0; with no matching entry the index overruns 语言设定 and
            // throws.
            if (语言设定[目前确认的语言].语言编号 == 语言.目前语言)
            {
                确认的语言 = 目前确认的语言;
                修改文本();
                语言完成设定 = true;
            }
            else 目前确认的语言++;
        }
    }

    void 修改文本()
    {
        // Text i takes string i, so 显示文本 needs at least as many entries as UI文本.
        for (int 目前修改文本 = 0; 目前修改文本 < UI文本.Length; 目前修改文本++)
        {
            UI文本[目前修改文本].text = 语言设定[确认的语言].显示文本[目前修改文本];
        }

    }
    void Update()
    {
        // Re-running Start redoes the search and rewrites every text on each frame the flag is
        // true.
        if (语言.修改语言了)
        {
            Start();
        }
    }
}

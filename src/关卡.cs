/*
 * Holds one level's data for the selection screen and keeps 关卡名称 in the current language.
 */
using UnityEngine;

public class 关卡 : MonoBehaviour
{
    public AudioClip 音乐;

    public Color 背景颜色;

    public GameObject 普通皇冠1, 普通皇冠2, 普通皇冠3, 完美皇冠;

    public int 是否解锁, 场景ID, 价格;

    [System.Serializable]
    public class 语言列表
    {
        public string 语言名_方便查看仅此;
        public int 语言编号;
        public string 该语言关卡名;
    }

    public 语言列表[] 语言设定;
    public string 关卡名称;

    [HideInInspector] public bool 语言完成设定;
    [HideInInspector] public int 目前确认的语言;
    public int 确认的语言;

    [HideInInspector] public string 百分比, 钻石, 皇冠;
    [HideInInspector] public 选择关卡内货币 货币;
    [HideInInspector] public GameObject 本身;

    void Start()
    {
        货币 = FindObjectOfType<选择关卡内货币>();
        当改变语言时();
    }

    void Update()
    {
        // Builds key names from the scene index. For example, 场景ID 3 gives "3百分比", "3钻石" and
        // "3皇冠".
        百分比 = 场景ID.ToString() + "百分比";
        钻石 = 场景ID.ToString() + "钻石";
        皇冠 = 场景ID.ToString() + "皇冠";
        本身 = gameObject;

        if (语言.修改语言了)
        {
            当改变语言时();
        }
    }

    /// <summary>
    /// Searches 语言设定 in order for the entry whose 语言编号 equals 语言.目前语言. The loop has no end check,
    /// so every language in use needs an entry.
    /// </summary>
    public void 当改变语言时()
    {
        语言完成设定 = false;
        目前确认的语言 = 0;

        while (语言完成设定 == false)
        {
            if (语言设定[目前确认的语言].语言编号 == 语言.目前语言)
            {
                确认的语言 = 目前确认的语言;
                关卡名称 = 语言设定[确认的语言].该语言关卡名;
                语言完成设定 = true;
            }
            else
            {
                目前确认的语言++;
            }
        }
    }
}

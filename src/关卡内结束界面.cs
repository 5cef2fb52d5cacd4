/*
 * Fills the end screen from the 线 found in the scene. Every frame it writes the level name,
 * percentage and diamond texts, and picks the three crown sprites from the crown count and the
 * death or clear state. The crown style is perfect or normal, chosen from saved PlayerPrefs values
 * or, at three crowns, from the current diamonds. Start caches 线 and starts a replay-icon spin
 * that repeats every three seconds.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class 关卡内结束界面 : MonoBehaviour
{
    public Image 皇冠_1;
    public Image 皇冠_2;
    public Image 皇冠_3;
    public Sprite 一般皇冠未点亮;
    public Sprite 一般皇冠已点亮;
    public Sprite 完美皇冠未点亮;
    public Sprite 完美皇冠已点亮;
    public GameObject 完美图标;

    public Text 展示关卡名;
    [System.Serializable]
    public class 语言列表
    {
        public string 语言名_方便查看仅此;
        public int 语言编号;

        public string 该语言关卡名;
    }

    public 语言列表[] 关卡名;
    public Text 展示进度;
    public Text 展示钻石;
    public Image 重玩图标;
    [HideInInspector]
    public 线 线;
    void Start()
    {
        线 = FindObjectOfType<线>();
        重玩的图标();
    }


    void Update()
    {
        文字();
        皇冠设定();


    }
    void 皇冠设定()
    {
        // Only two states are handled: cleared without death, or death without a clear. Any other
        // combination leaves the sprites as they were.
        if (线.通关 == true && 线.死亡 == false)
        {
            if (线.目前皇冠数 == 0)
            {
                // Below three crowns, this level's saved 3 crowns and 10 diamonds pick perfect-style
                // sprites, keeping an earlier perfect result's look.
                if ((PlayerPrefs.GetInt(线.保存皇冠数) == 3) && (PlayerPrefs.GetInt(线.保存钻石数) == 10))
                {
                    皇冠_1.sprite = 完美皇冠未点亮;
                    皇冠_2.sprite = 完美皇冠未点亮;
                    皇冠_3.sprite = 完美皇冠未点亮;
                    完美图标.gameObject.SetActive(false);
                }
                else
                {
                    皇冠_1.sprite = 一般皇冠未点亮;
                    皇冠_2.sprite = 一般皇冠未点亮;
                    皇冠_3.sprite = 一般皇冠未点亮;
                    完美图标.gameObject.SetActive(false);
                }
            }
            if (线.目前皇冠数 == 1)
            {
                if ((PlayerPrefs.GetInt(线.保存皇冠数) == 3) && (PlayerPrefs.GetInt(线.保存钻石数) == 10))
                {
                    皇冠_1.sprite = 完美皇冠已点亮;
                    皇冠_2.sprite = 完美皇冠未点亮;
                    皇冠_3.sprite = 完美皇冠未点亮;
                    完美图标.gameObject.SetActive(false);
                }
                else
                {
                    皇冠_1.sprite = 一般皇冠已点亮;
                    皇冠_2.sprite = 一般皇冠未点亮;
                    皇冠_3.sprite = 一般皇冠未点亮;
                    完美图标.gameObject.SetActive(false);
                }
            }
            if (线.目前皇冠数 == 2)
            {
                if ((PlayerPrefs.GetInt(线.保存皇冠数) == 3) && (PlayerPrefs.GetInt(线.保存钻石数) == 10))
                {
                    皇冠_1.sprite = 完美皇冠已点亮;
                    皇冠_2.sprite = 完美皇冠已点亮;
                    皇冠_3.sprite = 完美皇冠未点亮;
                    完美图标.gameObject.SetActive(false);
                }
                else
                {
                    皇冠_1.sprite = 一般皇冠已点亮;
                    皇冠_2.sprite = 一般皇冠已点亮;
                    皇冠_3.sprite = 一般皇冠未点亮;
                    完美图标.gameObject.SetActive(false);
                }
            }
            // At three or more crowns, the current 目前钻石数 decides the style, not the saved values.
            // For example, 3 crowns and 7 diamonds light all three normal crowns and hide 完美图标.
            if (线.目前皇冠数 >= 3)
            {
                if (线.目前钻石数 >= 10)
                {
                    皇冠_1.sprite = 完美皇冠已点亮;
                    皇冠_2.sprite = 完美皇冠已点亮;
                    皇冠_3.sprite = 完美皇冠已点亮;
                    完美图标.gameObject.SetActive(true);
                }
                else
                {
                    皇冠_1.sprite = 一般皇冠已点亮;
                    皇冠_2.sprite = 一般皇冠已点亮;
                    皇冠_3.sprite = 一般皇冠已点亮;
                    完美图标.gameObject.SetActive(false);
                }
            }
        }
        // On death every crown is unlit, and only the saved result picks the style.
        if (线.通关 == false && 线.死亡 == true)
        {
            if ((PlayerPrefs.GetInt(线.保存皇冠数) == 3) && (PlayerPrefs.GetInt(线.保存钻石数) == 10))
            {
                皇冠_1.sprite = 完美皇冠未点亮;
                皇冠_2.sprite = 完美皇冠未点亮;
                皇冠_3.sprite = 完美皇冠未点亮;
                完美图标.gameObject.SetActive(false);
            }
            else
            {
                皇冠_1.sprite = 一般皇冠未点亮;
                皇冠_2.sprite = 一般皇冠未点亮;
                皇冠_3.sprite = 一般皇冠未点亮;
                完美图标.gameObject.SetActive(false);
            }
        }
    }
    void 文字()
    {
        // 关卡名 is indexed directly by 语言.目前语言, not searched by 语言编号, so the array order must follow
        // the language numbers.
        展示关卡名.text = 关卡名[语言.目前语言].该语言关卡名;
        展示进度.text = FindObjectOfType<线>().目前百分比.ToString() + "%";
        // Shows current and target diamonds, for example "7/10".
        展示钻石.text = FindObjectOfType<线>().目前钻石数.ToString() + "/" + FindObjectOfType<线>().目标钻石数.ToString();
    }
    void 重玩的图标()
    {
        // All 18 rotate tweens are created in the same frame on one transform, each lasting 0.0625
        // s.
        for (int 第几次 = 0; 第几次 < 9; 第几次++)
        {
            重玩图标.transform.DORotate(new Vector3(0, 180, 0), 0.0625f);
            重玩图标.transform.DORotate(new Vector3(0, 360, 0), 0.0625f);
        }
        // The method reschedules itself, so the spin repeats every three seconds while this
        // component exists.
        Invoke("重玩的图标", 3);
    }
}

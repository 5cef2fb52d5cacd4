/*
 * Keeps the level's three currency counts, loading them from PlayerPrefs at start, then writing
 * them back and refreshing their labels every frame. When blocks fall below 15, a coroutine ticks
 * a minutes/seconds countdown held in static fields of 选择关卡内货币, and Update turns each expiry into
 * one block. Public button handlers open one of three purchase panels, hiding four panels of
 * 关卡内UI设定 and setting 货币使用中. The close handler hides all three panels and restores the add
 * buttons.
 */
using DG.Tweening;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class 关卡内货币 : MonoBehaviour
{
    /// <summary>
    /// The initial 15 is overwritten in Start by the stored value.
    /// </summary>
    public int 方块 = 15;
    public int 宝石;
    public int 爱心;
    public Sprite 不可添加某个货币;
    public Sprite 可添加某个货币;
    public Button 方块添加;
    public Button 宝石添加;
    public Button 爱心添加;
    public GameObject 方块的Gameobejct;
    public GameObject 宝石的Gameobejct;
    public GameObject 爱心的Gameobejct;
    public GameObject 方块的购买界面;
    public GameObject 宝石的购买界面;
    public GameObject 爱心的购买界面;
    /// <summary>
    /// Set while the countdown coroutine runs so that only one copy is started; cleared when blocks
    /// reach 15.
    /// </summary>
    public  bool 已开始计时;
    public Text 方块的文字;
    public Text 方块等待时间的文字;
    public Text 宝石的文字;
    public Text 爱心的文字;
    public Text 爱心购买界面的文字;
    /// <summary>
    /// True while a purchase panel opened by this component is showing; the close handler clears
    /// it.
    /// </summary>
    [HideInInspector] public bool 货币使用中;

    void Start()
    {
        获取数据();
    }

    void Update()
    {
        // Order matters: the values are saved and the labels written before the countdown step, so
        // a block added this frame is stored and shown on the next frame.
        保存数据();
        文字();
        等待添加方块();
    }
    void 获取数据()
    {
        // GetInt returns 0 for a missing key, so a first run starts with 0 blocks rather than 15.
        方块 = PlayerPrefs.GetInt("方块");
        宝石 = PlayerPrefs.GetInt("宝石");
        爱心 = PlayerPrefs.GetInt("爱心");
    }

    void 保存数据()
    {
        PlayerPrefs.SetInt("方块", 方块);
        PlayerPrefs.SetInt("宝石", 宝石);
        PlayerPrefs.SetInt("爱心", 爱心);
    }

    void 文字()
    {
        方块的文字.text = 方块.ToString() + "/15";
        // Seconds below 10 get a leading zero; for example, 1 minute 5 seconds shows "1:05".
        if(选择关卡内货币.目前方块剩余几秒 < 10)
        {
            方块等待时间的文字.text = 选择关卡内货币.目前方块剩余几分钟.ToString() + ":0" + 选择关卡内货币.目前方块剩余几秒.ToString();
        }
        if (选择关卡内货币.目前方块剩余几秒 >= 10)
        {
            方块等待时间的文字.text = 选择关卡内货币.目前方块剩余几分钟.ToString() + ":" + 选择关卡内货币.目前方块剩余几秒.ToString();
        }
        宝石的文字.text = 宝石.ToString();
        爱心的文字.text = 爱心.ToString();
        // The heart purchase panel copies whatever the heart label currently shows.
        爱心购买界面的文字.text = 爱心的文字.text;
    }

    void 等待添加方块()
    {
        if (方块 < 15)
        {
            if (!已开始计时)
            {
                StartCoroutine(方块等待时间减去1秒());
                已开始计时 = true;
            }
            // The 2:00 start is applied once per countdown run; the flag is cleared on reaching
            // the cap.
            if (!选择关卡内货币.设定完时间)
            {
                选择关卡内货币.目前方块剩余几分钟 = 2;
                选择关卡内货币.目前方块剩余几秒 = 0;
                选择关卡内货币.设定完时间 = true;
            }
            方块等待时间的文字.gameObject.SetActive(true);
            // Checked before the seconds rollover: starting from 2:00, the rollover below turns it
            // into 1:60 in the same frame, so about 120 one-second ticks pass before 0:0 adds a
            // block and resets to 2:00.
            if(选择关卡内货币.目前方块剩余几分钟 == 0 && 选择关卡内货币.目前方块剩余几秒 == 0)
            {
                选择关卡内货币.目前方块剩余几分钟 = 2;
                选择关卡内货币.目前方块剩余几秒 = 0;
                ++方块;
            }
            // Borrows a minute when seconds run out, refilling seconds to 60.
            if(选择关卡内货币.目前方块剩余几秒 <= 0)
            {
                --选择关卡内货币.目前方块剩余几分钟;
                选择关卡内货币.目前方块剩余几秒 = 60;
            }
        }

        // Reaching the cap stops the countdown coroutine and clears both flags, so the next time
        // blocks drop below 15 the timer restarts from a fresh 2:00.
        if(方块 >= 15)
        {
            StopAllCoroutines();
            已开始计时 = false;
            方块等待时间的文字.gameObject.SetActive(false);
            选择关卡内货币.设定完时间 = false;
        }
    }

    IEnumerator 方块等待时间减去1秒()
    {
        // Ticks one second per loop and stops by itself once blocks reach 15; StopAllCoroutines
        // also ends it.
        while(方块 < 15)
        {
            yield return new WaitForSeconds(1f); 
            --选择关卡内货币.目前方块剩余几秒;
        }
    }

    /// <summary>
    /// Disables all three add buttons, shows the unavailable sprite and slides the three currency
    /// displays up by 100 units over half a second; 还原货币界面 reverses each of these steps.
    /// </summary>
    public void 不需要货币界面()
    {
        方块添加.enabled = false;
        宝石添加.enabled = false;
        爱心添加.enabled = false;

        方块添加.GetComponent<Image>().sprite = 不可添加某个货币;
        宝石添加.GetComponent<Image>().sprite = 不可添加某个货币;
        爱心添加.GetComponent<Image>().sprite = 不可添加某个货币;

        方块的Gameobejct.GetComponent<RectTransform>().DOAnchorPosY(100f,0.5f);
        宝石的Gameobejct.GetComponent<RectTransform>().DOAnchorPosY(100f, 0.5f);
        爱心的Gameobejct.GetComponent<RectTransform>().DOAnchorPosY(100f, 0.5f);
    }

    public void 还原货币界面()
    {
        方块添加.enabled = true;
        宝石添加.enabled = true;
        爱心添加.enabled = true;

        方块添加.GetComponent<Image>().sprite = 可添加某个货币;
        宝石添加.GetComponent<Image>().sprite = 可添加某个货币;
        爱心添加.GetComponent<Image>().sprite = 可添加某个货币;

        方块的Gameobejct.GetComponent<RectTransform>().DOAnchorPosY(0f, 0.5f);
        宝石的Gameobejct.GetComponent<RectTransform>().DOAnchorPosY(0f, 0.5f);
        爱心的Gameobejct.GetComponent<RectTransform>().DOAnchorPosY(0f, 0.5f);
    }

    /// <summary>
    /// Opens only the block purchase panel; the gem and heart add buttons stay enabled.
    /// </summary>
    public void 如果是添加方块按钮选我()
    {
        方块添加.enabled = false;
        宝石添加.enabled = true;
        爱心添加.enabled = true;

        方块添加.GetComponent<Image>().sprite = 不可添加某个货币;
        宝石添加.GetComponent<Image>().sprite = 可添加某个货币;
        爱心添加.GetComponent<Image>().sprite = 可添加某个货币;

        方块的购买界面.gameObject.SetActive(true);
        宝石的购买界面.gameObject.SetActive(false);
        爱心的购买界面.gameObject.SetActive(false);
        货币使用中 = true;
        // Each line calls FindObjectOfType again, so each one searches the scene for the 关卡内UI设定
        // instance.
        FindObjectOfType<关卡内UI设定>().选择增强道具界面.gameObject.SetActive(false);
        FindObjectOfType<关卡内UI设定>().准备界面.gameObject.SetActive(false);
        FindObjectOfType<关卡内UI设定>().复活界面.gameObject.SetActive(false);
        FindObjectOfType<关卡内UI设定>().结束界面.gameObject.SetActive(false);
    }

    /// <summary>
    /// Opens the gem purchase panel; here only the block add button remains enabled.
    /// </summary>
    public void 如果是添加宝石按钮选我()
    {
        方块添加.enabled = true;
        宝石添加.enabled = false;
        爱心添加.enabled = false;

        方块添加.GetComponent<Image>().sprite = 可添加某个货币;
        宝石添加.GetComponent<Image>().sprite = 不可添加某个货币;
        爱心添加.GetComponent<Image>().sprite = 不可添加某个货币;

        方块的购买界面.gameObject.SetActive(false);
        宝石的购买界面.gameObject.SetActive(true);
        爱心的购买界面.gameObject.SetActive(false);
        货币使用中 = true;
        FindObjectOfType<关卡内UI设定>().选择增强道具界面.gameObject.SetActive(false);
        FindObjectOfType<关卡内UI设定>().准备界面.gameObject.SetActive(false);
        FindObjectOfType<关卡内UI设定>().复活界面.gameObject.SetActive(false);
        FindObjectOfType<关卡内UI设定>().结束界面.gameObject.SetActive(false);
    }

    /// <summary>
    /// Opens the heart panel with every add button disabled and the currency displays slid up, as
    /// in 不需要货币界面.
    /// </summary>
    public void 如果是添加爱心按钮选我()
    {
        方块添加.enabled = false;
        宝石添加.enabled = false;
        爱心添加.enabled = false;

        方块添加.GetComponent<Image>().sprite = 不可添加某个货币;
        宝石添加.GetComponent<Image>().sprite = 不可添加某个货币;
        爱心添加.GetComponent<Image>().sprite = 不可添加某个货币;

        方块的购买界面.gameObject.SetActive(false);
        宝石的购买界面.gameObject.SetActive(false);
        爱心的购买界面.gameObject.SetActive(true);

        方块的Gameobejct.GetComponent<RectTransform>().DOAnchorPosY(100f, 0.5f);
        宝石的Gameobejct.GetComponent<RectTransform>().DOAnchorPosY(100f, 0.5f);
        爱心的Gameobejct.GetComponent<RectTransform>().DOAnchorPosY(100f, 0.5f);

        货币使用中 = true;
        FindObjectOfType<关卡内UI设定>().选择增强道具界面.gameObject.SetActive(false);
        FindObjectOfType<关卡内UI设定>().准备界面.gameObject.SetActive(false);
        FindObjectOfType<关卡内UI设定>().复活界面.gameObject.SetActive(false);
        FindObjectOfType<关卡内UI设定>().结束界面.gameObject.SetActive(false);
    }

    /// <summary>
    /// Shared close handler for all three panels: re-enables the add buttons, slides the displays
    /// back to 0, hides every panel and clears 货币使用中.
    /// </summary>
    public void 如果是方块or宝石or爱心关闭购买页面按钮选我()
    {
        方块添加.enabled = true;
        宝石添加.enabled = true;
        爱心添加.enabled = true;

        方块添加.GetComponent<Image>().sprite = 可添加某个货币;
        宝石添加.GetComponent<Image>().sprite = 可添加某个货币;
        爱心添加.GetComponent<Image>().sprite = 可添加某个货币;

        方块的Gameobejct.GetComponent<RectTransform>().DOAnchorPosY(0f, 0.5f);
        宝石的Gameobejct.GetComponent<RectTransform>().DOAnchorPosY(0f, 0.5f);
        爱心的Gameobejct.GetComponent<RectTransform>().DOAnchorPosY(0f, 0.5f);

        方块的购买界面.gameObject.SetActive(false);
        宝石的购买界面.gameObject.SetActive(false);
        爱心的购买界面.gameObject.SetActive(false);

        货币使用中 = false;
    }

    public void 广告(string message)
    {
        // Only logs the message it receives.
        Debug.Log(message);
    }
}
